/*
 * Connects managed handlers for one COM event, which reports an auto-start boolean, to its source
 * through the COM connection-point protocol. The connection point is found on the first add. Each
 * handler then gets its own Advised sink helper, stored with its cookie. Removing the last handler
 * releases the point, so a later add runs Init again, and Dispose unadvises whatever remains.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Draberia.Vpn.Interop;

internal sealed partial class _IMBVpnServiceControllerEventsV2_EventProvider : _IMBVpnServiceControllerEventsV2_Event, IDisposable
{
    /// <summary>
    /// Holds the source weakly so the provider does not keep it alive. Init reads Target only when
    /// a connection point is needed.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint connectionPoint = null;

        // This interface id is passed to FindConnectionPoint to select the outgoing interface, and
        // it must match one the source exposes.
        Guid riid = new(3672060772u, 43711, 19863, 176, 48, 31, 139, 61, 130, 200, 180);
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
        m_ConnectionPoint = connectionPoint;
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_ServiceAutoStartChangedCallback(_IMBVpnServiceControllerEventsV2_ServiceAutoStartChangedCallbackEventHandler handler)
    {
        // Locking the instance serializes add, remove and teardown, so Init and the list cannot
        // race.
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            // Each add creates its own sink and cookie, so adding the same handler twice gives two
            // advised sinks.
            _IMBVpnServiceControllerEventsV2_SinkHelper sinkHelper = new();
            int cookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out cookie);
            sinkHelper.m_dwCookie = cookie;
            sinkHelper.m_ServiceAutoStartChangedCallbackDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }

    public void remove_ServiceAutoStartChangedCallback(_IMBVpnServiceControllerEventsV2_ServiceAutoStartChangedCallbackEventHandler handler)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _IMBVpnServiceControllerEventsV2_SinkHelper sinkHelper = (_IMBVpnServiceControllerEventsV2_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ServiceAutoStartChangedCallbackDelegate != null && sinkHelper.m_ServiceAutoStartChangedCallbackDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so a value of 1 means the list is
                            // now empty. For example, with one sink, removing it releases the
                            // point, nulls both fields, and the next add calls Init.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    }
                    while (index < count);
                }
            }
        }
    }

    event _IMBVpnServiceControllerEventsV2_ServiceAutoStartChangedCallbackEventHandler _IMBVpnServiceControllerEventsV2_Event.ServiceAutoStartChangedCallback
    {
        add { add_ServiceAutoStartChangedCallback(value); }
        remove { remove_ServiceAutoStartChangedCallback(value); }
    }

    /// <summary>
    /// Unadvises every sink and releases the point. Any exception is swallowed, and both fields are
    /// cleared either way.
    /// </summary>
    private void Finalize()
    {
        lock (this)
        {
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_IMBVpnServiceControllerEventsV2_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

    public _IMBVpnServiceControllerEventsV2_EventProvider(object connectionPointContainer)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer);
    }

    public void Dispose()
    {
        Finalize();
        GC.SuppressFinalize(this);
    }
}
