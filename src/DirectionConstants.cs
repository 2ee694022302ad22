/*
 * Four direction choices, implicitly numbered 0 to 3 in declaration order.
 */
namespace BarcodLib {
	public enum DirectionConstants {
		msDLeftToRight,
		msDRightToLeft,
		msDTopToBottom,
		msDBottomToTop
	}
}
