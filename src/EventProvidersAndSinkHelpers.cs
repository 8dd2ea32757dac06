/*
 * Turns COM connection-point callbacks into .NET delegate calls for VPN controller, update
 * controller and service controller events. An event provider holds its COM object weakly. On the
 * first handler added, the provider looks up that object's connection point for one event
 * interface. Each add makes a fresh sink helper, advises it to get a cookie, stores the handler in
 * one of the helper's delegate fields and lists the helper. Remove unadvises the first matching
 * helper and releases the connection point once no helpers remain. Sink helpers implement the
 * event interfaces and forward each call to a stored delegate. Provider work runs under
 * lock(this).
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Draberia.Vpn.Interop
{
    #region _IMBVpnControllerEventsV8_EventProvider

    /// Class to handle event subscribing and unsubscribing on behalf of the COM object.
    internal sealed partial class _IMBVpnControllerEventsV8_EventProvider : _IMBVpnControllerEventsV8_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the COM object alive. Init reads Target, so
        /// the object must still be reachable whenever a first handler is added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in order of adding. It is null before the first
        /// add, after the last remove and after Dispose, and it is set and cleared together with
        /// m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the V8 event interface. Null also means "not initialised", which
        /// makes the next add call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point whose interface GUID is built from the bytes
        /// below, then starts an empty helper list. Only the add methods call it, under the lock
        /// and while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            pCP = null;
            System.Guid eventsGuid = new System.Guid(new Byte[] {
                                            94, 59, 14, 221, 226, 36, 41, 69, 156, 26, 24, 169, 72,
                                            212, 85, 162});
                ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler with its own sink helper and its own Advise. Two handlers
        /// therefore mean two sinks. The COM source calls each sink for every event on the
        /// interface, but each sink forwards only to the single delegate field its add filled in.
        /// </summary>
        public void add_AutoConnectInsecureNetworksSettingsChangedCallback ( _IMBVpnControllerEventsV8_AutoConnectInsecureNetworksSettingsChangedCallbackEventHandler eventHandler ) {
            lock (this) {
                _IMBVpnControllerEventsV8_SinkHelper eventSinkHelper;
                System.Int32 cookie;

                // Lazy setup. The connection point is looked up again on the first add, on the
                // first add after the last remove, and on the first add after Dispose.
                if (m_ConnectionPoint == null)
                    Init();
                eventSinkHelper = new _IMBVpnControllerEventsV8_SinkHelper();
                // Advise registers the sink with the COM object and returns the cookie that
                // Unadvise needs later. It runs before the delegate is stored, so a callback
                // arriving in between finds a null field and the helper ignores it.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AutoConnectInsecureNetworksSettingsChangedCallbackDelegate = eventHandler;
                // Listing the helper is what lets remove and Dispose find its cookie again.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose settings delegate equals the handler, using
        /// Delegate.Equals (same method, target and type). An unknown handler, or a provider with
        /// no list, leaves everything unchanged. A handler added twice needs two removes.
        /// </summary>
        public void remove_AutoConnectInsecureNetworksSettingsChangedCallback ( _IMBVpnControllerEventsV8_AutoConnectInsecureNetworksSettingsChangedCallbackEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                // count is read once, before the loop. The break right after RemoveAt means no
                // shifted index is ever read.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnControllerEventsV8_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV8_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers added for the other event have a null field here, so they are
                    // skipped even if the same delegate object was subscribed there.
                    if (eventSinkHelper.m_AutoConnectInsecureNetworksSettingsChangedCallbackDelegate != null && eventSinkHelper.m_AutoConnectInsecureNetworksSettingsChangedCallbackDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // count is the list size before removal, so 1 means the list is now empty.
                        // Example: add A, add B, remove A (count 2, so the point is kept), then
                        // remove B (count 1, so the point is released and both fields are nulled).
                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the settings subscription above, except that the handler goes into the
        /// notification delegate field.
        /// </summary>
        public void add_AutoConnectNotificationCallback ( _IMBVpnControllerEventsV8_AutoConnectNotificationCallbackEventHandler eventHandler ) {
            lock (this) {
                _IMBVpnControllerEventsV8_SinkHelper eventSinkHelper;
                System.Int32 cookie;

                if (m_ConnectionPoint == null)
                    Init();
                eventSinkHelper = new _IMBVpnControllerEventsV8_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AutoConnectNotificationCallbackDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Mirrors the settings removal, matching only on the notification field. Releasing the
        /// connection point depends on the total list size, not on how many notification handlers
        /// remain.
        /// </summary>
        public void remove_AutoConnectNotificationCallback ( _IMBVpnControllerEventsV8_AutoConnectNotificationCallbackEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnControllerEventsV8_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV8_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_AutoConnectNotificationCallbackDelegate != null && eventSinkHelper.m_AutoConnectNotificationCallbackDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Explicit interface events: += and -= through _IMBVpnControllerEventsV8_Event land in the
        /// add_ and remove_ methods above.
        /// </summary>
        event _IMBVpnControllerEventsV8_AutoConnectInsecureNetworksSettingsChangedCallbackEventHandler _IMBVpnControllerEventsV8_Event.AutoConnectInsecureNetworksSettingsChangedCallback {
            add { add_AutoConnectInsecureNetworksSettingsChangedCallback(value); }
            remove { remove_AutoConnectInsecureNetworksSettingsChangedCallback(value); }
        }

        event _IMBVpnControllerEventsV8_AutoConnectNotificationCallbackEventHandler _IMBVpnControllerEventsV8_Event.AutoConnectNotificationCallback {
            add { add_AutoConnectNotificationCallback(value); }
            remove { remove_AutoConnectNotificationCallback(value); }
        }

        /// <summary>
        /// Unadvises every listed cookie, releases the connection point and always clears both
        /// fields. Any exception from the COM calls ends the try block and is swallowed, so the
        /// reset below still runs.
        /// </summary>
        private void Dispose ( bool disposing ) {
            lock (this) {
                try {
                    // A null connection point means nothing is advised, and only the fields are
                    // cleared.
                    if (m_ConnectionPoint != null) {
                        foreach (_IMBVpnControllerEventsV8_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                } catch (Exception) {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException here if the object is not a connection-point
        /// container, before any COM call is made.
        /// </summary>
        public _IMBVpnControllerEventsV8_EventProvider ( System.Object container ) {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container);
        }

        /// <summary>
        /// Tears down every sink through Dispose(true). A later add would still work, because it
        /// sees a null connection point and calls Init again.
        /// </summary>
        public void Dispose ( ) {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion


    #region _IMBVpnControllerEventsV9_SinkHelper
    /// Event sink helper class
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMBVpnControllerEventsV9_SinkHelper : _IMBVpnControllerEventsV9
    {
        /// <summary>
        /// Handler forwarded by ReconnectScheduledCallback. The provider sets it right after
        /// Advise, so it is null until then.
        /// </summary>
        public _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler m_ReconnectScheduledCallbackDelegate;

        /// <summary>
        /// Cookie from Advise for this sink, which remove and Dispose pass to Unadvise. It stays 0
        /// until the provider fills it in.
        /// </summary>
        public int m_dwCookie;

        #region _IMBVpnControllerEventsV9 Member

        /// <summary>
        /// Called by the COM source. It does nothing while no handler is stored; otherwise it
        /// passes tickCountScheduled through unchanged.
        /// </summary>
        public void ReconnectScheduledCallback ( System.UInt64 tickCountScheduled ) {
            if (m_ReconnectScheduledCallbackDelegate != null)
                m_ReconnectScheduledCallbackDelegate(tickCountScheduled);
        }
        #endregion

        /// <summary>
        /// Internal, so sinks are created only inside this assembly. A new sink starts with no
        /// cookie and no handler.
        /// </summary>
        internal _IMBVpnControllerEventsV9_SinkHelper() {
            m_dwCookie = 0;
            m_ReconnectScheduledCallbackDelegate = null;
        }
    }
    #endregion


    #region _IMBVpnControllerEventsV9_EventProvider

    /// Class to handle event subscribing and unsubscribing on behalf of the COM object.
    internal sealed partial class _IMBVpnControllerEventsV9_EventProvider : _IMBVpnControllerEventsV9_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the COM object, used as in the V8 provider; this provider never keeps
        /// the object alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers for reconnect handlers. Null whenever m_ConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init for the V9 event interface. It differs from the V8 one only in the GUID bytes, and
        /// it must run before Advise.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            pCP = null;
            System.Guid eventsGuid = new System.Guid(new Byte[] {
                                            46, 59, 237, 127, 129, 207, 113, 72, 156, 41, 243, 227, 183,
                                            226, 253, 176});
                ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each reconnect handler gets its own sink and cookie, advised before the delegate is
        /// stored.
        /// </summary>
        public void add_ReconnectScheduledCallback ( _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler eventHandler ) {
            lock (this) {
                _IMBVpnControllerEventsV9_SinkHelper eventSinkHelper;
                System.Int32 cookie;

                if (m_ConnectionPoint == null)
                    Init();
                eventSinkHelper = new _IMBVpnControllerEventsV9_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ReconnectScheduledCallbackDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// The V9 interface has a single event, so every listed helper belongs to it, and the first
        /// equal delegate decides which sink is unadvised.
        /// </summary>
        public void remove_ReconnectScheduledCallback ( _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                // Read before the loop, which is safe because the loop breaks right after
                // RemoveAt.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnControllerEventsV9_SinkHelper eventSinkHelper = (_IMBVpnControllerEventsV9_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_ReconnectScheduledCallbackDelegate != null && eventSinkHelper.m_ReconnectScheduledCallbackDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // Last sink gone: the point is released and both fields are nulled, so a
                        // new reconnect handler triggers a fresh Init.
                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Routes += and -= on the V9 event interface to the methods above.
        /// </summary>
        event _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler _IMBVpnControllerEventsV9_Event.ReconnectScheduledCallback {
            add { add_ReconnectScheduledCallback(value); }
            remove { remove_ReconnectScheduledCallback(value); }
        }

        /// <summary>
        /// Same teardown as the V8 provider: unadvise every cookie, release the point, swallow any
        /// COM exception, then clear both fields.
        /// </summary>
        private void Dispose ( bool disposing ) {
            lock (this) {
                try {
                    if (m_ConnectionPoint != null) {
                        foreach (_IMBVpnControllerEventsV9_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                } catch (Exception) {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }

        /// <summary>
        /// Only stores the container weakly. No COM call happens until the first reconnect handler
        /// is added.
        /// </summary>
        public _IMBVpnControllerEventsV9_EventProvider ( System.Object container ) {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container);
        }

        /// <summary>
        /// Unhooks all reconnect sinks through Dispose(true).
        /// </summary>
        public void Dispose ( ) {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion


    #region _IMBVpnUpdateControllerEvents_SinkHelper
    /// Event sink helper class
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMBVpnUpdateControllerEvents_SinkHelper : _IMBVpnUpdateControllerEvents
    {
        /// <summary>
        /// One delegate field per update event. Each provider add creates a new helper and assigns
        /// exactly one of these fields, so the helper forwards only that event.
        /// </summary>
        public _IMBVpnUpdateControllerEvents_ConfigurationChangedEventHandler m_ConfigurationChangedDelegate;

        public _IMBVpnUpdateControllerEvents_UpdateProgressEventHandler m_UpdateProgressDelegate;

        public _IMBVpnUpdateControllerEvents_ControllerStateEventHandler m_ControllerStateDelegate;

        public _IMBVpnUpdateControllerEvents_UpdateAvailableEventHandler m_UpdateAvailableDelegate;

        public _IMBVpnUpdateControllerEvents_UpdateDownloadedEventHandler m_UpdateDownloadedDelegate;

        public _IMBVpnUpdateControllerEvents_UpdateAppliedEventHandler m_UpdateAppliedDelegate;

        /// <summary>
        /// Cookie from Advise, which Unadvise needs to detach this particular sink.
        /// </summary>
        public int m_dwCookie;

        #region _IMBVpnUpdateControllerEvents Member

        /// <summary>
        /// Forwards option and value unchanged when this helper was made for configuration changes.
        /// Otherwise the null check drops the call.
        /// </summary>
        public void ConfigurationChanged ( _DrasaVikUpdateConfigOptions option, System.Object value ) {
            if (m_ConfigurationChangedDelegate != null)
                m_ConfigurationChangedDelegate(option, value);
        }

        /// <summary>
        /// stage, stageCount and errorCode are passed through as received; this helper checks no
        /// range.
        /// </summary>
        public void UpdateProgress ( _DrasaVikUpdatePackageType updPkgType, _DrasaVikUpdatePhase phase, System.Int32 stage, System.Int32 stageCount, System.Int32 errorCode ) {
            if (m_UpdateProgressDelegate != null)
                m_UpdateProgressDelegate(updPkgType, phase, stage, stageCount, errorCode);
        }

        /// <summary>
        /// Forwards the controller state only from helpers created by add_ControllerState.
        /// </summary>
        public void ControllerState ( _DrasaVikUpdateControllerState state ) {
            if (m_ControllerStateDelegate != null)
                m_ControllerStateDelegate(state);
        }

        /// <summary>
        /// Forwards the package type, flag and version string unchanged; a null version string is
        /// passed along as it is.
        /// </summary>
        public void UpdateAvailable ( _DrasaVikUpdatePackageType updPkgType, bool pUpdateAvailable, string pNewVersion ) {
            if (m_UpdateAvailableDelegate != null)
                m_UpdateAvailableDelegate(updPkgType, pUpdateAvailable, pNewVersion);
        }

        /// <summary>
        /// pFilePath and downloadSuccessful are forwarded without inspection; the handler decides
        /// what a failed download means.
        /// </summary>
        public void UpdateDownloaded ( string pFilePath, _DrasaVikUpdatePackageType updPkgType, string pNewVersion, bool downloadSuccessful ) {
            if (m_UpdateDownloadedDelegate != null)
                m_UpdateDownloadedDelegate(pFilePath, updPkgType, pNewVersion, downloadSuccessful);
        }

        /// <summary>
        /// Same pass-through as UpdateDownloaded, for applied packages.
        /// </summary>
        public void UpdateApplied ( string pFilePath, _DrasaVikUpdatePackageType updPkgType, string pNewVersion, bool successful ) {
            if (m_UpdateAppliedDelegate != null)
                m_UpdateAppliedDelegate(pFilePath, updPkgType, pNewVersion, successful);
        }
        #endregion

        /// <summary>
        /// Starts with every delegate null and cookie 0. Until the provider assigns a field, every
        /// callback is ignored.
        /// </summary>
        internal _IMBVpnUpdateControllerEvents_SinkHelper() {
            m_dwCookie = 0;
            m_ConfigurationChangedDelegate = null;
            m_UpdateProgressDelegate = null;
            m_ControllerStateDelegate = null;
            m_UpdateAvailableDelegate = null;
            m_UpdateDownloadedDelegate = null;
            m_UpdateAppliedDelegate = null;
        }
    }
    #endregion


    #region _IMBVpnUpdateControllerEvents_EventProvider

    /// Class to handle event subscribing and unsubscribing on behalf of the COM object.
    internal sealed partial class _IMBVpnUpdateControllerEvents_EventProvider : _IMBVpnUpdateControllerEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the update controller's container, read by Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sinks for all six update events together in one list. Null before the first add and
        /// after the list has emptied.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the update event interface. Null means the next add must call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the update event interface's connection point from the GUID bytes below and starts
        /// an empty sink list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            pCP = null;
            System.Guid eventsGuid = new System.Guid(new Byte[] {
                                            255, 253, 92, 167, 154, 124, 138, 72, 149, 240, 181, 141, 57,
                                            77, 206, 188});
                ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a configuration handler in the order: Init if needed, Advise, store the
        /// cookie and delegate, then list the helper.
        /// </summary>
        public void add_ConfigurationChanged ( _IMBVpnUpdateControllerEvents_ConfigurationChangedEventHandler eventHandler ) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();
                _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = new _IMBVpnUpdateControllerEvents_SinkHelper();
                System.Int32 dwCookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_ConfigurationChangedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first helper whose configuration delegate equals the handler, unadvising it
        /// by cookie. It does nothing once the list is null.
        /// </summary>
        public void remove_ConfigurationChanged ( _IMBVpnUpdateControllerEvents_ConfigurationChangedEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                // Size before removal; used after RemoveAt to tell whether this was the last sink
                // of any event type.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = (_IMBVpnUpdateControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_ConfigurationChangedDelegate != null && eventSinkHelper.m_ConfigurationChangedDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // All six event types share one connection point. It is released only when
                        // the last sink of any type goes, not when the last configuration handler
                        // goes.
                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Progress subscription, with its own sink and cookie, even when other events already hold
        /// sinks on the same point.
        /// </summary>
        public void add_UpdateProgress ( _IMBVpnUpdateControllerEvents_UpdateProgressEventHandler eventHandler ) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();
                _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = new _IMBVpnUpdateControllerEvents_SinkHelper();
                System.Int32 dwCookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_UpdateProgressDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Helpers made for other events have a null progress field and are skipped.
        /// </summary>
        public void remove_UpdateProgress ( _IMBVpnUpdateControllerEvents_UpdateProgressEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = (_IMBVpnUpdateControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_UpdateProgressDelegate != null && eventSinkHelper.m_UpdateProgressDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Controller-state subscription. If the point was released earlier, Init looks it up again
        /// first.
        /// </summary>
        public void add_ControllerState ( _IMBVpnUpdateControllerEvents_ControllerStateEventHandler eventHandler ) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();
                _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = new _IMBVpnUpdateControllerEvents_SinkHelper();
                System.Int32 dwCookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_ControllerStateDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Same single-match removal, keyed on the controller-state field.
        /// </summary>
        public void remove_ControllerState ( _IMBVpnUpdateControllerEvents_ControllerStateEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = (_IMBVpnUpdateControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_ControllerStateDelegate != null && eventSinkHelper.m_ControllerStateDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Availability subscription. Advise runs before the delegate is stored, so an immediate
        /// callback is dropped by the null check.
        /// </summary>
        public void add_UpdateAvailable ( _IMBVpnUpdateControllerEvents_UpdateAvailableEventHandler eventHandler ) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();
                _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = new _IMBVpnUpdateControllerEvents_SinkHelper();
                System.Int32 dwCookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_UpdateAvailableDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matches on the availability field. A handler never added leaves the list and the
        /// connection unchanged.
        /// </summary>
        public void remove_UpdateAvailable ( _IMBVpnUpdateControllerEvents_UpdateAvailableEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = (_IMBVpnUpdateControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_UpdateAvailableDelegate != null && eventSinkHelper.m_UpdateAvailableDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Download subscription; the helper is listed so that remove and Dispose can find its
        /// cookie.
        /// </summary>
        public void add_UpdateDownloaded ( _IMBVpnUpdateControllerEvents_UpdateDownloadedEventHandler eventHandler ) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();
                _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = new _IMBVpnUpdateControllerEvents_SinkHelper();
                System.Int32 dwCookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_UpdateDownloadedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matches on the download field and unadvises only the first equal handler.
        /// </summary>
        public void remove_UpdateDownloaded ( _IMBVpnUpdateControllerEvents_UpdateDownloadedEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = (_IMBVpnUpdateControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_UpdateDownloadedDelegate != null && eventSinkHelper.m_UpdateDownloadedDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Applied-package subscription, built the same way as the other five.
        /// </summary>
        public void add_UpdateApplied ( _IMBVpnUpdateControllerEvents_UpdateAppliedEventHandler eventHandler ) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();
                _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = new _IMBVpnUpdateControllerEvents_SinkHelper();
                System.Int32 dwCookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_UpdateAppliedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Matches on the applied field. Removing the last sink of any type releases the point for
        /// all events.
        /// </summary>
        public void remove_UpdateApplied ( _IMBVpnUpdateControllerEvents_UpdateAppliedEventHandler eventHandler ) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index) {
                    _IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper = (_IMBVpnUpdateControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_UpdateAppliedDelegate != null && eventSinkHelper.m_UpdateAppliedDelegate.Equals(eventHandler)) {
                        /* found it */
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        if (count == 1) {
                            /* No more sinks */
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// These six explicit events route += and -= on _IMBVpnUpdateControllerEvents_Event to the
        /// add_ and remove_ methods above.
        /// </summary>
        event _IMBVpnUpdateControllerEvents_ConfigurationChangedEventHandler _IMBVpnUpdateControllerEvents_Event.ConfigurationChanged {
            add { add_ConfigurationChanged(value); }
            remove { remove_ConfigurationChanged(value); }
        }

        event _IMBVpnUpdateControllerEvents_UpdateProgressEventHandler _IMBVpnUpdateControllerEvents_Event.UpdateProgress {
            add { add_UpdateProgress(value); }
            remove { remove_UpdateProgress(value); }
        }

        event _IMBVpnUpdateControllerEvents_ControllerStateEventHandler _IMBVpnUpdateControllerEvents_Event.ControllerState {
            add { add_ControllerState(value); }
            remove { remove_ControllerState(value); }
        }

        event _IMBVpnUpdateControllerEvents_UpdateAvailableEventHandler _IMBVpnUpdateControllerEvents_Event.UpdateAvailable {
            add { add_UpdateAvailable(value); }
            remove { remove_UpdateAvailable(value); }
        }

        event _IMBVpnUpdateControllerEvents_UpdateDownloadedEventHandler _IMBVpnUpdateControllerEvents_Event.UpdateDownloaded {
            add { add_UpdateDownloaded(value); }
            remove { remove_UpdateDownloaded(value); }
        }

        event _IMBVpnUpdateControllerEvents_UpdateAppliedEventHandler _IMBVpnUpdateControllerEvents_Event.UpdateApplied {
            add { add_UpdateApplied(value); }
            remove { remove_UpdateApplied(value); }
        }

        /// <summary>
        /// Unadvises every update sink, whatever its event type, then releases the point.
        /// Exceptions are swallowed and the fields are cleared regardless.
        /// </summary>
        private void Dispose ( bool disposing ) {
            lock (this) {
                try {
                    if (m_ConnectionPoint != null) {
                        foreach (_IMBVpnUpdateControllerEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                } catch (Exception) {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }

        /// <summary>
        /// Casts the object to IConnectionPointContainer at construction, so an object without
        /// connection points fails here with InvalidCastException.
        /// </summary>
        public _IMBVpnUpdateControllerEvents_EventProvider ( System.Object container ) {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container);
        }

        /// <summary>
        /// Detaches all update sinks through Dispose(true); later adds start over through Init.
        /// </summary>
        public void Dispose ( ) {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion


    #region _IMBVpnServiceControllerEvents_SinkHelper
    /// Event sink helper class
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMBVpnServiceControllerEvents_SinkHelper : _IMBVpnServiceControllerEvents
    {
        /// <summary>
        /// One field per service event, each forwarded by the interface method of the same name.
        /// Whoever creates the helper assigns them.
        /// </summary>
        public _IMBVpnServiceControllerEvents_ServiceStoppingEventHandler m_ServiceStoppingDelegate;

        public _IMBVpnServiceControllerEvents_LogLevelChangedEventHandler m_LogLevelChangedDelegate;

        public _IMBVpnServiceControllerEvents_LogFileChangedEventHandler m_LogFileChangedDelegate;

        public _IMBVpnServiceControllerEvents_ShutdownUIEventHandler m_ShutdownUIDelegate;

        /// <summary>
        /// Advise cookie for this sink, which Unadvise needs to detach it.
        /// </summary>
        public int m_dwCookie;

        #region _IMBVpnServiceControllerEvents Member

        /// <summary>
        /// Parameterless event: invokes the stored handler if one is set, otherwise ignores the
        /// call.
        /// </summary>
        public void ServiceStopping ( ) {
            if (m_ServiceStoppingDelegate != null)
                m_ServiceStoppingDelegate();
        }

        /// <summary>
        /// Passes logLevel through unchanged.
        /// </summary>
        public void LogLevelChanged ( _DrasaVikSCLogLevel logLevel ) {
            if (m_LogLevelChangedDelegate != null)
                m_LogLevelChangedDelegate(logLevel);
        }

        /// <summary>
        /// Passes the logFile string as received, including null.
        /// </summary>
        public void LogFileChanged ( string logFile ) {
            if (m_LogFileChangedDelegate != null)
                m_LogFileChangedDelegate(logFile);
        }

        /// <summary>
        /// Parameterless like ServiceStopping; without a stored handler the call has no effect.
        /// </summary>
        public void ShutdownUI ( ) {
            if (m_ShutdownUIDelegate != null)
                m_ShutdownUIDelegate();
        }
        #endregion

        /// <summary>
        /// Starts with cookie 0 and all four delegates null, so the sink forwards nothing until a
        /// field is assigned.
        /// </summary>
        internal _IMBVpnServiceControllerEvents_SinkHelper() {
            m_dwCookie = 0;
            m_ServiceStoppingDelegate = null;
            m_LogLevelChangedDelegate = null;
            m_LogFileChangedDelegate = null;
            m_ShutdownUIDelegate = null;
        }
    }
    #endregion
}
