/*
 * Holds the help file name and two registration-state label strings as constants.
 */
namespace HumanResource.Util
{
	#region 帮助名称定义常量
	public struct HelpName
	{
		public const string HelpFileName="示例人力资源管理系统帮助.CHM"; 
		// 联机注册=注册版本
		public const string ISRESTORY="[注册版本]";
		// 联机注册=未注册
		public const string UNRESTORY="[未注册]";
	}	
	#endregion
}
