namespace MelroDor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The rest of the event provider: Dispose calls this to detach every sink that is still
    /// advised and to release the connection point.
    /// </summary>
    internal sealed partial class IMelroDorFormEvents_EventProvider
    {
        private new void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IMelroDorFormEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
