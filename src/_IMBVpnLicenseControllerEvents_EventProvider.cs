/*
 * Connects three license controller COM events (state changes, config option changes and
 * processing errors) to .NET events through one lazily found connection point. Each added handler
 * is wrapped in its own sink helper, advised, and kept with its cookie in a single list shared by
 * the three events. Removing a handler unadvises the first equal helper. When the list becomes
 * empty, the connection point is released, so the next add finds it again. A lock on the provider
 * guards the list and connection point, and Dispose unadvises what is left.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Draberia.Vpn.Interop
{
	internal sealed partial class _IMBVpnLicenseControllerEvents_EventProvider : _IMBVpnLicenseControllerEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak reference, so the provider does not keep the license controller object alive; Init
		/// reads Target and needs it still reachable.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface whose GUID is given as bytes and
		/// starts an empty helper list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid eventsGuid = new Guid(new byte[16]
			{
				30,
				82,
				128,
				155,
				160,
				18,
				75,
				73,
				131,
				62,
				70,
				152,
				142,
				9,
				125,
				79
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Connects on first use, then advises a helper carrying only the state-changed delegate
		/// and stores the cookie that Advise returns.
		/// </summary>
		public void add_LicenseStateChanged(_IMBVpnLicenseControllerEvents_LicenseStateChangedEventHandler handler)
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
					_IMBVpnLicenseControllerEvents_SinkHelper sinkHelper = new _IMBVpnLicenseControllerEvents_SinkHelper();
					int pdwCookie = default(int);
					// The cookie and handler are assigned only after Advise succeeds; a failed
					// Advise leaves the list as it was.
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_LicenseStateChangedDelegate = handler;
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
		/// Removes only the first helper whose state delegate equals the handler; a handler added
		/// twice needs two removes.
		/// </summary>
		public void remove_LicenseStateChanged(_IMBVpnLicenseControllerEvents_LicenseStateChangedEventHandler handler)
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
								_IMBVpnLicenseControllerEvents_SinkHelper sinkHelper = (_IMBVpnLicenseControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_LicenseStateChangedDelegate != null && sinkHelper.m_LicenseStateChangedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// count is the size before RemoveAt, so 1 here means the
									// removed helper was the last of any of the three events, and
									// the connection point can be released.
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
		/// The config-changed handler is later called with the option name and its value as an
		/// object.
		/// </summary>
		public void add_LicenseConfigChanged(_IMBVpnLicenseControllerEvents_LicenseConfigChangedEventHandler handler)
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
					_IMBVpnLicenseControllerEvents_SinkHelper sinkHelper = new _IMBVpnLicenseControllerEvents_SinkHelper();
					int pdwCookie = default(int);
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_LicenseConfigChangedDelegate = handler;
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
		/// Helpers for the other two events have a null config delegate and are passed over by the
		/// null check.
		/// </summary>
		public void remove_LicenseConfigChanged(_IMBVpnLicenseControllerEvents_LicenseConfigChangedEventHandler handler)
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
								_IMBVpnLicenseControllerEvents_SinkHelper sinkHelper = (_IMBVpnLicenseControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_LicenseConfigChangedDelegate != null && sinkHelper.m_LicenseConfigChangedDelegate.Equals(handler))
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
		/// The processing-error handler is later called with the return code passed in by the
		/// source.
		/// </summary>
		public void add_LicenseProcessingError(_IMBVpnLicenseControllerEvents_LicenseProcessingErrorEventHandler handler)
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
					_IMBVpnLicenseControllerEvents_SinkHelper sinkHelper = new _IMBVpnLicenseControllerEvents_SinkHelper();
					int pdwCookie = default(int);
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_LicenseProcessingErrorDelegate = handler;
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
		/// Nothing happens if the list is null, that is before any add or after the last remove or
		/// Dispose.
		/// </summary>
		public void remove_LicenseProcessingError(_IMBVpnLicenseControllerEvents_LicenseProcessingErrorEventHandler handler)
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
								_IMBVpnLicenseControllerEvents_SinkHelper sinkHelper = (_IMBVpnLicenseControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_LicenseProcessingErrorDelegate != null && sinkHelper.m_LicenseProcessingErrorDelegate.Equals(handler))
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
		/// The interface events forward to the add_ and remove_ methods, so += and -= on
		/// _IMBVpnLicenseControllerEvents_Event get the same locking.
		/// </summary>
		event _IMBVpnLicenseControllerEvents_LicenseStateChangedEventHandler _IMBVpnLicenseControllerEvents_Event.LicenseStateChanged
		{
			add { add_LicenseStateChanged(value); }
			remove { remove_LicenseStateChanged(value); }
		}

		event _IMBVpnLicenseControllerEvents_LicenseConfigChangedEventHandler _IMBVpnLicenseControllerEvents_Event.LicenseConfigChanged
		{
			add { add_LicenseConfigChanged(value); }
			remove { remove_LicenseConfigChanged(value); }
		}

		event _IMBVpnLicenseControllerEvents_LicenseProcessingErrorEventHandler _IMBVpnLicenseControllerEvents_Event.LicenseProcessingError
		{
			add { add_LicenseProcessingError(value); }
			remove { remove_LicenseProcessingError(value); }
		}

		/// <summary>
		/// Under the lock, unadvises every listed cookie and releases the connection point.
		/// Exceptions are ignored, and both fields are nulled whether or not the teardown
		/// succeeded.
		/// </summary>
		private void Finalize()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_IMBVpnLicenseControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
		/// Only records the container; connecting is deferred to the first add.
		/// </summary>
		public _IMBVpnLicenseControllerEvents_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer);
		}

		/// <summary>
		/// Runs the teardown and then suppresses finalization of the provider.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
