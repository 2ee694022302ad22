/*
 * Eight scale-mode values numbered explicitly 0 to 7, with two pixel entries.
 */
namespace BarcodLib {
	public enum ScaleModeConstants {
		msSMPixel2 = 0,
		msSMTwip = 1,
		msSMPoint = 2,
		msSMPixel = 3,
		msSMCharacter = 4,
		msSMInch = 5,
		msSMMillimeter = 6,
		msSMCentimeter = 7
	}
}
