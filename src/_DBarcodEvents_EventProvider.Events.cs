/*
 * Routes each event of _DBarcodEvents_Event, by explicit implementation, to the provider's
 * matching add_ or remove_ method, and tears down the connection point and its advised sinks when
 * Finalize runs.
 */
namespace BarcodLib {
	using System.Runtime.InteropServices;
	using System.Threading;

	internal sealed partial class _DBarcodEvents_EventProvider {
		/// <summary>
		/// Explicit implementation: these events can be reached only through a _DBarcodEvents_Event
		/// reference, not through the provider class itself.
		/// </summary>
		event _DBarcodEvents_ClickEventHandler _DBarcodEvents_Event.Click {
			add { add_Click(value); }
			remove { remove_Click(value); }
		}

		event _DBarcodEvents_DblClickEventHandler _DBarcodEvents_Event.DblClick {
			add { add_DblClick(value); }
			remove { remove_DblClick(value); }
		}

		event _DBarcodEvents_MouseDownEventHandler _DBarcodEvents_Event.MouseDown {
			add { add_MouseDown(value); }
			remove { remove_MouseDown(value); }
		}

		event _DBarcodEvents_MouseMoveEventHandler _DBarcodEvents_Event.MouseMove {
			add { add_MouseMove(value); }
			remove { remove_MouseMove(value); }
		}

		event _DBarcodEvents_MouseUpEventHandler _DBarcodEvents_Event.MouseUp {
			add { add_MouseUp(value); }
			remove { remove_MouseUp(value); }
		}

		/// <summary>
		/// Teardown that Dispose runs: unadvises every listed sink and releases the connection
		/// point, under the same lock as every add and remove.
		/// </summary>
#pragma warning disable 0465 // Dispose calls it by this name; it is not a destructor.
		public void Finalize() {
			bool lockTaken = false;
			try {
				// lockTaken becomes true only once the monitor is held, so the finally block exits
				// only a lock this call took.
				Monitor.Enter(this, ref lockTaken);
				if(m_ConnectionPoint != null) {
					foreach(_DBarcodEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
						// Each helper's cookie is the one the connection point returned when that
						// sink was advised.
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					// Releases this provider's reference to the connection point's runtime
					// wrapper.
					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}
#pragma warning restore 0465
	}
}
