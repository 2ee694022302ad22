/*
 * Bridges .NET event subscription to a COM connection point for the _DBarcodEvents interface. Each
 * add_ call looks up the connection point if it is not yet held, then advises a new
 * _DBarcodEvents_SinkHelper that carries only that one handler, and records the helper. Each
 * remove_ call finds the first helper whose matching delegate equals the handler and unadvises it.
 * When that helper was the last one, it also releases the connection point. All add and remove
 * calls lock on the provider instance, so subscriptions made from different threads run one at a
 * time.
 */
namespace BarcodLib {
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Threading;

	internal sealed partial class _DBarcodEvents_EventProvider : _DBarcodEvents_Event, IDisposable {
		/// <summary>
		/// Set from the constructor's argument and used only by Init to look up the connection
		/// point.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per live subscription across all five events. It is null before
		/// the first add and after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value means not yet initialised or already released, which makes the next add_
		/// call run Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point by the GUID of the events interface and starts an empty
		/// helper list. It runs only under the lock, and only when m_ConnectionPoint is null.
		/// </summary>
		private void Init() {
			Guid eventsGuid = typeof(_DBarcodEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_Click(_DBarcodEvents_ClickEventHandler eventHandler) {
			bool lockTaken = false;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				// lockTaken becomes true only once the monitor is actually held, so the finally
				// block never exits a lock it did not take.
				Monitor.Enter(this, ref lockTaken);
				// This runs on the first subscription, or on the first one after the last
				// subscription was removed.
				if(m_ConnectionPoint == null) {
					Init();
				}
				sinkHelper = new _DBarcodEvents_SinkHelper();
				// Advise writes the cookie straight into the helper's field. The delegate is
				// assigned only afterwards, which is harmless because the helper ignores calls
				// while its delegate is null.
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_ClickDelegate = eventHandler;
				// The helper is listed only after Advise succeeds, so a throwing Advise leaves no
				// entry behind.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one subscription equal to eventHandler. A handler that was never added, or a
		/// null list, leaves all state unchanged.
		/// </summary>
		public void remove_Click(_DBarcodEvents_ClickEventHandler eventHandler) {
			bool lockTaken = false;
			int count;
			int index;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_aEventSinkHelpers != null) {
					// count is read before the removal, so count > 1 below means other helpers
					// remain once this one is gone.
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if(index < count) {
						do {
							sinkHelper = (_DBarcodEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Delegate equality compares target and method, so a freshly created
							// delegate for the same method and object still matches. Helpers for
							// other events hold null here and are skipped.
							if((sinkHelper.m_ClickDelegate != null) && sinkHelper.m_ClickDelegate.Equals(eventHandler)) {
								// Only the first match is removed, so a handler added twice keeps
								// one live subscription.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// With three helpers, count is 3 and the connection point is kept.
								// With one helper, count is 1 and teardown follows.
								if(count > 1) break;
								// The last subscription is gone, so the COM connection point is
								// released and both fields are cleared, and a later add_ starts
								// over through Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index ++;
						}while(index < count);
					}
				}
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as add_Click, storing the handler in m_DblClickDelegate.
		/// </summary>
		public void add_DblClick(_DBarcodEvents_DblClickEventHandler eventHandler) {
			bool lockTaken = false;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_ConnectionPoint == null) {
					Init();
				}
				sinkHelper = new _DBarcodEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_DblClickDelegate = eventHandler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Works like remove_Click but matches on m_DblClickDelegate. The count test still counts
		/// helpers of every event.
		/// </summary>
		public void remove_DblClick(_DBarcodEvents_DblClickEventHandler eventHandler) {
			bool lockTaken = false;
			int count;
			int index;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_aEventSinkHelpers != null) {
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if(index < count) {
						do {
							sinkHelper = (_DBarcodEvents_SinkHelper)m_aEventSinkHelpers[index];
							if((sinkHelper.m_DblClickDelegate != null) && sinkHelper.m_DblClickDelegate.Equals(eventHandler)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if(count > 1) break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index ++;
						}while(index < count);
					}
				}
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as add_Click, storing the handler in m_MouseDownDelegate.
		/// </summary>
		public void add_MouseDown(_DBarcodEvents_MouseDownEventHandler eventHandler) {
			bool lockTaken = false;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_ConnectionPoint == null) {
					Init();
				}
				sinkHelper = new _DBarcodEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_MouseDownDelegate = eventHandler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Works like remove_Click but matches on m_MouseDownDelegate.
		/// </summary>
		public void remove_MouseDown(_DBarcodEvents_MouseDownEventHandler eventHandler) {
			bool lockTaken = false;
			int count;
			int index;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_aEventSinkHelpers != null) {
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if(index < count) {
						do {
							sinkHelper = (_DBarcodEvents_SinkHelper)m_aEventSinkHelpers[index];
							if((sinkHelper.m_MouseDownDelegate != null) && sinkHelper.m_MouseDownDelegate.Equals(eventHandler)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if(count > 1) break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index ++;
						}while(index < count);
					}
				}
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as add_Click, storing the handler in m_MouseMoveDelegate.
		/// </summary>
		public void add_MouseMove(_DBarcodEvents_MouseMoveEventHandler eventHandler) {
			bool lockTaken = false;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_ConnectionPoint == null) {
					Init();
				}
				sinkHelper = new _DBarcodEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_MouseMoveDelegate = eventHandler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Works like remove_Click but matches on m_MouseMoveDelegate.
		/// </summary>
		public void remove_MouseMove(_DBarcodEvents_MouseMoveEventHandler eventHandler) {
			bool lockTaken = false;
			int count;
			int index;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_aEventSinkHelpers != null) {
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if(index < count) {
						do {
							sinkHelper = (_DBarcodEvents_SinkHelper)m_aEventSinkHelpers[index];
							if((sinkHelper.m_MouseMoveDelegate != null) && sinkHelper.m_MouseMoveDelegate.Equals(eventHandler)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if(count > 1) break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index ++;
						}while(index < count);
					}
				}
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as add_Click, storing the handler in m_MouseUpDelegate.
		/// </summary>
		public void add_MouseUp(_DBarcodEvents_MouseUpEventHandler eventHandler) {
			bool lockTaken = false;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_ConnectionPoint == null) {
					Init();
				}
				sinkHelper = new _DBarcodEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_MouseUpDelegate = eventHandler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Works like remove_Click but matches on m_MouseUpDelegate. Removing the last helper of
		/// any kind releases the shared connection point.
		/// </summary>
		public void remove_MouseUp(_DBarcodEvents_MouseUpEventHandler eventHandler) {
			bool lockTaken = false;
			int count;
			int index;
			_DBarcodEvents_SinkHelper sinkHelper;
			try {
				Monitor.Enter(this, ref lockTaken);
				if(m_aEventSinkHelpers != null) {
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if(index < count) {
						do {
							sinkHelper = (_DBarcodEvents_SinkHelper)m_aEventSinkHelpers[index];
							if((sinkHelper.m_MouseUpDelegate != null) && sinkHelper.m_MouseUpDelegate.Equals(eventHandler)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if(count > 1) break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index ++;
						}while(index < count);
					}
				}
			}
			finally {
				if(lockTaken) {
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException when objSource does not implement
		/// IConnectionPointContainer. Nothing else happens until the first add_ call.
		/// </summary>
		public _DBarcodEvents_EventProvider(object objSource) {
			m_ConnectionPointContainer = (IConnectionPointContainer)objSource;
		}

		/// <summary>
		/// Runs the class's Finalize logic at once, then tells the GC not to call the finalizer
		/// again for this object.
		/// </summary>
		public void Dispose() {
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
