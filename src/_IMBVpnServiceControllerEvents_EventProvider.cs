using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Draberia.Vpn.Interop;

internal sealed partial class _IMBVpnServiceControllerEvents_EventProvider : _IMBVpnServiceControllerEvents_Event, IDisposable
{
    private WeakReference m_wkConnectionPointContainer;

    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint ret = null;

        Guid riid = new(1949156929u, 33528, 18436, 145, 136, 12, 21, 218, 65, 211, 229);
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ret);
        m_ConnectionPoint = (IConnectionPoint)ret;
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_ServiceStopping(_IMBVpnServiceControllerEvents_ServiceStoppingEventHandler handler)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = new();
            int handle = 0;
            m_ConnectionPoint.Advise(sinkHelper, out handle);
            sinkHelper.m_dwCookie = handle;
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
                int count = m_aEventSinkHelpers.Count;
                int num = 0;
                if (0 < count)
                {
                    do
                    {
                        _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = (_IMBVpnServiceControllerEvents_SinkHelper)m_aEventSinkHelpers[num];
                        if (sinkHelper.m_ServiceStoppingDelegate != null && sinkHelper.m_ServiceStoppingDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(num);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        num++;
                    }
                    while (num < count);
                }
            }
        }
    }

    public void add_LogLevelChanged(_IMBVpnServiceControllerEvents_LogLevelChangedEventHandler handler)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = new();
            int handle = 0;
            m_ConnectionPoint.Advise(sinkHelper, out handle);
            sinkHelper.m_dwCookie = handle;
            sinkHelper.m_LogLevelChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }

    public void remove_LogLevelChanged(_IMBVpnServiceControllerEvents_LogLevelChangedEventHandler handler)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                int num = 0;
                if (0 < count)
                {
                    do
                    {
                        _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = (_IMBVpnServiceControllerEvents_SinkHelper)m_aEventSinkHelpers[num];
                        if (sinkHelper.m_LogLevelChangedDelegate != null && sinkHelper.m_LogLevelChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(num);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        num++;
                    }
                    while (num < count);
                }
            }
        }
    }

    public void add_LogFileChanged(_IMBVpnServiceControllerEvents_LogFileChangedEventHandler handler)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = new();
            int handle = 0;
            m_ConnectionPoint.Advise(sinkHelper, out handle);
            sinkHelper.m_dwCookie = handle;
            sinkHelper.m_LogFileChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }

    public void remove_LogFileChanged(_IMBVpnServiceControllerEvents_LogFileChangedEventHandler handler)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                int num = 0;
                if (0 < count)
                {
                    do
                    {
                        _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = (_IMBVpnServiceControllerEvents_SinkHelper)m_aEventSinkHelpers[num];
                        if (sinkHelper.m_LogFileChangedDelegate != null && sinkHelper.m_LogFileChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(num);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        num++;
                    }
                    while (num < count);
                }
            }
        }
    }

    public void add_ShutdownUI(_IMBVpnServiceControllerEvents_ShutdownUIEventHandler handler)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = new();
            int handle = 0;
            m_ConnectionPoint.Advise(sinkHelper, out handle);
            sinkHelper.m_dwCookie = handle;
            sinkHelper.m_ShutdownUIDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }

    public void remove_ShutdownUI(_IMBVpnServiceControllerEvents_ShutdownUIEventHandler handler)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                int num = 0;
                if (0 < count)
                {
                    do
                    {
                        _IMBVpnServiceControllerEvents_SinkHelper sinkHelper = (_IMBVpnServiceControllerEvents_SinkHelper)m_aEventSinkHelpers[num];
                        if (sinkHelper.m_ShutdownUIDelegate != null && sinkHelper.m_ShutdownUIDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(num);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        num++;
                    }
                    while (num < count);
                }
            }
        }
    }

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

    public _IMBVpnServiceControllerEvents_EventProvider(object connectionPointContainer_)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer_);
    }

    public void Dispose()
    {
        Finalize();
        GC.SuppressFinalize(this);
    }
}
