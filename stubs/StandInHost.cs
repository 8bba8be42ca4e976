// Stand-in for AxHost's COM activation under Mono: does the host's part that AxHost does on Windows
// (create the control, attach the wrapper's interface, connect its event sink) with a stand-in control.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorroNo.Stubs
{
    public static class StandInHost
    {
        private static readonly FieldInfo InstanceField = typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly Dictionary<AxHost, KeyValuePair<UCOMIConnectionPoint, int>> Connections = new Dictionary<AxHost, KeyValuePair<UCOMIConnectionPoint, int>>();

        /// <summary>
        /// Sets the wrapper's control to <paramref name="control"/> (what CoCreateInstance does), calls the
        /// wrapper's own AttachInterfaces, and advises a new event multicaster of the wrapper on the
        /// control's connection point for the multicaster's event interface (what ConnectionPointCookie does).
        /// </summary>
        public static void Attach(AxHost wrapper, StandInConnectionPointContainer control)
        {
            InstanceField.SetValue(wrapper, control);
            typeof(AxHost).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wrapper, null);
            Type wrapperType = wrapper.GetType();
            while (wrapperType.Namespace != "AxDorroNo") wrapperType = wrapperType.BaseType;
            Type multicasterType = wrapperType.Assembly.GetType(wrapperType.FullName + "EventMulticaster", true);
            object multicaster = Activator.CreateInstance(multicasterType, wrapper);
            Type eventInterface = Array.Find(multicasterType.GetInterfaces(), t => t.Namespace == "DorroNo");
            Guid iid = eventInterface.GUID;
            UCOMIConnectionPoint point;
            control.FindConnectionPoint(ref iid, out point);
            int cookie;
            point.Advise(multicaster, out cookie);
            lock (Connections) Connections[wrapper] = new KeyValuePair<UCOMIConnectionPoint, int>(point, cookie);
        }

        /// <summary>
        /// The reverse, before the wrapper is disposed: unadvises its sink and clears its control, since
        /// AxHost.Dispose would release the control as a COM object.
        /// </summary>
        public static void Detach(AxHost wrapper)
        {
            KeyValuePair<UCOMIConnectionPoint, int> connection;
            lock (Connections)
            {
                if (Connections.TryGetValue(wrapper, out connection))
                {
                    Connections.Remove(wrapper);
                    connection.Key.Unadvise(connection.Value);
                }
            }
            InstanceField.SetValue(wrapper, null);
        }
    }
}
