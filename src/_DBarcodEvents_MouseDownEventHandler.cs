/*
 * Handler type for MouseDown: button and shift state as shorts, plus X and Y pixel positions.
 */
namespace BarcodLib {
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	public delegate void _DBarcodEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("StdType.OLE_XPOS_PIXELS")] int X, [ComAliasName("StdType.OLE_YPOS_PIXELS")] int Y);
}
