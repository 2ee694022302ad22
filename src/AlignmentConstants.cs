/*
 * Three alignment choices with fixed values: left 0, right 1, center 2.
 */
namespace BarcodLib {
	public enum AlignmentConstants {
		bcALeft = 0,
		bcARight = 1,
		bcACenter = 2
	}
}
