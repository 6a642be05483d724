/*
 * Relays IMERELiteEvents OnChange callbacks to the owning AxMERELite, which raises them as its own
 * event.
 */
namespace AxMERELite1
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using MERELite1;

    /// <summary>
    /// No COM class interface is generated, so COM callers reach this object only through
    /// IMERELiteEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMERELiteEventMulticaster : IMERELiteEvents
    {
        // local variables
        private AxMERELite parent;

        // constructor
        public AxMERELiteEventMulticaster(AxMERELite parent)
        {
            this.parent = parent;
        }

        // handler for OnChange
        public virtual void OnChange()
        {
            // The parent is passed as sender, so subscribers see the control rather than this
            // relay.
            parent.RaiseOnOnChange(parent, new EventArgs());
        }
    }
}
