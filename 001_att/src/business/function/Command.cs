namespace att.business.function
{
	/// <summary>
	/// 具体命令
	/// </summary>
    public class Command
    {
        /// <summary>
        /// 读取所有模板
        /// </summary>
        public const string READALLTEMPLATE = "READALLTEMPLATE";
    }
}
