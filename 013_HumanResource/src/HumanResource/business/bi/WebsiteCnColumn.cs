/*
 * Chinese display labels for the seventeen fields of a recruiting-website record, one constant
 * each, collected in Columns.
 */
namespace humanresource.business.bi {
	public struct WebsiteCnColumn {
		public const string WEBSITEID = "招聘网编号";
		public const string WEBSITENAME = "招聘网名称";
		public const string LOGINPAGE = "登陆页";
		public const string RESUMEPAGE = "简历页";
		public const string PROXYNAME = "代理代码";
		public const string GETUSERSTATUSPAGE = "用户状态页";
		public const string PUBLISHJOBPAGE = "发布工作页";
		public const string PUBLISHJOBSUCCESSPAGE = "发布成功页";
		public const string CHECKREGISTERPAGE = "检测注册页";
		public const string REGISTERPAGE = "注册页";
		public const string GETNEWRESUMECOUNTPAGE = "未读数量页";
		public const string GETNEWRESUMELISTPAGE = "新简历列表页";
		public const string GETALLRESUMELISTPAGE = "所有简历页";
		public const string WELCOMEFORM = "欢迎页";
		public const string INTERVALSECONDPAGE = "查收简历间隔页";
		public const string PICTUREFOLDER = "照片路径";
		public const string DESCRIPTION = "备注";

		/// <summary>
		/// This order mirrors WebsiteEnColumn.Columns entry by entry, so a label and its column
		/// name share an index; for example, index 4 is PROXYNAME in both.
		/// </summary>
		public static readonly string[] Columns = new string[]{WEBSITEID,WEBSITENAME,LOGINPAGE,RESUMEPAGE,PROXYNAME,GETUSERSTATUSPAGE,PUBLISHJOBPAGE,PUBLISHJOBSUCCESSPAGE,CHECKREGISTERPAGE,REGISTERPAGE,GETNEWRESUMECOUNTPAGE,GETNEWRESUMELISTPAGE,GETALLRESUMELISTPAGE,WELCOMEFORM,INTERVALSECONDPAGE,PICTUREFOLDER,DESCRIPTION};
	} /*Columns*/
}
