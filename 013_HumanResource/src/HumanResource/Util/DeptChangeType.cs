/*
 * Holds three Chinese labels for insert, update and delete changes; Types lists them in that
 * order.
 */
namespace HumanResource.Util
{
	public class DeptChangeType
	{
		public DeptChangeType()
		{
		
		}

		public const string INSERT = "新增";
		public const string UPDATE = "修改";
		public const string DELETE = "删除";

		public static readonly string[] Types = 
		{
			INSERT,
			UPDATE,
			DELETE
		};
	}
}
