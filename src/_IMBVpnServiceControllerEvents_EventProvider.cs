/*
 * Bridges four COM events (service stopping, log level, log file and UI shutdown) to managed
 * handlers through one connection point on the source object. Each add locks the instance, runs
 * Init on first use, Advises a new sink helper that holds only that event's delegate, and appends
 * it to a shared list. Each remove finds the first sink whose delegate for that event equals the
 * handler, Unadvises it, and drops the point once the list is empty. All four events share the
 * list and the point, so teardown covers them together.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Draberia.Vpn.Interop;

internal sealed partial class _IMBVpnServiceControllerEvents_EventProvider : _IMBVpnServiceControllerEvents_Event, IDisposable
{
    /// <summary>
    /// The constructor casts its argument to IConnectionPointContainer before wrapping it, so an
    /// object that is not a container fails at construction rather than in Init.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Holds the sinks from every add across all four events, in add order. It is null before Init
    /// and again after the last removal or teardown.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Null before the first add and after the list empties. Each add method tests it to decide
    /// whether Init is needed.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint connectionPoint = null;

        // The interface id given to FindConnectionPoint. All four events arrive through the one
        // point it selects.
        Guid riid = new(1949156929u, 33528, 18436, 145, 136, 12, 21, 218, 65, 211, 229);
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
        m_ConnectionPoint = connectionPoint;
        // Each Init creates a new list, so sinks tied to a released point are not carried over.
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_ServiceStopping(_IMBVpnServiceControllerEvents_ServiceStoppingEventHandler handler)
    {
        lock (this)
        {
            // The point is looked up only when the first handler of any of the four events is
            // added.
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            // Only the ServiceStopping delegate is assigned on this sink, so only
            // remove_ServiceStopping matches it.
            _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = new();
            int cookie = 0;
            // Advise runs before the handler is stored and the sink is listed, so if Advise
            // throws, nothing is recorded.
            m_ConnectionPoint.Advise(sinkHelper, out cookie);
            sinkHelper.m_dwCookie = cookie;
            sinkHelper.m_ServiceStoppingDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }

    public void remove_ServiceStopping(_IMBVpnServiceControllerEvents_ServiceStoppingEventHandler handler)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                // Matching uses Delegate.Equals, so a separately built delegate with the same
                // target and method also matches. Only the first match is removed.
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = (_IMBVpnServiceControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Testing for null first avoids calling Equals on an unset field.
                        if (sinkHelper.m_ServiceStoppingDelegate != null && sinkHelper.m_ServiceStoppingDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the size before RemoveAt, so this runs only when the
                            // removed sink was the last of any event. For example, one
                            // ServiceStopping sink plus one LogLevelChanged sink gives count 2, so
                            // removing either keeps the point.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // break stops after one removal, before the loop could use an index
                            // that RemoveAt has made stale.
                            break;
                        }

                        index++;
                    }
                    while (index < count);
                }
            }
        }
    }

    /// <summary>
    /// Follows the add_ServiceStopping pattern, but the new sink carries only the LogLevelChanged
    /// delegate.
    /// </summary>
    public void add_LogLevelChanged(_IMBVpnServiceControllerEvents_LogLevelChangedEventHandler handler)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = new();
            int cookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out cookie);
            sinkHelper.m_dwCookie = cookie;
            sinkHelper.m_LogLevelChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }

    /// <summary>
    /// Removing a log-level handler also releases the shared point if its sink was the last of any
    /// kind.
    /// </summary>
    public void remove_LogLevelChanged(_IMBVpnServiceControllerEvents_LogLevelChangedEventHandler handler)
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
                        _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = (_IMBVpnServiceControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_LogLevelChangedDelegate != null && sinkHelper.m_LogLevelChangedDelegate.Equals(handler))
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
                    }
                    while (index < count);
                }
            }
        }
    }

    /// <summary>
    /// Same pattern again, with only the LogFileChanged delegate set on the new sink.
    /// </summary>
    public void add_LogFileChanged(_IMBVpnServiceControllerEvents_LogFileChangedEventHandler handler)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = new();
            int cookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out cookie);
            sinkHelper.m_dwCookie = cookie;
            sinkHelper.m_LogFileChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }

    /// <summary>
    /// Searches the shared list, which may also hold sinks for the other events, for a matching
    /// LogFileChanged delegate.
    /// </summary>
    public void remove_LogFileChanged(_IMBVpnServiceControllerEvents_LogFileChangedEventHandler handler)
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
                        _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = (_IMBVpnServiceControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_LogFileChangedDelegate != null && sinkHelper.m_LogFileChangedDelegate.Equals(handler))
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
                    }
                    while (index < count);
                }
            }
        }
    }

    /// <summary>
    /// Same pattern for ShutdownUI: one new sink and one Advise cookie per handler added.
    /// </summary>
    public void add_ShutdownUI(_IMBVpnServiceControllerEvents_ShutdownUIEventHandler handler)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = new();
            int cookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out cookie);
            sinkHelper.m_dwCookie = cookie;
            sinkHelper.m_ShutdownUIDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }

    /// <summary>
    /// As with the other removes, an unmatched handler leaves the list and the point untouched.
    /// </summary>
    public void remove_ShutdownUI(_IMBVpnServiceControllerEvents_ShutdownUIEventHandler handler)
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
                        _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = (_IMBVpnServiceControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ShutdownUIDelegate != null && sinkHelper.m_ShutdownUIDelegate.Equals(handler))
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
                    }
                    while (index < count);
                }
            }
        }
    }

    /// <summary>
    /// These explicit interface events route to the public add and remove methods, so subscribing
    /// by either path uses the same list and lock.
    /// </summary>
    event _IMBVpnServiceControllerEvents_ServiceStoppingEventHandler _IMBVpnServiceControllerEvents_Event.ServiceStopping
    {
        add { add_ServiceStopping(value); }
        remove { remove_ServiceStopping(value); }
    }

    event _IMBVpnServiceControllerEvents_LogLevelChangedEventHandler _IMBVpnServiceControllerEvents_Event.LogLevelChanged
    {
        add { add_LogLevelChanged(value); }
        remove { remove_LogLevelChanged(value); }
    }

    event _IMBVpnServiceControllerEvents_LogFileChangedEventHandler _IMBVpnServiceControllerEvents_Event.LogFileChanged
    {
        add { add_LogFileChanged(value); }
        remove { remove_LogFileChanged(value); }
    }

    event _IMBVpnServiceControllerEvents_ShutdownUIEventHandler _IMBVpnServiceControllerEvents_Event.ShutdownUI
    {
        add { add_ShutdownUI(value); }
        remove { remove_ShutdownUI(value); }
    }

    /// <summary>
    /// Unadvises every stored sink for all four events, then releases the point. Exceptions are
    /// swallowed, and both fields are cleared even after a failure, so a later add starts over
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
                    foreach (_IMBVpnServiceControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

    public _IMBVpnServiceControllerEvents_EventProvider(object connectionPointContainer)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer);
    }

    /// <summary>
    /// Runs the teardown, then calls GC.SuppressFinalize so the runtime skips finalization for this
    /// instance.
    /// </summary>
    public void Dispose()
    {
        Finalize();
        GC.SuppressFinalize(this);
    }
}
