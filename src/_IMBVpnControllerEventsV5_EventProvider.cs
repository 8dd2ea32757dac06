namespace Draberia.Vpn.Interop;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _IMBVpnControllerEventsV5_EventProvider : _IMBVpnControllerEventsV5_Event, IDisposable
{
    private WeakReference m_wkConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint pConnectionPoint = null;
      Guid tmp;
      tmp = new Guid(new byte[] {(byte)0x97, (byte)0xA4, (byte)0xAE, (byte)0x65, (byte)0x67, (byte)0x93, (byte)0x21, (byte)0x42, (byte)0xBC, (byte)0xC9, (byte)0x5D, (byte)0x75, (byte)0x82, (byte)0x85, (byte)0x15, (byte)0x72});
      ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmp, out pConnectionPoint);
      m_ConnectionPoint = (IConnectionPoint)pConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public void add_VPNConnectionRulesListChangedCallback(_IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null)
          Init();

        _IMBVpnControllerEventsV5_SinkHelper eventSinkHelper = new _IMBVpnControllerEventsV5_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_VPNConnectionRulesListChangedCallbackDelegate = eventHandler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }
    public void remove_VPNConnectionRulesListChangedCallback(_IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IMBVpnControllerEventsV5_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV5_SinkHelper)m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_VPNConnectionRulesListChangedCallbackDelegate != null && eventSinkHelper.m_VPNConnectionRulesListChangedCallbackDelegate.Equals(eventHandler))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    event _IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler _IMBVpnControllerEventsV5_Event.VPNConnectionRulesListChangedCallback
    {
      add { add_VPNConnectionRulesListChangedCallback(value); }
      remove { remove_VPNConnectionRulesListChangedCallback(value); }
    }

    private void Finalize()
    {
      lock (this)
      {
        try
        {
          if (m_ConnectionPoint != null)
          {
            foreach (_IMBVpnControllerEventsV5_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

    public _IMBVpnControllerEventsV5_EventProvider(Object container)
    {
      m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container);
    }
    public void Dispose()
    {
      Finalize();
      GC.SuppressFinalize(this);
    }
  }
