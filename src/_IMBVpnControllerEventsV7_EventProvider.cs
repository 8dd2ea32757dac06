/*
 * Routes handlers for the driver type change event through a COM connection point. Adding a
 * handler creates a sink, advises it, and stores the sink and cookie in a list, so each handler
 * has its own registration. Removing a handler unadvises the first sink whose delegate matches.
 * The connection point is found on the first add and released when the list empties or on Dispose,
 * with the provider locked during each step.
 */
namespace Draberia.Vpn.Interop;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _IMBVpnControllerEventsV7_EventProvider : _IMBVpnControllerEventsV7_Event, IDisposable
{
    /// <summary>
    /// Kept weak so the event source can be collected independently. Only Init dereferences it.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Holds sinks in the order added. It is null until the first add and again after teardown.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint pConnectionPoint = null;
      Guid eventsGuid = new Guid(new byte[] {0xC6, 0x5A, 0xCF, 0x94, 0x08, 0xBF, 0xC1, 0x45, 0xB6, 0xB6, 0x2E, 0x79, 0x5C, 0x2B, 0x03, 0x2D});
      ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out pConnectionPoint);
      m_ConnectionPoint = pConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public void add_VPNDriverTypeChangedCallback(_IMBVpnControllerEventsV7_VPNDriverTypeChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        // Also taken after the last removal, since that path nulls the connection point and the
        // list.
        if (m_ConnectionPoint == null)
          Init();

        _IMBVpnControllerEventsV7_SinkHelper eventSinkHelper = new _IMBVpnControllerEventsV7_SinkHelper();
        int cookie = 0;
        // If Advise throws, the sink is never stored, and the connection point stays set for the
        // next add.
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
            // Uses the count from before RemoveAt, so this branch runs only when the removed sink
            // was the last one.
            if (count == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            // One removal per call, even if the same handler was added more than once.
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
