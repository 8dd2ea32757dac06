/*
 * Connects handlers for the connection rules list change event, which passes a single string, to a
 * COM connection point. Adding a handler creates a sink, advises it, and records the sink with its
 * cookie. Removal unadvises the first sink that holds an equal delegate. The connection point is
 * requested on first use and released when the sink list empties or on Dispose, with a lock on the
 * provider guarding every change.
 */
namespace Draberia.Vpn.Interop;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _IMBVpnControllerEventsV5_EventProvider : _IMBVpnControllerEventsV5_Event, IDisposable
{
    /// <summary>
    /// A weak reference, so this provider never keeps the container alive by itself.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Null both before any add and after the last removal or Dispose, and remove returns early in
    /// that case.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint pConnectionPoint = null;
      Guid eventsGuid = new Guid(new byte[] {0x97, 0xA4, 0xAE, 0x65, 0x67, 0x93, 0x21, 0x42, 0xBC, 0xC9, 0x5D, 0x75, 0x82, 0x85, 0x15, 0x72});
      ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out pConnectionPoint);
      m_ConnectionPoint = pConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public void add_VPNConnectionRulesListChangedCallback(_IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        // The connection point is null at first and after the last removal, so this fetches it
        // again.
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
            // Compares the size taken before RemoveAt, so 1 means this was the last sink. The
            // connection point is then released and both fields reset, and the next add starts
            // over with Init.
            if (count == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            // Leaves after the first match, so any later equal handlers stay advised.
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
          // Every remaining sink is unadvised before the one release. Exceptions are swallowed so
          // that Dispose does not throw from here.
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
