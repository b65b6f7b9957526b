namespace hr.util
{
	/// <summary>
	/// MainFormTags 的摘要说明。
	/// </summary>
	public class MainFormTags
	{
        /// <summary>
        /// Tags are compared as strings, so their text must not change.
        /// </summary>
        public const string MAIN = "MAIN";							//系统主界面
		public const string EXIT = "EXIT";							//系统退出
		public const string REGISTER = "REGISTER";					//系统注册
		public const string HELP = "HELP";							//系统帮助
		public const string RELOGIN = "RELOGIN";					//重新登陆

		public MainFormTags()
		{
		}
	}
}
