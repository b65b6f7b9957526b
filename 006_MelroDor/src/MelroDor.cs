namespace MelroDor
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [GeneratedCodeAttribute("TlbImp", "23.0.0.0")]
    [TypeLibTypeAttribute(((short)(4160)))]
    [InterfaceTypeAttribute(((short)(0)))]
    [GuidAttribute("2417FE09-F052-49E3-8C5A-D3A6AAE13F63")]
    public interface IMelroDorForm
    {
        
        [DispIdAttribute(-512)]
        stdole.IFontDisp Font
        {
            [DispIdAttribute(-512)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasNameAttribute("stdole.IFontDisp")]
            get;
            [DispIdAttribute(-512)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasNameAttribute("stdole.IFontDisp")]
            set;
        }
        
        [DispIdAttribute(217)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Logout();
        
        [DispIdAttribute(218)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetIPPort([In()] [MarshalAs(UnmanagedType.BStr)] string sValue);
        
        [DispIdAttribute(219)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool AutoLogin([In()] [MarshalAs(UnmanagedType.BStr)] string sUser, [In()] [MarshalAs(UnmanagedType.BStr)] string sPW);
        
        [DispIdAttribute(220)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetUnVisible([In()] bool bValue);
        
        [DispIdAttribute(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool InputRepDataAtNewExcel([In()] [MarshalAs(UnmanagedType.BStr)] string sRepName);
        
        [DispIdAttribute(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int OpenRepWithDataAtNewExcel([In()] [MarshalAs(UnmanagedType.BStr)] string sRepName, [In()] [MarshalAs(UnmanagedType.BStr)] string sCondition, [In()] int iViewOrEdit);
        
        [DispIdAttribute(223)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBtnExitUnVisible([In()] bool bValue);
        
        [DispIdAttribute(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLoginFormCenter();
        
        [DispIdAttribute(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOEMInfo();
        
        [DispIdAttribute(226)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string LogoutMsg();
        
        [DispIdAttribute(227)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetbtnChangePasswordUnVisible([In()] bool bValue);
        
        [DispIdAttribute(228)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPasswordActive();
        
        [DispIdAttribute(229)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetUseLocal([In()] bool bLocal);
        
        [DispIdAttribute(230)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HideAgent();
        
        [DispIdAttribute(231)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool bCanUseLocal();
        
        [DispIdAttribute(232)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetDB([In()] [MarshalAs(UnmanagedType.BStr)] string sDB);
        
        [DispIdAttribute(233)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool InputRepDataAtNewExcelCOM([In()] [MarshalAs(UnmanagedType.BStr)] string sRepName, [In()] [MarshalAs(UnmanagedType.BStr)] string sInputFieldData);
    }
    
    [GeneratedCodeAttribute("TlbImp", "23.0.0.0")]
    [ComImportAttribute()]
    [GuidAttribute("2417FE09-F052-49E3-8C5A-D3A6AAE13F63")]
    [InterfaceTypeAttribute(((short)(2)))]
    [TypeLibTypeAttribute(((short)(256)))]
    public interface MelroDorForm : IMelroDorForm
    {
    }
    
    // the events interface is built from MelroDor.dll.cs, the fuller copy, with its sink and provider
#if false
    [GeneratedCodeAttribute("TlbImp", "23.0.0.0")]
    [TypeLibTypeAttribute(((short)(4176)))]
    [InterfaceTypeAttribute(((short)(1)))]
    [GuidAttribute("9B678EF1-C538-4A7A-B424-8A8CFEC0AEA7")]
    public interface IMelroDorFormEvents
    {
    }
#endif
    
    [GeneratedCodeAttribute("TlbImp", "23.0.0.0")]
    [ComEventInterfaceAttribute(typeof(IMelroDorFormEvents), typeof(MelroDorFormClass))]
    public interface IMelroDorFormEvents_Event
    {
    }
    
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    [GuidAttribute("22CBFF66-9105-44BB-90CC-B5E33293E792")]
    [ComSourceInterfacesAttribute(typeof(IMelroDorFormEvents))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class MelroDorFormClass : IMelroDorForm, MelroDorForm, IMelroDorFormEvents_Event
    {
        
        [DispIdAttribute(-512)]
        [SpecialName()]
        public virtual extern stdole.IFontDisp Font
        {
            [DispIdAttribute(-512)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasNameAttribute("stdole.IFontDisp")]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [SpecialName()]
            get;
            [DispIdAttribute(-512)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [SpecialName()]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasNameAttribute("stdole.IFontDisp")]
            set;
        }
        
        [DispIdAttribute(-512)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        public virtual extern void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        [DispIdAttribute(217)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Logout();
        
        [DispIdAttribute(218)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetIPPort([In()] [MarshalAs(UnmanagedType.BStr)] string sValue);
        
        [DispIdAttribute(219)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool AutoLogin([In()] [MarshalAs(UnmanagedType.BStr)] string sUser, [In()] [MarshalAs(UnmanagedType.BStr)] string sPW);
        
        [DispIdAttribute(220)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetUnVisible([In()] bool bValue);
        
        [DispIdAttribute(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool InputRepDataAtNewExcel([In()] [MarshalAs(UnmanagedType.BStr)] string sRepName);
        
        [DispIdAttribute(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int OpenRepWithDataAtNewExcel([In()] [MarshalAs(UnmanagedType.BStr)] string sRepName, [In()] [MarshalAs(UnmanagedType.BStr)] string sCondition, [In()] int iViewOrEdit);
        
        [DispIdAttribute(223)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetBtnExitUnVisible([In()] bool bValue);
        
        [DispIdAttribute(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetLoginFormCenter();
        
        [DispIdAttribute(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetOEMInfo();
        
        [DispIdAttribute(226)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string LogoutMsg();
        
        [DispIdAttribute(227)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetbtnChangePasswordUnVisible([In()] bool bValue);
        
        [DispIdAttribute(228)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPasswordActive();
        
        [DispIdAttribute(229)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetUseLocal([In()] bool bLocal);
        
        [DispIdAttribute(230)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HideAgent();
        
        [DispIdAttribute(231)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool bCanUseLocal();
        
        [DispIdAttribute(232)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDB([In()] [MarshalAs(UnmanagedType.BStr)] string sDB);
        
        [DispIdAttribute(233)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool InputRepDataAtNewExcelCOM([In()] [MarshalAs(UnmanagedType.BStr)] string sRepName, [In()] [MarshalAs(UnmanagedType.BStr)] string sInputFieldData);
    }
    
    [GuidAttribute("8FB41BE2-F8B9-4C6C-BA00-EB6B0BC17829")]
    public enum TxPrintScale
    {
        
        poNone = 0,
        
        poProportional = 1,
        
        poPrintToFit = 2,
    }
    
    [GuidAttribute("5BA6D7AD-820D-49CF-AB6A-B39B2A876BC6")]
    public enum TxActiveFormBorderStyle
    {
        
        afbNone = 0,
        
        afbSingle = 1,
        
        afbSunken = 2,
        
        afbRaised = 3,
    }
    
    [GuidAttribute("5393E948-CCD4-4926-AAF7-A68CED4827C3")]
    public enum TxMouseButton
    {
        
        mbLeft = 0,
        
        mbRight = 1,
        
        mbMiddle = 2,
    }
}
