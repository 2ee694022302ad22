namespace BarcodLib {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Hidden sink that the control calls through its event interface. Each instance holds one
	/// handler and the cookie from its own Advise.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DBarcodEvents_SinkHelper : _DBarcodEvents {
		public _DBarcodEvents_ClickEventHandler m_ClickDelegate;
		public _DBarcodEvents_DblClickEventHandler m_DblClickDelegate;
		public _DBarcodEvents_MouseDownEventHandler m_MouseDownDelegate;
		public _DBarcodEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public _DBarcodEvents_MouseUpEventHandler m_MouseUpDelegate;
		/// <summary>
		/// Cookie from Advise. Unadvise needs it to detach this sink.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Each callback does nothing when its handler is null, since a sink carries only one
		/// handler.
		/// </summary>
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

		public void MouseDown(short a, short b, int c, int d) {
			if(m_MouseDownDelegate != null) {
				m_MouseDownDelegate(a, b, c, d);
			}
		}

		public void MouseMove(short a, short b, int c, int d) {
			if(m_MouseMoveDelegate != null) {
				m_MouseMoveDelegate(a, b, c, d);
			}
		}

		public void MouseUp(short a, short b, int c, int d) {
			if(m_MouseUpDelegate != null) {
				m_MouseUpDelegate(a, b, c, d);
			}
		}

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
