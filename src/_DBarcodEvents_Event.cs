namespace BarcodLib {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Events of _DBarcodEvents. The runtime attaches handlers through the event provider that
	/// ComEventInterface names.
	/// </summary>
	[ComEventInterface(typeof(_DBarcodEvents), typeof(_DBarcodEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _DBarcodEvents_Event {
		event _DBarcodEvents_ClickEventHandler Click;
		event _DBarcodEvents_DblClickEventHandler DblClick;
		event _DBarcodEvents_MouseDownEventHandler MouseDown;
		event _DBarcodEvents_MouseMoveEventHandler MouseMove;
		event _DBarcodEvents_MouseUpEventHandler MouseUp;
	}
}
