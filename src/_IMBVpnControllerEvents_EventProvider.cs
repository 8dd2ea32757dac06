/*
 * Connects five COM events of a VPN controller source (connection state, selected server region,
 * server region list, local traffic setting and IPv6 setting) to .NET events through one shared
 * connection point. Every add creates a new sink helper with exactly one of its five delegate
 * fields set, advises it and records the cookie. All helpers for all five events go into a single
 * list. When the source calls an advised sink, a helper whose delegate for that event is null
 * ignores the call. A remove unadvises one matching helper, and once the whole list, not just that
 * event's share, becomes empty, the connection point is released. Calls are serialized with a lock
 * on the provider, and Dispose tears down whatever is still advised.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Draberia.Vpn.Interop
{
	internal sealed partial class _IMBVpnControllerEvents_EventProvider : _IMBVpnControllerEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak so the provider does not extend the lifetime of the COM object; the cast in Init
		/// needs its Target still alive.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One list shared by all five events; each entry is a helper carrying one handler and its
		/// cookie. It is null until the first add and again after the last remove or Dispose.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not yet connected or already released; every add checks it and reconnects
		/// through Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point for the event interface identified by the GUID bytes and
		/// starts a fresh, empty helper list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid eventsGuid = new Guid(new byte[16]
			{
				15,
				156,
				71,
				110,
				174,
				210,
				105,
				79,
				166,
				154,
				58,
				239,
				94,
				212,
				250,
				63
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Connects lazily on the first add, advises a fresh helper, then stores the cookie and the
		/// handler on it. The same handler added twice gets two helpers and so is called once
		/// through each.
		/// </summary>
		public void add_VPNConnectionStateChangedCallback(_IMBVpnControllerEvents_VPNConnectionStateChangedCallbackEventHandler handler)
		{
			checked
			{
				bool lockTaken = default(bool);
				try
				{
					// Entering with the lockTaken flag lets the finally block exit the monitor
					// only when it was actually acquired.
					Monitor.Enter(this, ref lockTaken);
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IMBVpnControllerEvents_SinkHelper sinkHelper = new _IMBVpnControllerEvents_SinkHelper();
					int pdwCookie = default(int);
					// If Advise throws, the helper has not yet been listed, so nothing has to be
					// undone.
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_VPNConnectionStateChangedCallbackDelegate = handler;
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

		/// <summary>
		/// Removes at most one helper: the first whose connection-state delegate equals the
		/// handler. A handler that was never added, or a call while the list is null, does nothing.
		/// </summary>
		public void remove_VPNConnectionStateChangedCallback(_IMBVpnControllerEvents_VPNConnectionStateChangedCallbackEventHandler handler)
		{
			checked
			{
				bool lockTaken = default(bool);
				try
				{
					Monitor.Enter(this, ref lockTaken);
					if (m_aEventSinkHelpers != null)
					{
						// count is taken before removal and bounds the scan; the loop ends at the
						// first match or after the last index.
						int count = m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							while (true)
							{
								_IMBVpnControllerEvents_SinkHelper sinkHelper = (_IMBVpnControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_VPNConnectionStateChangedCallbackDelegate != null && sinkHelper.m_VPNConnectionStateChangedCallbackDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Worked case: with one helper left, count is 1, so after
									// RemoveAt the list is empty and the connection point is
									// released and both fields nulled. With count 3, the
									// connection point stays for the other two helpers, which may
									// belong to other events.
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

		/// <summary>
		/// Same flow as the other adds; the helper receives only the selected-region delegate,
		/// which is later called with the region id, country, city and coordinates.
		/// </summary>
		public void add_VPNSelectedServerRegionChangedCallback(_IMBVpnControllerEvents_VPNSelectedServerRegionChangedCallbackEventHandler handler)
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
					_IMBVpnControllerEvents_SinkHelper sinkHelper = new _IMBVpnControllerEvents_SinkHelper();
					int pdwCookie = default(int);
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_VPNSelectedServerRegionChangedCallbackDelegate = handler;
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

		/// <summary>
		/// Helpers added for other events have this delegate field null, so the null check skips
		/// them and only a selected-region helper can match.
		/// </summary>
		public void remove_VPNSelectedServerRegionChangedCallback(_IMBVpnControllerEvents_VPNSelectedServerRegionChangedCallbackEventHandler handler)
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
								_IMBVpnControllerEvents_SinkHelper sinkHelper = (_IMBVpnControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_VPNSelectedServerRegionChangedCallbackDelegate != null && sinkHelper.m_VPNSelectedServerRegionChangedCallbackDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

		/// <summary>
		/// Adds a helper for the parameterless region-list notification; the connection point is
		/// shared with the other four events.
		/// </summary>
		public void add_VPNServerRegionListChangedCallback(_IMBVpnControllerEvents_VPNServerRegionListChangedCallbackEventHandler handler)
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
					_IMBVpnControllerEvents_SinkHelper sinkHelper = new _IMBVpnControllerEvents_SinkHelper();
					int pdwCookie = default(int);
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_VPNServerRegionListChangedCallbackDelegate = handler;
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

		/// <summary>
		/// Same single-match removal, keyed on the region-list delegate; removing it releases the
		/// connection point only if no helper of any event remains.
		/// </summary>
		public void remove_VPNServerRegionListChangedCallback(_IMBVpnControllerEvents_VPNServerRegionListChangedCallbackEventHandler handler)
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
								_IMBVpnControllerEvents_SinkHelper sinkHelper = (_IMBVpnControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_VPNServerRegionListChangedCallbackDelegate != null && sinkHelper.m_VPNServerRegionListChangedCallbackDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

		/// <summary>
		/// Advises a helper whose only set delegate takes the new local-traffic flag.
		/// </summary>
		public void add_AllowLocalTrafficSettingChangedCallback(_IMBVpnControllerEvents_AllowLocalTrafficSettingChangedCallbackEventHandler handler)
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
					_IMBVpnControllerEvents_SinkHelper sinkHelper = new _IMBVpnControllerEvents_SinkHelper();
					int pdwCookie = default(int);
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_AllowLocalTrafficSettingChangedCallbackDelegate = handler;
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

		/// <summary>
		/// Equality is delegate Equals, so a handler built from the same target and method as the
		/// added one also matches.
		/// </summary>
		public void remove_AllowLocalTrafficSettingChangedCallback(_IMBVpnControllerEvents_AllowLocalTrafficSettingChangedCallbackEventHandler handler)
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
								_IMBVpnControllerEvents_SinkHelper sinkHelper = (_IMBVpnControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_AllowLocalTrafficSettingChangedCallbackDelegate != null && sinkHelper.m_AllowLocalTrafficSettingChangedCallbackDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

		/// <summary>
		/// Advises a helper whose only set delegate takes the new IPv6 flag.
		/// </summary>
		public void add_AllowIpv6SettingChangedCallback(_IMBVpnControllerEvents_AllowIpv6SettingChangedCallbackEventHandler handler)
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
					_IMBVpnControllerEvents_SinkHelper sinkHelper = new _IMBVpnControllerEvents_SinkHelper();
					int pdwCookie = default(int);
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_AllowIpv6SettingChangedCallbackDelegate = handler;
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

		/// <summary>
		/// Finds and unadvises the first IPv6-setting helper equal to the handler; later duplicates
		/// stay advised until further removes.
		/// </summary>
		public void remove_AllowIpv6SettingChangedCallback(_IMBVpnControllerEvents_AllowIpv6SettingChangedCallbackEventHandler handler)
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
								_IMBVpnControllerEvents_SinkHelper sinkHelper = (_IMBVpnControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_AllowIpv6SettingChangedCallbackDelegate != null && sinkHelper.m_AllowIpv6SettingChangedCallbackDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

		/// <summary>
		/// The explicit interface events route += and -= from _IMBVpnControllerEvents_Event callers
		/// to the add_ and remove_ methods, which do the locking.
		/// </summary>
		event _IMBVpnControllerEvents_VPNConnectionStateChangedCallbackEventHandler _IMBVpnControllerEvents_Event.VPNConnectionStateChangedCallback
		{
			add { add_VPNConnectionStateChangedCallback(value); }
			remove { remove_VPNConnectionStateChangedCallback(value); }
		}

		event _IMBVpnControllerEvents_VPNSelectedServerRegionChangedCallbackEventHandler _IMBVpnControllerEvents_Event.VPNSelectedServerRegionChangedCallback
		{
			add { add_VPNSelectedServerRegionChangedCallback(value); }
			remove { remove_VPNSelectedServerRegionChangedCallback(value); }
		}

		event _IMBVpnControllerEvents_VPNServerRegionListChangedCallbackEventHandler _IMBVpnControllerEvents_Event.VPNServerRegionListChangedCallback
		{
			add { add_VPNServerRegionListChangedCallback(value); }
			remove { remove_VPNServerRegionListChangedCallback(value); }
		}

		event _IMBVpnControllerEvents_AllowLocalTrafficSettingChangedCallbackEventHandler _IMBVpnControllerEvents_Event.AllowLocalTrafficSettingChangedCallback
		{
			add { add_AllowLocalTrafficSettingChangedCallback(value); }
			remove { remove_AllowLocalTrafficSettingChangedCallback(value); }
		}

		event _IMBVpnControllerEvents_AllowIpv6SettingChangedCallbackEventHandler _IMBVpnControllerEvents_Event.AllowIpv6SettingChangedCallback
		{
			add { add_AllowIpv6SettingChangedCallback(value); }
			remove { remove_AllowIpv6SettingChangedCallback(value); }
		}

		/// <summary>
		/// Under the provider lock, unadvises every remaining helper's cookie and releases the
		/// connection point. Any exception from these COM calls is swallowed, and the fields are
		/// cleared in any case, so later removes find a null list and a later add reconnects
		/// through Init.
		/// </summary>
		private void Finalize()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_IMBVpnControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

		/// <summary>
		/// Only stores the container, and no connection is made until the first handler is added.
		/// The cast throws InvalidCastException if the object is not an IConnectionPointContainer.
		/// </summary>
		public _IMBVpnControllerEvents_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer);
		}

		/// <summary>
		/// Runs the teardown, then tells the garbage collector not to finalize the provider.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
