/*
 * Four notch choices, implicitly numbered 0 to 3: none, above, below, both.
 */
namespace BarcodLib {
	public enum UPCNotchesConstants {
		msUPCNNone,
		msUPCNAbove,
		msUPCNBelow,
		msUPCNBoth
	}
}
