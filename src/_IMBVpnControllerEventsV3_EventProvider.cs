namespace Draberia.Vpn.Interop;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _IMBVpnControllerEventsV3_EventProvider : _IMBVpnControllerEventsV3_Event, IDisposable
{
    private WeakReference m_wkConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint pConnectionPoint = null;
      Guid tmp;
      tmp = new Guid(new byte[] {(byte)0xE3, (byte)0x28, (byte)0xC8, (byte)0xCD, (byte)0xD6, (byte)0x51, (byte)0x9B, (byte)0x4A, (byte)0xA5, (byte)0x53, (byte)0x7D, (byte)0x52, (byte)0xE4, (byte)0x48, (byte)0x48, (byte)0xEB});
      ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmp, out pConnectionPoint);
      m_ConnectionPoint = (IConnectionPoint)pConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public void add_DNSServerOverrideChangedCallback(_IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null)
          Init();

        _IMBVpnControllerEventsV3_SinkHelper eventSinkHelper = new _IMBVpnControllerEventsV3_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_DNSServerOverrideChangedCallbackDelegate = eventHandler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }
    public void remove_DNSServerOverrideChangedCallback(_IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IMBVpnControllerEventsV3_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV3_SinkHelper)m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_DNSServerOverrideChangedCallbackDelegate != null && eventSinkHelper.m_DNSServerOverrideChangedCallbackDelegate.Equals(eventHandler))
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

    event _IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler _IMBVpnControllerEventsV3_Event.DNSServerOverrideChangedCallback
    {
      add { add_DNSServerOverrideChangedCallback(value); }
      remove { remove_DNSServerOverrideChangedCallback(value); }
    }

    private void Finalize()
    {
      lock (this)
      {
        try
        {
          if (m_ConnectionPoint != null)
          {
            foreach (_IMBVpnControllerEventsV3_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

    public _IMBVpnControllerEventsV3_EventProvider(Object container)
    {
      m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container);
    }
    public void Dispose()
    {
      Finalize();
      GC.SuppressFinalize(this);
    }
  }
