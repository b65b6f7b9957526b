/*
 * Holds wage item category labels as string constants; WageType lists three of the four, leaving
 * out ACCOUNT.
 */
namespace HumanResource.Util
{
	/// <summary>
	/// WageTypeName 工资项类别常量
	/// </summary>
	public struct WageTypeName
	{
		public const string SHOULDUTTER="应发";
		public const string SHOULDDETAIN="应扣";
		public const string INHERIT="继承上个月";
		public const string ACCOUNT="计算";

		public static string[] WageType ={ WageTypeName.SHOULDUTTER,WageTypeName.SHOULDDETAIN,WageTypeName.INHERIT};
	}
}
