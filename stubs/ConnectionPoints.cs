// Stand-in for the vendor's native control set (no COM under Mono): the connection point container
// and connection points through which every stand-in control raises its events on the advised sinks.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DorroNo.Stubs
{
    /// <summary>A connection point for one event interface: holds the advised sinks by cookie.</summary>
    public class StandInConnectionPoint : UCOMIConnectionPoint
    {
        private readonly Type eventInterface;
        private readonly UCOMIConnectionPointContainer container;
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        private int nextCookie = 1;

        public StandInConnectionPoint(Type eventInterface, UCOMIConnectionPointContainer container)
        {
            this.eventInterface = eventInterface;
            this.container = container;
        }

        /// <summary>How many sinks are advised now.</summary>
        public int SinkCount { get { lock (sinks) return sinks.Count; } }

        public void GetConnectionInterface(out Guid pIID) { pIID = eventInterface.GUID; }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { ppCPC = container; }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            // As COM does, a sink that does not implement the event interface is refused.
            if (!eventInterface.IsInstanceOfType(pUnkSink)) throw new InvalidCastException("The sink does not implement " + eventInterface.Name + ".");
            lock (sinks)
            {
                pdwCookie = nextCookie++;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                // CONNECT_E_NOCONNECTION
                if (!sinks.Remove(dwCookie)) throw new COMException("No connection for this cookie.", unchecked((int)0x80040200));
            }
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }

        /// <summary>Calls the event on every advised sink, in the order they were advised.</summary>
        public void Raise<TEvents>(Action<TEvents> call)
        {
            List<object> current;
            lock (sinks) current = new List<object>(sinks.Values);
            foreach (object sink in current) call((TEvents)sink);
        }
    }

    /// <summary>
    /// The connection point container of a stand-in control: one connection point per event interface,
    /// found by the interface ID as the event providers and AxHost look them up.
    /// </summary>
    public class StandInConnectionPointContainer : UCOMIConnectionPointContainer
    {
        private readonly Dictionary<Guid, StandInConnectionPoint> points = new Dictionary<Guid, StandInConnectionPoint>();

        public StandInConnectionPointContainer(params Type[] eventInterfaces)
        {
            foreach (Type t in eventInterfaces) points.Add(t.GUID, new StandInConnectionPoint(t, this));
        }

        /// <summary>The connection point of an event interface.</summary>
        public StandInConnectionPoint PointOf(Type eventInterface)
        {
            return points[eventInterface.GUID];
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            StandInConnectionPoint point;
            // CONNECT_E_NOCONNECTION, as a control answers for an interface it does not source.
            if (!points.TryGetValue(riid, out point)) throw new COMException("No connection point for " + riid + ".", unchecked((int)0x80040200));
            ppCP = point;
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        /// <summary>Raises an event of <typeparamref name="TEvents"/> on its advised sinks.</summary>
        protected void Raise<TEvents>(Action<TEvents> call)
        {
            PointOf(typeof(TEvents)).Raise(call);
        }
    }
}
