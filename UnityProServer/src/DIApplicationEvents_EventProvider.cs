/*
 * Connects .NET event subscriptions to a COM connection point for an application event interface.
 * Each add_ accessor advises a new sink helper that holds the one handler, and each matching
 * remove_ accessor finds the first sink holding an equal handler, unadvises it and drops it. The
 * connection point is looked up from the container given to the constructor, the first time a
 * handler is added while none is held. All ten event pairs share the sink list and connection
 * point under a lock on the instance. Removing the last remaining sink releases the connection
 * point and clears the list, so a later add looks it up again.
 */
using System;
using UnityProServer;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;

namespace UnityProServer
{
	internal sealed partial class DIApplicationEvents_EventProvider : DIApplicationEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor. Init queries it for the connection point, so it must be
		/// non-null before any add_ accessor runs.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per successful add, for every event kind, in insertion order. It
		/// is null until Init runs and null again after the last sink is removed, which is how the
		/// remove_ accessors tell that nothing is subscribed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means no subscription is active. Each add_ accessor tests this field, not the list,
		/// to decide whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only under the instance lock, from an add_ accessor, when no connection point is
		/// held. It resolves the outgoing interface by its identifier, stores the resulting
		/// connection point and starts an empty sink list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid g;
			var gb = new byte[16];
			gb[0] = 129;
			gb[1] = 164;
			gb[2] = 39;
			gb[3] = 21;
			gb[4] = 57;
			gb[5] = 229;
			gb[6] = 211;
			gb[7] = 17;
			gb[8] = 161;
			gb[9] = 204;
			gb[10] = 0;
			gb[11] = 6;
			gb[12] = 41;
			gb[13] = 162;
			gb[14] = 243;
			gb[15] = 38;
			// Guid(byte[]) needs exactly sixteen bytes; together they identify the event interface
			// whose connection point is requested.
			g = new Guid(gb);
			// A failing HRESULT from FindConnectionPoint surfaces as an exception, so both fields
			// stay unchanged and the calling add_ accessor throws after releasing its lock.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			// The list is created only here, so the list and the connection point become non-null
			// together.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each subscription gets its own sink and its own Advise connection. Adding the same
		/// handler twice therefore yields two sinks with separate cookies, and one remove takes out
		/// only one of them.
		/// </summary>
		public void add_BeforeBuildComplete(DIApplicationEvents_BeforeBuildCompleteEventHandler handler)
		{
			// The monitor on the instance serializes every add and remove accessor, so Init runs
			// once per active period and the list is never changed concurrently.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					// Nothing is looked up until the first handler arrives, or until one arrives
					// after the last handler was removed.
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				// Advise must succeed before the sink is recorded. If it throws, the finally
				// releases the lock and the list is left as it was, though a connection point just
				// found by Init stays held.
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				// The cookie stays on the sink because Unadvise needs it to end exactly this
				// connection.
				eventSinkHelper.m_dwCookie = cookie;
				// Only this delegate field is set, so the sink matches only in
				// remove_BeforeBuildComplete; the other remove_ accessors see null in their field
				// and skip it.
				eventSinkHelper.m_BeforeBuildCompleteDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes at most one subscription: the first sink, in insertion order, whose handler
		/// equals the argument. Delegate equality compares target and method, so a new delegate
		/// over the same method and object still matches. An unknown handler, a null list or an
		/// empty list leaves everything unchanged.
		/// </summary>
		public void remove_BeforeBuildComplete(DIApplicationEvents_BeforeBuildCompleteEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// The count is taken before any removal, so after RemoveAt it still tells
					// whether other sinks remained; a value of 1 means the list is now empty.
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							// Sinks added for other events have this field null and are passed
							// over.
							if (eventSinkHelper.m_BeforeBuildCompleteDelegate != null
							    && eventSinkHelper.m_BeforeBuildCompleteDelegate.Equals(handler))
							{
								// The loop exits right after this removal, so the indexes that
								// shift down are never read.
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								// Example: with sinks A, B and C and B's handler passed, count is
								// 3 and the match is at i = 1. B is removed and unadvised, and the
								// break keeps the connection point for A and C.
								if (count > 1)
								{
									break;
								}
								// Reached only when the removed sink was the last one. The
								// connection point is released and both fields are nulled, so the
								// next add_ accessor runs Init again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							// Without a match, the scan stops after index count - 1.
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Follows the same sequence as the other add accessors, storing the handler in the sink's
		/// AfterBuildComplete slot.
		/// </summary>
		public void add_AfterBuildComplete(DIApplicationEvents_AfterBuildCompleteEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				// Every add opens a further connection on the same connection point, so the number
				// of active connections equals the list length.
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_AfterBuildCompleteDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_AfterBuildComplete(DIApplicationEvents_AfterBuildCompleteEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							// The cast assumes that only sink helpers are ever put in the list,
							// which holds because the add accessors are the only writers.
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_AfterBuildCompleteDelegate != null
							    && eventSinkHelper.m_AfterBuildCompleteDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								// Unadvise uses the cookie saved at add time, ending only the
								// connection of the removed sink.
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Nulling the list also makes later remove calls no-ops until a
								// handler is added again.
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// One list serves all events, so its length counts subscriptions across every event, not
		/// just this one.
		/// </summary>
		public void add_WriteAccessAvailable(DIApplicationEvents_WriteAccessAvailableEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_WriteAccessAvailableDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_WriteAccessAvailable(DIApplicationEvents_WriteAccessAvailableEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_WriteAccessAvailableDelegate != null
							    && eventSinkHelper.m_WriteAccessAvailableDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								// The last-sink check counts sinks of every event. Removing a
								// WriteAccessAvailable handler therefore releases the connection
								// point only when no handler of any event remains.
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The sink created here is recognised later only through its DisplayStart delegate field.
		/// </summary>
		public void add_DisplayStart(DIApplicationEvents_DisplayStartEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_DisplayStartDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_DisplayStart(DIApplicationEvents_DisplayStartEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							// A null handler never matches, because Equals(null) on the stored
							// delegate is false; calling with null just scans the list.
							if (eventSinkHelper.m_DisplayStartDelegate != null
							    && eventSinkHelper.m_DisplayStartDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_DisplayStop(DIApplicationEvents_DisplayStopEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// Testing the connection point rather than the list is enough, because Init and
				// the last-removal path set and clear both together.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_DisplayStopDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_DisplayStop(DIApplicationEvents_DisplayStopEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_DisplayStopDelegate != null
							    && eventSinkHelper.m_DisplayStopDelegate.Equals(handler))
							{
								// Each call removes a single sink, so a handler added n times
								// needs n removals before its connection closes.
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_BeforeDownload(DIApplicationEvents_BeforeDownloadEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_BeforeDownloadDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_BeforeDownload(DIApplicationEvents_BeforeDownloadEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// A count of 0 skips the loop. This happens only when Init created the list
					// but every Advise since then has failed.
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_BeforeDownloadDelegate != null
							    && eventSinkHelper.m_BeforeDownloadDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_AfterDownload(DIApplicationEvents_AfterDownloadEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_AfterDownloadDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_AfterDownload(DIApplicationEvents_AfterDownloadEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_AfterDownloadDelegate != null
							    && eventSinkHelper.m_AfterDownloadDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								// ReleaseComObject drops the runtime's reference to the connection
								// point. The container reference is kept, so Init can look the
								// point up again later.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_AfterSave(DIApplicationEvents_AfterSaveEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				// The sink holds a strong reference to the handler until the matching remove runs,
				// which keeps the handler's target alive while subscribed.
				eventSinkHelper.m_AfterSaveDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_AfterSave(DIApplicationEvents_AfterSaveEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_AfterSaveDelegate != null
							    && eventSinkHelper.m_AfterSaveDelegate.Equals(handler))
							{
								// When several equal AfterSave handlers exist, the earliest one
								// added is removed first.
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_AfterSaveAs(DIApplicationEvents_AfterSaveAsEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				// The handler is stored after Advise returns, under the same lock that every
				// remove_ accessor takes.
				eventSinkHelper.m_AfterSaveAsDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_AfterSaveAs(DIApplicationEvents_AfterSaveAsEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_AfterSaveAsDelegate != null
							    && eventSinkHelper.m_AfterSaveAsDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								// After this point the fields match their state before the first
								// add, apart from the retained container.
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnLine(DIApplicationEvents_OnLineEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				// The cookie is assigned before the sink enters the list, so every listed sink
				// carries a valid cookie.
				eventSinkHelper.m_OnLineDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnLine(DIApplicationEvents_OnLineEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_OnLineDelegate != null
							    && eventSinkHelper.m_OnLineDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								// The sink is already out of the list when Unadvise runs, and the
								// loop ends whether or not other sinks remain.
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OffLine(DIApplicationEvents_OffLineEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				var eventSinkHelper = new DIApplicationEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				// Storing a null handler is possible here, but such a sink can never be matched by
				// remove_OffLine, whose null check skips it.
				eventSinkHelper.m_OffLineDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OffLine(DIApplicationEvents_OffLineEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (i < count)
					{
						while (true)
						{
							var eventSinkHelper = (DIApplicationEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (eventSinkHelper.m_OffLineDelegate != null
							    && eventSinkHelper.m_OffLineDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Any other caller waiting on the lock sees the cleared fields
								// once this call exits.
								m_aEventSinkHelpers = null;
								break;
							}
							i += 1;
							if (i >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public DIApplicationEvents_EventProvider(object container)
		{
			// The cast queries the object for IConnectionPointContainer and throws
			// InvalidCastException if it is missing, so a wrong source object fails here rather
			// than at the first add.
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// SuppressFinalize stops the runtime from running the finalizer again once Dispose has run
		/// the clean-up.
		/// </summary>
		public void Dispose()
		{
			// Cleanup runs before finalization is suppressed, so if Cleanup throws,
			// SuppressFinalize is never reached.
			Cleanup();
			GC.SuppressFinalize(this);
		}
	}
}
