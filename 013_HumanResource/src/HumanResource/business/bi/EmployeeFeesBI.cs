namespace humanresource.business.bi
{
	using rennenex.business.bi;

	#region En,Cn,Column

	/// <summary>
	/// EmployeeFees业务处理逻辑接口的英文列名
	/// </summary>
	public struct EmployeeFeesEnColumn
	{
		/// <summary>
		/// employeefeesid
		/// </summary>
		public const string EMPLOYEEFEESID="employeefeesid";
		/// <summary>
		/// employeefeesmonth
		/// </summary>
		public const string EMPLOYEEFEESMONTH="employeefeesmonth";
		/// <summary>
		/// employeeid
		/// </summary>
		public const string EMPLOYEEID="employeeid";
		/// <summary>
		/// waterfees
		/// </summary>
		public const string WATERFEES="waterfees";
		/// <summary>
		/// elecfees
		/// </summary>
		public const string ELECFEES="elecfees";
		/// <summary>
		/// managefees
		/// </summary>
		public const string MANAGEFEES="managefees";
		/// <summary>
		/// description
		/// </summary>
		public const string DESCRIPTION="description";
		/// <summary>
		/// WATERFEESallowance
		/// </summary>
		public const string WATERFEESALLOWANCE="WATERFEESallowance";
		/// <summary>
		/// ELECPRICESallowance
		/// </summary>
		public const string ELECPRICESALLOWANCE="ELECPRICESallowance";
		/// <summary>
		/// deductwaterfee
		/// </summary>
		public const string DEDUCTWATERFEE="deductwaterfee";
		/// <summary>
		/// deductelecprice
		/// </summary>
		public const string DEDUCTELECPRICE="deductelecprice";
		/// <summary>
		/// compensate
		/// </summary>
		public const string COMPENSATE="compensate";

		/// <summary>
		/// employeefees 表全部列名
		/// </summary>
		public static readonly string[] Columns = new string[]{
															EMPLOYEEFEESID,
															EMPLOYEEFEESMONTH,
															EMPLOYEEID,
															WATERFEES,
															ELECFEES,
															MANAGEFEES,
															DESCRIPTION,
															WATERFEESALLOWANCE,
															ELECPRICESALLOWANCE,
															DEDUCTWATERFEE,
															DEDUCTELECPRICE,
															COMPENSATE
														}; 
	}

	/// <summary>
	/// EmployeeFees业务处理逻辑接口的中文列名
	/// </summary>
	public struct EmployeeFeesCnColumn
	{
		/// <summary>
		/// 员工费用编号
		/// </summary>
		public const string EMPLOYEEFEESID="员工费用编号";
		/// <summary>
		/// 月份
		/// </summary>
		public const string EMPLOYEEFEESMONTH="月份";
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMPLOYEEID="员工编号";
		/// <summary>
		/// 水费
		/// </summary>
		public const string WATERFEES="水费";
		/// <summary>
		/// 电费
		/// </summary>
		public const string ELECFEES="电费";
		/// <summary>
		/// 物业费
		/// </summary>
		public const string MANAGEFEES="物业费";
		/// <summary>
		/// 备注
		/// </summary>
		public const string DESCRIPTION="备注";
		/// <summary>
		/// 水费补贴
		/// </summary>
		public const string WATERFEESALLOWANCE="水费补贴";
		/// <summary>
		/// 电费补贴
		/// </summary>
		public const string ELECPRICESALLOWANCE="电费补贴";
		/// <summary>
		/// 水费扣款
		/// </summary>
		public const string DEDUCTWATERFEE="水费扣款";
		/// <summary>
		/// 电费扣款
		/// </summary>
		public const string DEDUCTELECPRICE="电费扣款";
		/// <summary>
		/// 赔偿扣款
		/// </summary>
		public const string COMPENSATE="赔偿扣款";

		/// <summary>
		/// employeefees 表全部列名
		/// </summary>
		public static readonly string[] Columns = new string[]{
															EMPLOYEEFEESID,
															EMPLOYEEFEESMONTH,
															EMPLOYEEID,
															WATERFEES,
															ELECFEES,
															MANAGEFEES,
															DESCRIPTION,
															WATERFEESALLOWANCE,
															ELECPRICESALLOWANCE,
															DEDUCTWATERFEE,
															DEDUCTELECPRICE,
															COMPENSATE
														}; 
	}
	#endregion

	/// <summary>
	/// EmployeeFees 业务处理逻辑接口
	/// </summary>
	public interface EmployeeFeesBI : DefaultEmployeeFeesBI
	{
		/// <summary>
		/// Add and Remove come in pairs for water and electricity, each keyed by employee id and
		/// month. decimal keeps money amounts exact, unlike float or double.
		/// </summary>
		bool AddEmployeeWaterFees(string employeeid,string month,decimal fees);
		bool AddEmployeeElecFees(string employeeid,string month,decimal fees);
		bool RemoveEmployeeWaterFees(string employeeid,string month,decimal fees);
		bool RemoveEmployeeElecFees(string employeeid,string month,decimal fees);
		/// <summary>
		/// Returns a decimal amount for one employee and month, in the same key form that the water
		/// and electricity methods use.
		/// </summary>
		decimal GetManageFee(string employeeid,string month);
	}
}
