// Stand-in for a COM object of the native VPN service, which this machine lacks (there is no COM here).
// It is the object's connection point container, and does the runtime's part for events: Events<T>()
// creates the event provider that the _..._Event interface T names, passing itself, so every subscription
// runs through the library's own providers and sink helpers; Raise<TSource> calls the advised sinks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Draberia.Vpn.Stubs;

public class ComObjectStub : IConnectionPointContainer
{
    private readonly Dictionary<Guid, ConnectionPoint> connectionPoints = new();
    private readonly Dictionary<Type, object> eventProviders = new();

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        lock (connectionPoints)
        {
            if (!connectionPoints.TryGetValue(riid, out var point))
                connectionPoints[riid] = point = new ConnectionPoint(this, riid);
            ppCP = point;
        }
    }

    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

    public T Events<T>() where T : class
    {
        lock (eventProviders)
        {
            if (!eventProviders.TryGetValue(typeof(T), out var provider))
            {
                var providerType = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                eventProviders[typeof(T)] = provider = Activator.CreateInstance(providerType, this);
            }
            return (T)provider;
        }
    }

    public void Raise<TSource>(Action<TSource> call)
    {
        object[] sinks;
        lock (connectionPoints)
        {
            if (!connectionPoints.TryGetValue(typeof(TSource).GUID, out var point))
                return;
            sinks = point.Sinks();
        }
        foreach (TSource sink in sinks)
            call(sink);
    }

    private sealed class ConnectionPoint : IConnectionPoint
    {
        private readonly ComObjectStub container;
        private readonly Guid iid;
        private readonly SortedDictionary<int, object> sinks = new();
        private int lastCookie;

        public ConnectionPoint(ComObjectStub container, Guid iid)
        {
            this.container = container;
            this.iid = iid;
        }

        public object[] Sinks()
        {
            lock (sinks)
                return sinks.Values.ToArray();
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks[pdwCookie] = pUnkSink;
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
                sinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID) => pIID = iid;

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = container;

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}
