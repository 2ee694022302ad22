/*
 * Twenty-two style values numbered explicitly 0 to 21, with msSNone at 0. Inserting an entry
 * cannot shift the others' values.
 */
namespace BarcodLib {
	public enum StyleConstants {
		msSNone = 0,
		msS2of5 = 1,
		msSInterleaved2of5 = 2,
		msS3of9 = 3,
		msSCodabar = 4,
		msS3of9X = 5,
		msSCode128A = 6,
		msSCode128B = 7,
		msSCode128C = 8,
		msSUPCA = 9,
		msSMSI = 10,
		msSCode93 = 11,
		msSExtendedCode93 = 12,
		msSEAN13 = 13,
		msSEAN8 = 14,
		msSPostNet = 15,
		msSANSI3of9 = 16,
		msSANSI3of9X = 17,
		msSCode128Auto = 18,
		msSUCCEAN128 = 19,
		msSUPCE = 20,
		msRoyalMail = 21
	}
}
