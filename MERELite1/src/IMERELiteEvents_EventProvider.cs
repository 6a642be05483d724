using System;

namespace MERELite1
{
    internal sealed partial class IMERELiteEvents_EventProvider
    {
        #region Implementation of IMERELiteEvents_Event

        event IMERELiteEvents_OnChangeEventHandler IMERELiteEvents_Event.OnChange
        {
            add
            {
                add_OnChange(value);
            }
            remove
            {
                remove_OnChange(value);
            }
        }

        #endregion

        #region Dispose and Finalize code

        /// <summary>
        /// Unadvises every sink and releases the connection point; failures are swallowed.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    System.Int32 count = m_aEventSinkHelpers.Count;
                    for (System.Int32 index = 0; index < count; index++)
                    {
                        IMERELiteEvents_SinkHelper sh = (IMERELiteEvents_SinkHelper)m_aEventSinkHelpers[index];
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                    }//End of for loop
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }//End of if (m_ConnectionPoint != null)
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }//End of Finalize() method

        #endregion
    }
}
