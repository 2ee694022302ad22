/*
 * Handler type for the parameterless Click event, hidden from COM.
 */
namespace BarcodLib {
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	public delegate void _DBarcodEvents_ClickEventHandler();
}
