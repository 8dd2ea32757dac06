/*
 * Ties subscriptions to the selected server region change event, which carries a connection mode
 * and two strings, to a COM connection point. Each handler gets a dedicated sink that is advised
 * and kept with its cookie in a list. Removing a handler unadvises and drops the first sink whose
 * delegate equals it. The connection point lookup is deferred to the first add, and the point is
 * released when the last sink goes or on Dispose, all inside a lock on the provider.
 */
namespace Draberia.Vpn.Interop;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _IMBVpnControllerEventsV6_EventProvider : _IMBVpnControllerEventsV6_Event, IDisposable
{
    /// <summary>
    /// Weakly held, and Init dereferences it, so the container must still be alive at the first
    /// add.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint pConnectionPoint = null;
      Guid eventsGuid = new Guid(new byte[] {0xDA, 0x1C, 0x40, 0x3B, 0x97, 0xBD, 0xED, 0x48, 0xBA, 0x3A, 0x01, 0x4C, 0xD5, 0x95, 0xEF, 0x36});
      ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out pConnectionPoint);
      m_ConnectionPoint = pConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public void add_VPNSelectedServerRegionChangedCallbackV2(_IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler eventHandler)
    {
      lock (this)
      {
        // Null on first use and after the last removal, so Init fetches a fresh connection point
        // and list.
        if (m_ConnectionPoint == null)
          Init();

        _IMBVpnControllerEventsV6_SinkHelper eventSinkHelper = new _IMBVpnControllerEventsV6_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_VPNSelectedServerRegionChangedCallbackV2Delegate = eventHandler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }
    public void remove_VPNSelectedServerRegionChangedCallbackV2(_IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler eventHandler)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IMBVpnControllerEventsV6_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV6_SinkHelper)m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_VPNSelectedServerRegionChangedCallbackV2Delegate != null && eventSinkHelper.m_VPNSelectedServerRegionChangedCallbackV2Delegate.Equals(eventHandler))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // count was read before RemoveAt, so count == 1 means no sinks remain. For a single
            // subscribe followed by an unsubscribe, this path releases the connection point at
            // once.
            if (count == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            // Only the first equal delegate is removed per call.
            break;
          }
        }
      }
    }

    event _IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler _IMBVpnControllerEventsV6_Event.VPNSelectedServerRegionChangedCallbackV2
    {
      add { add_VPNSelectedServerRegionChangedCallbackV2(value); }
      remove { remove_VPNSelectedServerRegionChangedCallbackV2(value); }
    }

    private void Finalize()
    {
      lock (this)
      {
        try
        {
          // Skipped when nothing is advised. Any exception in the unadvise loop or the release is
          // caught and ignored.
          if (m_ConnectionPoint != null)
          {
            foreach (_IMBVpnControllerEventsV6_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

    public _IMBVpnControllerEventsV6_EventProvider(Object container)
    {
      m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container);
    }
    public void Dispose()
    {
      Finalize();
      GC.SuppressFinalize(this);
    }
  }
