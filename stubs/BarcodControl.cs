// Stand-in for the barcode ActiveX control, which needs Windows' COM and can't be had here. It
// counts AboutBox calls where the control shows a dialog, keeps the sinks advised on its one
// connection point, and raises the five events on them when told to. It also plays COM's part:
// it hands itself and its connection point out as COM objects, and creates the event provider
// that _DBarcodEvents_Event names, as the runtime does on Windows.
namespace BarcodLib.Stubs {
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	public sealed class BarcodControl : _DBarcod, IConnectionPointContainer {
		/// <summary>
		/// CONNECT_E_NOCONNECTION: no connection point, or no sink under a cookie.
		/// </summary>
		internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

		private readonly BarcodConnectionPoint m_ConnectionPoint = new BarcodConnectionPoint();

		public int AboutBoxCalls { get; private set; }
		public int FindConnectionPointCalls { get; private set; }
		public int SinkCount => m_ConnectionPoint.m_Sinks.Count;

		/// <summary>
		/// The control's COM object, as creating BarcodClass gives it on Windows.
		/// </summary>
		public Barcod ComObject => (Barcod)ToComObject(this, typeof(BarcodClass));

		/// <summary>
		/// The provider that _DBarcodEvents_Event's ComEventInterface names, over this control.
		/// </summary>
		public _DBarcodEvents_Event CreateEventProvider() {
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DBarcodEvents_Event), typeof(ComEventInterfaceAttribute));
			return (_DBarcodEvents_Event)Activator.CreateInstance(attribute.EventProvider, this);
		}

		public void AboutBox() {
			AboutBoxCalls++;
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
			FindConnectionPointCalls++;
			if(riid != typeof(_DBarcodEvents).GUID) {
				throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
			}
			ppCP = (IConnectionPoint)ToComObject(m_ConnectionPoint, typeof(ConnectionPointObject));
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
			throw new NotSupportedException();
		}

		public void Click() {
			foreach(_DBarcodEvents sink in m_ConnectionPoint.m_Sinks.Values) {
				sink.Click();
			}
		}

		public void DblClick() {
			foreach(_DBarcodEvents sink in m_ConnectionPoint.m_Sinks.Values) {
				sink.DblClick();
			}
		}

		public void MouseDown(short button, short shift, int x, int y) {
			foreach(_DBarcodEvents sink in m_ConnectionPoint.m_Sinks.Values) {
				sink.MouseDown(button, shift, x, y);
			}
		}

		public void MouseMove(short button, short shift, int x, int y) {
			foreach(_DBarcodEvents sink in m_ConnectionPoint.m_Sinks.Values) {
				sink.MouseMove(button, shift, x, y);
			}
		}

		public void MouseUp(short button, short shift, int x, int y) {
			foreach(_DBarcodEvents sink in m_ConnectionPoint.m_Sinks.Values) {
				sink.MouseUp(button, shift, x, y);
			}
		}

		/// <summary>
		/// Wraps a managed object as a COM object of the given ComImport type, as COM hands it to
		/// a caller.
		/// </summary>
		private static object ToComObject(object target, Type comType) {
			IntPtr unknown = Marshal.GetIUnknownForObject(target);
			try {
				return Marshal.GetTypedObjectForIUnknown(unknown, comType);
			}
			finally {
				Marshal.Release(unknown);
			}
		}

		[ComImport, Guid("6C1F8F3E-2D4B-4E5A-9B7C-0D1E2F3A4B5C")]
		private class ConnectionPointObject {
		}

		private sealed class BarcodConnectionPoint : IConnectionPoint {
			internal readonly Dictionary<int, _DBarcodEvents> m_Sinks = new Dictionary<int, _DBarcodEvents>();
			private int m_NextCookie;

			public void Advise(object pUnkSink, out int pdwCookie) {
				pdwCookie = ++m_NextCookie;
				m_Sinks.Add(pdwCookie, (_DBarcodEvents)pUnkSink);
			}

			public void Unadvise(int dwCookie) {
				if(!m_Sinks.Remove(dwCookie)) {
					throw new COMException("No sink under this cookie.", CONNECT_E_NOCONNECTION);
				}
			}

			public void GetConnectionInterface(out Guid pIID) {
				throw new NotSupportedException();
			}

			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
				throw new NotSupportedException();
			}

			public void EnumConnections(out IEnumConnections ppEnum) {
				throw new NotSupportedException();
			}
		}
	}
}
