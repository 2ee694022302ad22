/*
 * Receives COM event calls by implementing _DBarcodEvents and forwards each one to its matching
 * delegate field. A call is ignored when that field is null. The event provider creates one helper
 * per subscription, sets a single delegate on it and keeps the Advise cookie for a later Unadvise.
 */
namespace BarcodLib {
	using System.Runtime.InteropServices;

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DBarcodEvents_SinkHelper : _DBarcodEvents {
		public _DBarcodEvents_ClickEventHandler m_ClickDelegate;
		public _DBarcodEvents_DblClickEventHandler m_DblClickDelegate;
		public _DBarcodEvents_MouseDownEventHandler m_MouseDownDelegate;
		public _DBarcodEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public _DBarcodEvents_MouseUpEventHandler m_MouseUpDelegate;
		/// <summary>
		/// Starts at zero and is filled in by the provider's Advise call.
		/// </summary>
		public int m_dwCookie;

		public void Click() {
			if(m_ClickDelegate != null) {
				m_ClickDelegate();
			}
		}

		public void DblClick() {
			if(m_DblClickDelegate != null) {
				m_DblClickDelegate();
			}
		}

		public void MouseDown(short Button, short Shift, int X, int Y) {
			if(m_MouseDownDelegate != null) {
				m_MouseDownDelegate(Button, Shift, X, Y);
			}
		}

		public void MouseMove(short Button, short Shift, int X, int Y) {
			if(m_MouseMoveDelegate != null) {
				m_MouseMoveDelegate(Button, Shift, X, Y);
			}
		}

		public void MouseUp(short Button, short Shift, int X, int Y) {
			if(m_MouseUpDelegate != null) {
				m_MouseUpDelegate(Button, Shift, X, Y);
			}
		}

		/// <summary>
		/// Internal, so only this assembly can create helpers, and each one starts with the cookie
		/// at zero and every delegate null.
		/// </summary>
		internal _DBarcodEvents_SinkHelper() {
			m_dwCookie = 0;
			m_ClickDelegate = null;
			m_DblClickDelegate = null;
			m_MouseDownDelegate = null;
			m_MouseMoveDelegate = null;
			m_MouseUpDelegate = null;
		}
	}
}
