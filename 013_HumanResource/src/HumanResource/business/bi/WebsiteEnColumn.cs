/*
 * Lower-case English names for the seventeen recruiting-website fields, one constant per field,
 * matching WebsiteCnColumn name for name.
 */
namespace humanresource.business.bi {
	public struct WebsiteEnColumn {
		public const string WEBSITEID = "websiteid";
		public const string WEBSITENAME = "websitename";
		public const string LOGINPAGE = "loginpage";
		public const string RESUMEPAGE = "resumepage";
		public const string PROXYNAME = "proxyname";
		public const string GETUSERSTATUSPAGE = "getuserstatuspage";
		public const string PUBLISHJOBPAGE = "publishjobpage";
		public const string PUBLISHJOBSUCCESSPAGE = "publishjobsuccesspage";
		public const string CHECKREGISTERPAGE = "checkregisterpage";
		public const string REGISTERPAGE = "registerpage";
		public const string GETNEWRESUMECOUNTPAGE = "getnewresumecountpage";
		public const string GETNEWRESUMELISTPAGE = "getnewresumelistpage";
		public const string GETALLRESUMELISTPAGE = "getallresumelistpage";
		public const string WELCOMEFORM = "welcomeform";
		public const string INTERVALSECONDPAGE = "intervalsecondpage";
		public const string PICTUREFOLDER = "picturefolder";
		public const string DESCRIPTION = "description";

		/// <summary>
		/// Keep this array parallel to WebsiteCnColumn.Columns. Adding a field to only one of them
		/// shifts every later index, so a name would pair with the wrong label; INTERVALSECONDPAGE,
		/// for instance, sits at index 14 in both.
		/// </summary>
		public static readonly string[] Columns = new string[]{WEBSITEID,WEBSITENAME,LOGINPAGE,RESUMEPAGE,PROXYNAME,GETUSERSTATUSPAGE,PUBLISHJOBPAGE,PUBLISHJOBSUCCESSPAGE,CHECKREGISTERPAGE,REGISTERPAGE,GETNEWRESUMECOUNTPAGE,GETNEWRESUMELISTPAGE,GETALLRESUMELISTPAGE,WELCOMEFORM,INTERVALSECONDPAGE,PICTUREFOLDER,DESCRIPTION};
	} /*Columns*/
}
