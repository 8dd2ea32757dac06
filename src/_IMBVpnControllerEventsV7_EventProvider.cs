namespace Draberia.Vpn.Interop;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _IMBVpnControllerEventsV7_EventProvider : _IMBVpnControllerEventsV7_Event, IDisposable
{
    private WeakReference m_wkConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint pConnectionPoint = null;
      Guid tmp;
      tmp = new Guid(new byte[] {(byte)0xC6, (byte)0x5A, (byte)0xCF, (byte)0x94, (byte)0x08, (byte)0xBF, (byte)0xC1, (byte)0x45, (byte)0xB6, (byte)0xB6, (byte)0x2E, (byte)0x79, (byte)0x5C, (byte)0x2B, (byte)0x03, (byte)0x2D});
      ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmp, out pConnectionPoint);
      m_ConnectionPoint = (IConnectionPoint)pConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public void add_VPNDriverTypeChangedCallback(_IMBVpnControllerEventsV7_VPNDriverTypeChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null)
          Init();

        _IMBVpnControllerEventsV7_SinkHelper eventSinkHelper = new _IMBVpnControllerEventsV7_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_VPNDriverTypeChangedCallbackDelegate = eventHandler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }
    public void remove_VPNDriverTypeChangedCallback(_IMBVpnControllerEventsV7_VPNDriverTypeChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IMBVpnControllerEventsV7_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV7_SinkHelper)m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_VPNDriverTypeChangedCallbackDelegate != null && eventSinkHelper.m_VPNDriverTypeChangedCallbackDelegate.Equals(eventHandler))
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

    event _IMBVpnControllerEventsV7_VPNDriverTypeChangedCallbackEventHandler _IMBVpnControllerEventsV7_Event.VPNDriverTypeChangedCallback
    {
      add { add_VPNDriverTypeChangedCallback(value); }
      remove { remove_VPNDriverTypeChangedCallback(value); }
    }

    private void Finalize()
    {
      lock (this)
      {
        try
        {
          if (m_ConnectionPoint != null)
          {
            foreach (_IMBVpnControllerEventsV7_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

    public _IMBVpnControllerEventsV7_EventProvider(Object container)
    {
      m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container);
    }
    public void Dispose()
    {
      Finalize();
      GC.SuppressFinalize(this);
    }
  }
