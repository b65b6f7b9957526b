/*
 * Chinese display labels for the 25 staff transfer columns, pairing before and after values for
 * department, position, pay and its factors, status, type and work category.
 */
namespace humanresource.business.bi
{
	public struct TransferCnColumn
	{
		public const string TRANSFERID="调动编号";
		public const string EMPLOYEEID="员工编号";
		public const string TRANSFERDATE="调动日期";
		public const string OLDDEPTID="调动前部门编号";
		public const string OLDDEPTNAME="调动前部门名称";
		public const string OLDPOSITION="调动前职务";
		public const string NEWDEPTID="调动后部门编号";
		public const string NEWDEPTNAME="调动后部门名称";
		public const string NEWPOSITION="调动后职务";
		/// <summary>
		/// The DESCRIPTION constant carries the label for the transfer reason, so a description
		/// column is shown as the reason.
		/// </summary>
		public const string DESCRIPTION="调动原因";
		public const string TRANSFERTYPE="调动类型";
		public const string OLDPOSITIONPAY="调动前岗薪";
		public const string NEWPOSITIONPAY="调动后岗薪";
		public const string OLDBASESALARY="调动前基本工资";
		public const string OLDBASESALARYFACTOR="调动前效益系数";
		public const string OLDPOSITIONFACTOR="调动前岗薪系数";
		public const string NEWBASESALARY="调动后基本工资";
		public const string NEWBASESALARYFACTOR="调动后效益系数";
		public const string NEWPOSITIONFACTOR="调动后岗薪系数";
		public const string OLDEMPLOYEESTATUS="调动前状态";
		public const string OLDEMPLOYEETYPE="调动前类型";
		public const string OLDPOSITIONTYPE="调动前工种";
		public const string NEWEMPLOYEESTATUS="调动后状态";
		public const string NEWEMPLOYEETYPE="调动后类型";
		public const string NEWPOSITIONTYPE="调动后工种";
		/// <summary>
		/// Index i here labels the column at index i of TransferEnColumn.Columns, so adding or
		/// reordering an entry in one array without the other breaks that pairing.
		/// </summary>
		public static readonly string[] Columns=new string[]{"调动编号","员工编号","调动日期","调动前部门编号","调动前部门名称","调动前职务","调动后部门编号","调动后部门名称","调动后职务","调动原因","调动类型","调动前岗薪","调动后岗薪","调动前基本工资","调动前效益系数","调动前岗薪系数","调动后基本工资","调动后效益系数","调动后岗薪系数","调动前状态","调动前类型","调动前工种","调动后状态","调动后类型","调动后工种"};
	}
}
