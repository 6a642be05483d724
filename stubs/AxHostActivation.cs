// Stand-in for AxHost's activation of the control, which Mono's AxHost does not do off Windows:
// what AxHost does once the control is created, with a component handed in.
namespace Stubs
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;
    using AxMERELite1;
    using MERELite1;

    public static class AxHostActivation
    {
        public static void Activate(AxMERELite control, object component)
        {
            // GetOcx() reads AxHost's private field instance.
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, component);
            typeof(AxMERELite).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null);
            // what AxHost.ConnectionPointCookie does in CreateSink
            Guid events = typeof(IMERELiteEvents).GUID;
            IConnectionPoint point;
            ((IConnectionPointContainer)component).FindConnectionPoint(ref events, out point);
            int cookie;
            point.Advise(new AxMERELiteEventMulticaster(control), out cookie);
        }
    }
}
