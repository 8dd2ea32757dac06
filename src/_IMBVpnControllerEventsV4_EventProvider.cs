/*
 * Maps subscriptions to two events, the auto-connect change and the kill switch setting change,
 * onto one COM connection point. Both events share a single sink list and connection point. Each
 * add creates a sink that carries only the delegate for its own event and registers it with
 * Advise. Removing a handler scans for the first sink whose delegate for that event equals it, so
 * sinks of the other event are skipped. The connection point is looked up on the first add of
 * either event and released only when the shared list empties, or on Dispose, all under a lock on
 * the provider.
 */
namespace Draberia.Vpn.Interop;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _IMBVpnControllerEventsV4_EventProvider : _IMBVpnControllerEventsV4_Event, IDisposable
{
    /// <summary>
    /// Weak, so the provider does not hold the event source alive. Init needs the source to still
    /// be alive.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Holds sinks for both events in the order added. It is null before the first add and after
    /// the list empties.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint pConnectionPoint = null;
      Guid eventsGuid = new Guid(new byte[] {0x13, 0x03, 0xD2, 0xEC, 0x7B, 0x8A, 0x9F, 0x4B, 0xA7, 0xF7, 0xDC, 0x03, 0x76, 0x92, 0x6A, 0xB6});
      ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out pConnectionPoint);
      m_ConnectionPoint = pConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public void add_AutoConnectChangedCallback(_IMBVpnControllerEventsV4_AutoConnectChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        // Also runs again after the shared list has emptied, because that release nulls the
        // connection point.
        if (m_ConnectionPoint == null)
          Init();

        _IMBVpnControllerEventsV4_SinkHelper eventSinkHelper = new _IMBVpnControllerEventsV4_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Only this sink's auto-connect delegate is set, so its kill switch callback does nothing.
        eventSinkHelper.m_AutoConnectChangedCallbackDelegate = eventHandler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }
    public void remove_AutoConnectChangedCallback(_IMBVpnControllerEventsV4_AutoConnectChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IMBVpnControllerEventsV4_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV4_SinkHelper)m_aEventSinkHelpers[index];
          // Sinks added for the kill switch event have no auto-connect delegate and fail this
          // test.
          if (eventSinkHelper.m_AutoConnectChangedCallbackDelegate != null && eventSinkHelper.m_AutoConnectChangedCallbackDelegate.Equals(eventHandler))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // count covers sinks of both events. With one auto-connect sink and one kill switch
            // sink, removing either leaves the other advised, and only removing the last one
            // releases the connection point.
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

    public void add_KillSwitchSettingChangedCallback(_IMBVpnControllerEventsV4_KillSwitchSettingChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null)
          Init();

        _IMBVpnControllerEventsV4_SinkHelper eventSinkHelper = new _IMBVpnControllerEventsV4_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_KillSwitchSettingChangedCallbackDelegate = eventHandler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }
    public void remove_KillSwitchSettingChangedCallback(_IMBVpnControllerEventsV4_KillSwitchSettingChangedCallbackEventHandler eventHandler)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IMBVpnControllerEventsV4_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV4_SinkHelper)m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_KillSwitchSettingChangedCallbackDelegate != null && eventSinkHelper.m_KillSwitchSettingChangedCallbackDelegate.Equals(eventHandler))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            // Stops at the first match, so a duplicate subscription needs one removal per add.
            break;
          }
        }
      }
    }

    event _IMBVpnControllerEventsV4_AutoConnectChangedCallbackEventHandler _IMBVpnControllerEventsV4_Event.AutoConnectChangedCallback
    {
      add { add_AutoConnectChangedCallback(value); }
      remove { remove_AutoConnectChangedCallback(value); }
    }

    event _IMBVpnControllerEventsV4_KillSwitchSettingChangedCallbackEventHandler _IMBVpnControllerEventsV4_Event.KillSwitchSettingChangedCallback
    {
      add { add_KillSwitchSettingChangedCallback(value); }
      remove { remove_KillSwitchSettingChangedCallback(value); }
    }

    private void Finalize()
    {
      lock (this)
      {
        try
        {
          // Unadvises the sinks of both events, each with its own cookie, before the single
          // release. An exception stops the loop and is discarded.
          if (m_ConnectionPoint != null)
          {
            foreach (_IMBVpnControllerEventsV4_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

    public _IMBVpnControllerEventsV4_EventProvider(Object container)
    {
      m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container);
    }
    public void Dispose()
    {
      Finalize();
      GC.SuppressFinalize(this);
    }
  }
