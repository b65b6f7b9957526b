namespace MelroDor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// There is one instance per subscribed handler. ClassInterface None exposes only the events
    /// interface to COM, and FHidden keeps the class out of type-library browsing.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IMelroDorFormEvents_SinkHelper : IMelroDorFormEvents
    {
        public IMelroDorFormEvents_OnActivateEventHandler m_OnActivateDelegate;
        public IMelroDorFormEvents_OnClickEventHandler m_OnClickDelegate;
        public IMelroDorFormEvents_OnCreateEventHandler m_OnCreateDelegate;
        public IMelroDorFormEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        public IMelroDorFormEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        public IMelroDorFormEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public IMelroDorFormEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public IMelroDorFormEvents_OnPaintEventHandler m_OnPaintDelegate;
        /// <summary>
        /// This stays zero until Advise hands back a cookie.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The COM source calls this, and it forwards only if this sink was set up for OnActivate.
        /// </summary>
        public void OnActivate()
        {
            // The public field can change at any time, so it is read once into a local. The null
            // check and the call then see the same delegate.
            IMelroDorFormEvents_OnActivateEventHandler Handler = m_OnActivateDelegate;
            if (Handler != null)
            {
                Handler();
            }
        }

        public void OnClick()
        {
            IMelroDorFormEvents_OnClickEventHandler Handler = m_OnClickDelegate;
            if (Handler != null)
            {
                Handler();
            }
        }

        public void OnCreate()
        {
            IMelroDorFormEvents_OnCreateEventHandler Handler = m_OnCreateDelegate;
            if (Handler != null)
            {
                Handler();
            }
        }

        public void OnDblClick()
        {
            IMelroDorFormEvents_OnDblClickEventHandler Handler = m_OnDblClickDelegate;
            if (Handler != null)
            {
                Handler();
            }
        }

        public void OnDestroy()
        {
            IMelroDorFormEvents_OnDestroyEventHandler Handler = m_OnDestroyDelegate;
            if (Handler != null)
            {
                Handler();
            }
        }

        public void OnDeactivate()
        {
            IMelroDorFormEvents_OnDeactivateEventHandler Handler = m_OnDeactivateDelegate;
            if (Handler != null)
            {
                Handler();
            }
        }

        public void OnKeyPress(ref short Key)
        {
            IMelroDorFormEvents_OnKeyPressEventHandler Handler = m_OnKeyPressDelegate;
            if (Handler != null)
            {
                // The handler may change Key, and the [In, Out] ref passes the new value back to
                // the COM caller.
                Handler(ref Key);
            }
        }

        public void OnPaint()
        {
            IMelroDorFormEvents_OnPaintEventHandler Handler = m_OnPaintDelegate;
            if (Handler != null)
            {
                Handler();
            }
        }

        /// <summary>
        /// The constructor is internal, so only this assembly creates sinks. Every delegate starts
        /// null, so events go nowhere until the provider sets one field.
        /// </summary>
        internal IMelroDorFormEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnActivateDelegate = null;
            m_OnClickDelegate = null;
            m_OnCreateDelegate = null;
            m_OnDblClickDelegate = null;
            m_OnDestroyDelegate = null;
            m_OnDeactivateDelegate = null;
            m_OnKeyPressDelegate = null;
            m_OnPaintDelegate = null;
        }
    }
    /// <summary>
    /// The delegates are ComVisible(false). They serve only .NET subscribers and are never exposed
    /// to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMelroDorFormEvents_OnActivateEventHandler();

    [ComVisible(false)]
    public delegate void IMelroDorFormEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void IMelroDorFormEvents_OnCreateEventHandler();

    [ComVisible(false)]
    public delegate void IMelroDorFormEvents_OnDblClickEventHandler();

    [ComVisible(false)]
    public delegate void IMelroDorFormEvents_OnDeactivateEventHandler();

    [ComVisible(false)]
    public delegate void IMelroDorFormEvents_OnDestroyEventHandler();

    [ComVisible(false)]
    public delegate void IMelroDorFormEvents_OnKeyPressEventHandler([In, Out] ref short Key);

    [ComVisible(false)]
    public delegate void IMelroDorFormEvents_OnPaintEventHandler();

    internal sealed partial class IMelroDorFormEvents_EventProvider : IMelroDorFormEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// This is called under the lock only when no connection point is held. It always replaces
        /// the list with a new empty one.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pNativeCP = null;
            // This must equal the Guid of IMelroDorFormEvents, because the container
            // finds the outgoing interface by this id.
            Guid eventGuid = new Guid("97D85127-634E-4F3D-9E9E-D07E01BAE832");
            // A failing HRESULT here surfaces as an exception before m_ConnectionPoint is
            // assigned. The field stays null, so the next add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventGuid, out pNativeCP);
            this.m_ConnectionPoint = pNativeCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// This subscribes one handler and creates the connection point on first use.
        /// </summary>
        public void add_OnActivate(IMelroDorFormEvents_OnActivateEventHandler handler)
        {
            // Locking this instance serializes adds and removes, so the lazy Init, the list and
            // the connection point always change together.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                // Every handler gets its own sink and its own Advise call. The source calls every
                // advised sink for each event, and each sink forwards only the one delegate field
                // that was set, so two OnActivate handlers mean two sinks.
                IMelroDorFormEvents_SinkHelper EventSink = new IMelroDorFormEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the delegate is stored. An event raised in between reaches a
                // sink whose delegate is still null, and the sink's null check drops it. If Advise
                // throws, the sink never enters the list and nothing is left to unadvise.
                m_ConnectionPoint.Advise(EventSink, out cookie);
                // The cookie is the only key Unadvise accepts. Without it this sink could not be
                // detached later.
                EventSink.m_dwCookie = cookie;
                EventSink.m_OnActivateDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_OnActivate(IMelroDorFormEvents_OnActivateEventHandler handler)
        {
            lock (this)
            {
                // This is null when no handler was ever added or the last one was removed, and a
                // remove then does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < helperCount; index++)
                    {
                        IMelroDorFormEvents_SinkHelper sinkHelper = (IMelroDorFormEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Only the first sink whose delegate equals the handler is removed, so a
                        // handler added twice must be removed twice. A handler that was never
                        // added leaves everything unchanged.
                        if ((sinkHelper.m_OnActivateDelegate != null) && (sinkHelper.m_OnActivateDelegate.Equals(handler) == true))
                        {
                            // The loop breaks right after RemoveAt, so the shifted indices and the
                            // stale helperCount are never used again.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // helperCount was taken before RemoveAt, so 1 means the list is now
                            // empty. The connection point is released and both fields are reset,
                            // so the next add runs Init again and gets a new connection point and
                            // list.
                            if (helperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This and the following add/remove pairs repeat the OnActivate pair. Each one sets and
        /// matches only its own delegate field.
        /// </summary>
        public void add_OnClick(IMelroDorFormEvents_OnClickEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                IMelroDorFormEvents_SinkHelper EventSink = new IMelroDorFormEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EventSink, out cookie);
                EventSink.m_dwCookie = cookie;
                EventSink.m_OnClickDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_OnClick(IMelroDorFormEvents_OnClickEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < helperCount; index++)
                    {
                        IMelroDorFormEvents_SinkHelper sinkHelper = (IMelroDorFormEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnClickDelegate != null) && (sinkHelper.m_OnClickDelegate.Equals(handler) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_OnCreate(IMelroDorFormEvents_OnCreateEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                IMelroDorFormEvents_SinkHelper EventSink = new IMelroDorFormEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EventSink, out cookie);
                EventSink.m_dwCookie = cookie;
                EventSink.m_OnCreateDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_OnCreate(IMelroDorFormEvents_OnCreateEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < helperCount; index++)
                    {
                        IMelroDorFormEvents_SinkHelper sinkHelper = (IMelroDorFormEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnCreateDelegate != null) && (sinkHelper.m_OnCreateDelegate.Equals(handler) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_OnDblClick(IMelroDorFormEvents_OnDblClickEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                IMelroDorFormEvents_SinkHelper EventSink = new IMelroDorFormEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EventSink, out cookie);
                EventSink.m_dwCookie = cookie;
                EventSink.m_OnDblClickDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_OnDblClick(IMelroDorFormEvents_OnDblClickEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < helperCount; index++)
                    {
                        IMelroDorFormEvents_SinkHelper sinkHelper = (IMelroDorFormEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnDblClickDelegate != null) && (sinkHelper.m_OnDblClickDelegate.Equals(handler) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_OnDestroy(IMelroDorFormEvents_OnDestroyEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                IMelroDorFormEvents_SinkHelper EventSink = new IMelroDorFormEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EventSink, out cookie);
                EventSink.m_dwCookie = cookie;
                EventSink.m_OnDestroyDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_OnDestroy(IMelroDorFormEvents_OnDestroyEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < helperCount; index++)
                    {
                        IMelroDorFormEvents_SinkHelper sinkHelper = (IMelroDorFormEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnDestroyDelegate != null) && (sinkHelper.m_OnDestroyDelegate.Equals(handler) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_OnDeactivate(IMelroDorFormEvents_OnDeactivateEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                IMelroDorFormEvents_SinkHelper EventSink = new IMelroDorFormEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EventSink, out cookie);
                EventSink.m_dwCookie = cookie;
                EventSink.m_OnDeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_OnDeactivate(IMelroDorFormEvents_OnDeactivateEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < helperCount; index++)
                    {
                        IMelroDorFormEvents_SinkHelper sinkHelper = (IMelroDorFormEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnDeactivateDelegate != null) && (sinkHelper.m_OnDeactivateDelegate.Equals(handler) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_OnKeyPress(IMelroDorFormEvents_OnKeyPressEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                IMelroDorFormEvents_SinkHelper EventSink = new IMelroDorFormEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EventSink, out cookie);
                EventSink.m_dwCookie = cookie;
                EventSink.m_OnKeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_OnKeyPress(IMelroDorFormEvents_OnKeyPressEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < helperCount; index++)
                    {
                        IMelroDorFormEvents_SinkHelper sinkHelper = (IMelroDorFormEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnKeyPressDelegate != null) && (sinkHelper.m_OnKeyPressDelegate.Equals(handler) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_OnPaint(IMelroDorFormEvents_OnPaintEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                IMelroDorFormEvents_SinkHelper EventSink = new IMelroDorFormEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EventSink, out cookie);
                EventSink.m_dwCookie = cookie;
                EventSink.m_OnPaintDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_OnPaint(IMelroDorFormEvents_OnPaintEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < helperCount; index++)
                    {
                        IMelroDorFormEvents_SinkHelper sinkHelper = (IMelroDorFormEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnPaintDelegate != null) && (sinkHelper.m_OnPaintDelegate.Equals(handler) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// The connection point itself is looked up only on the first add.
        /// </summary>
        public IMelroDorFormEvents_EventProvider(object aConnectionPointContainer)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)aConnectionPointContainer;
        }

        /// <summary>
        /// Finalize runs here, and SuppressFinalize then keeps the garbage collector from calling
        /// it a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    // IMelroDorForm is built from MelroDor.cs, the fuller copy, which MelroDorFormClass implements
#if false
    /// <summary>
    /// With ComImport the member order below fixes the vtable slots of this dual interface, so
    /// members must not be reordered, inserted or removed. Late-bound callers go by the DispIds
    /// instead.
    /// </summary>
    [ComImport, Guid("66239982-9F85-4B95-8F49-C6625B4C1DAC"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IMelroDorForm
    {
        /// <summary>
        /// get, let and set share DispId -512, the standard font property id. let passes the font
        /// by value and set passes it by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-512), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-512), SpecialName]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-512), SpecialName]
        void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd9)]
        void Logout();
        [DispId(0xda), MethodImpl(MethodImplOptions.InternalCall)]
        void SetIPPort([In, MarshalAs(UnmanagedType.BStr)] string sValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdb)]
        bool AutoLogin([In, MarshalAs(UnmanagedType.BStr)] string sUser, [In, MarshalAs(UnmanagedType.BStr)] string sPW);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(220)]
        void SetUnVisible([In] bool bValue);
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall)]
        bool InputRepDataAtNewExcel([In, MarshalAs(UnmanagedType.BStr)] string sRepName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xde)]
        int OpenRepWithDataAtNewExcel([In, MarshalAs(UnmanagedType.BStr)] string sRepName, [In, MarshalAs(UnmanagedType.BStr)] string sCondition, [In] int iViewOrEdit);
        [DispId(0xdf), MethodImpl(MethodImplOptions.InternalCall)]
        void SetBtnExitUnVisible([In] bool bValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe0)]
        void SetLoginFormCenter();
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetOEMInfo();
        [DispId(0xe2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LogoutMsg();
        [DispId(0xe3), MethodImpl(MethodImplOptions.InternalCall)]
        void SetbtnChangePasswordUnVisible([In] bool bValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe4)]
        void SetPasswordActive();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe5)]
        void SetUseLocal([In] bool bLocal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(230)]
        void HideAgent();
        [DispId(0xe7), MethodImpl(MethodImplOptions.InternalCall)]
        bool bCanUseLocal();
        [DispId(0xe8), MethodImpl(MethodImplOptions.InternalCall)]
        void SetDB([In, MarshalAs(UnmanagedType.BStr)] string sDB);
        [DispId(0xe9), MethodImpl(MethodImplOptions.InternalCall)]
        bool InputRepDataAtNewExcelCOM([In, MarshalAs(UnmanagedType.BStr)] string sRepName, [In, MarshalAs(UnmanagedType.BStr)] string sInputFieldData);
    }

#endif
    /// <summary>
    /// This is a dispatch-only event interface. The source calls these members by DispId, so the
    /// ids 0xc9 to 0xd0 must match the ids the component raises.
    /// </summary>
    [ComImport, Guid("97D85127-634E-4F3D-9E9E-D07E01BAE832"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000)]
    public interface IMelroDorFormEvents
    {
        [DispId(0xc9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnActivate();
        [DispId(0xca), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnClick();
        [DispId(0xcb), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnCreate();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xcc)]
        void OnDblClick();
        [DispId(0xcd), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnDestroy();
        [DispId(0xce), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnDeactivate();
        [DispId(0xcf), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnKeyPress([In, Out] ref short Key);
        [DispId(0xd0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnPaint();
    }
}
