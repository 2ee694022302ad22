/*
 * Runtime-implemented COM class whose members are all extern with InternalCall, so the runtime
 * supplies them. AboutBox is dispatched by DispId -552. The five click and mouse events mirror the
 * methods of _DBarcodEvents, which ComSourceInterfaces names as the outgoing interface.
 */
namespace BarcodLib {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport, TypeLibType((short)38), Guid("2200CD20-1176-101D-85F5-0020AF1EF604"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("BarcodLib._DBarcodEvents\0\0")]
	public class BarcodClass : _DBarcod, Barcod, _DBarcodEvents_Event {
		// Methods
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
		public virtual extern void AboutBox();

		// Events
		public virtual extern event _DBarcodEvents_ClickEventHandler Click;
		public virtual extern event _DBarcodEvents_DblClickEventHandler DblClick;
		public virtual extern event _DBarcodEvents_MouseDownEventHandler MouseDown;
		public virtual extern event _DBarcodEvents_MouseMoveEventHandler MouseMove;
		public virtual extern event _DBarcodEvents_MouseUpEventHandler MouseUp;
	}
}
