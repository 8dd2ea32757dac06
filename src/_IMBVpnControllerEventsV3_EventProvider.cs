/*
 * Maps subscriptions to the DNS server override event onto a COM connection point. Each added
 * handler gets its own sink object, which is registered with Advise and then stored in a shared
 * list along with its cookie. Removing a handler unadvises the first sink whose delegate equals
 * it. The connection point is found lazily on the first add and released when the last sink goes,
 * or on Dispose, and every method that touches the shared fields locks the provider itself.
 */
namespace Draberia.Vpn.Interop;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _IMBVpnControllerEventsV3_EventProvider : _IMBVpnControllerEventsV3_Event, IDisposable
{
    /// <summary>
    /// Held weakly so the provider does not keep the event source alive. Only Init reads it, and a
    /// collected container leaves Target null, so the call there throws.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Holds sinks in the order added. It is null before the first add and again after the last
    /// removal or Dispose.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint pConnectionPoint = null;
      Guid eventsGuid = new Guid(new byte[] {0xE3, 0x28, 0xC8, 0xCD, 0xD6, 0x51, 0x9B, 0x4A, 0xA5, 0x53, 0x7D, 0x52, 0xE4, 0x48, 0x48, 0xEB});
      ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out pConnectionPoint);
      m_ConnectionPoint = pConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public void add_DNSServerOverrideChangedCallback(_IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        // Runs on the first add and again after the last removal, because that removal nulls the
        // connection point.
        if (m_ConnectionPoint == null)
          Init();

        _IMBVpnControllerEventsV3_SinkHelper eventSinkHelper = new _IMBVpnControllerEventsV3_SinkHelper();
        int cookie = 0;
        // Advise happens before the sink is stored, so if it throws the list stays unchanged.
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
            // count is the size before RemoveAt, so 1 means the list just emptied. With handlers A
            // and B, removing A keeps B advised, and removing B then releases the connection
            // point.
            if (count == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            // Only the earliest matching sink is dropped, so a handler added twice needs two
            // removals.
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
          // With no connection point there is nothing to unadvise. An exception ends the teardown
          // and is discarded, and the fields are cleared after the try either way.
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
