/*
 * Bridges a COM connection point that raises an IP address change event to a .NET event. Each
 * added handler gets its own sink helper. The helper is advised on a connection point that is
 * looked up lazily through the container, and the returned cookie is stored on that helper.
 * Removal searches the helper list for an equal delegate and unadvises its cookie. When that was
 * the last helper, removal also releases the connection point, so the next add looks it up again.
 * All access to the list and the connection point is serialized by locking on the provider
 * instance, and Dispose unadvises every remaining helper.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Draberia.Vpn.Interop
{
	internal sealed partial class _IMBVpnControllerEventsV2_EventProvider : _IMBVpnControllerEventsV2_Event, IDisposable
	{
		/// <summary>
		/// Held weakly so the provider does not keep the COM source alive; Init reads Target and so
		/// needs the container still reachable.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point for the event interface named by the GUID bytes and starts an
		/// empty helper list. It is reached only from the add path, when no connection point is
		/// held.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid eventsGuid = new Guid(new byte[16]
			{
				21,
				159,
				146,
				254,
				39,
				194,
				137,
				78,
				182,
				242,
				124,
				38,
				3,
				175,
				55,
				67
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_SystemIPAddressChangedCallback(_IMBVpnControllerEventsV2_SystemIPAddressChangedCallbackEventHandler handler)
		{
			checked
			{
				bool lockTaken = default(bool);
				try
				{
					Monitor.Enter(this, ref lockTaken);
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IMBVpnControllerEventsV2_SinkHelper sinkHelper = new _IMBVpnControllerEventsV2_SinkHelper();
					int pdwCookie = default(int);
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_SystemIPAddressChangedCallbackDelegate = handler;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		public void remove_SystemIPAddressChangedCallback(_IMBVpnControllerEventsV2_SystemIPAddressChangedCallbackEventHandler handler)
		{
			checked
			{
				bool lockTaken = default(bool);
				try
				{
					Monitor.Enter(this, ref lockTaken);
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							while (true)
							{
								_IMBVpnControllerEventsV2_SinkHelper sinkHelper = (_IMBVpnControllerEventsV2_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_SystemIPAddressChangedCallbackDelegate != null && sinkHelper.m_SystemIPAddressChangedCallbackDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// count was read before RemoveAt, so a value of 1 means the
									// list is now empty; the connection point is then released and
									// both fields cleared, and the break ends the scan after this
									// single match.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break;
								}
								index++;
								if (index >= count)
								{
									break;
								}
							}
						}
					}
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		event _IMBVpnControllerEventsV2_SystemIPAddressChangedCallbackEventHandler _IMBVpnControllerEventsV2_Event.SystemIPAddressChangedCallback
		{
			add { add_SystemIPAddressChangedCallback(value); }
			remove { remove_SystemIPAddressChangedCallback(value); }
		}

		private void Finalize()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_IMBVpnControllerEventsV2_SinkHelper sinkHelper in m_aEventSinkHelpers)
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception)
				{
				}
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}

		public _IMBVpnControllerEventsV2_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer);
		}

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
