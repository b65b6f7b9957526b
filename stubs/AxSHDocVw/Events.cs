// Stand-in for AxSHDocVw (the Windows Forms wrapper of the Internet Explorer WebBrowser ActiveX
// control), which exists only on Windows and no package registry serves. The event arguments
// and handlers of the two events the program handles.
namespace AxSHDocVw
{
	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);

	public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);

	/// <summary>Raised before each navigation; setting cancel stops it.</summary>
	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		public object pDisp;
		public object uRL;
		public object flags;
		public object targetFrameName;
		public object postData;
		public object headers;
		public bool cancel;

		public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object flags, object targetFrameName, object postData, object headers, bool cancel)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
			this.flags = flags;
			this.targetFrameName = targetFrameName;
			this.postData = postData;
			this.headers = headers;
			this.cancel = cancel;
		}
	}

	/// <summary>Raised before a link opens a new window; a browser's Application put in ppDisp
	/// receives the page instead, and setting cancel drops it.</summary>
	public class DWebBrowserEvents2_NewWindow2Event
	{
		public object ppDisp;
		public bool cancel;

		public DWebBrowserEvents2_NewWindow2Event(object ppDisp, bool cancel)
		{
			this.ppDisp = ppDisp;
			this.cancel = cancel;
		}
	}
}
