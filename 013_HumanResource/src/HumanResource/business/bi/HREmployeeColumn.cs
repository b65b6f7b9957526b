/*
 * Declares constant column-name sets for employee and department rows, each paired with a Columns
 * array that lists those names in a fixed order. Each En and Cn pair holds identical strings, so
 * code that picks either struct gets the same names. The only state is the static arrays, which
 * each struct's static initializer builds once.
 */
namespace humanresource.business.bi
{
	/// 
	///  HREmployeeEnColumn 的摘要说明。
	/// 
	public struct HREmployeeEnColumn
	{
		/// <summary>
		/// Each constant is a compile-time value that C# copies into every caller, so after
		/// changing one, any referencing assembly must be rebuilt to see the new name.
		/// </summary>
		public const string EMPLID = "EmplID";
		public const string WORKID = "WorkID";
		public const string CARDID = "CardID";
		public const string DEPTID = "DeptID";
		public const string EMPLNAME = "EmplName";
		public const string SEX = "Sex";
		public const string MARRIED = "Married";
		public const string IDENTITYID = "IdentityID";
		public const string CANUSEDOOR = "CanUseDoor";
		public const string OPERATETYPE = "OperateType";
		public const string PASSWORD = "PassWord";
		public const string TEAMID = "TeamID";
		public const string SHIFTID = "ShiftID";
		public const string RULEID = "RuleID";
		public const string WEEKENDID = "WeekendID";
		public const string HOLIDAYENABLE = "HolidayEnable";
		public const string CANUSEEQU = "CanUseEqu";
		public const string ENTRYDATE = "EntryDate";
		public const string LEAVEYN = "LeaveYN";
		public const string LEAVEDATE = "LeaveDate";
		public const string REMARK = "Remark";
		public const string LASTOPERID = "LastOperId";
		public const string LASTOPERDATE = "LastOperDate";
		public const string FORMALDATE = "FormalDate";
		public const string BIRTHDAY = "Birthday";
		public const string TMPADDRESS = "TmpAddress";
		public const string TMPID = "TmpID";
		public const string HOMEADDRESS = "HomeAddress";
		public const string CONTACT = "Contact";
		

		/// <summary>
		/// Lists all 29 constants above in declaration order, and a constant left out of it is
		/// skipped by any loop over Columns. static readonly fixes only the array reference: its
		/// elements can still be reassigned, and that would change the list for every user of the
		/// struct.
		/// </summary>
		public static readonly string[] Columns = new string[] {
																   EMPLID,WORKID,CARDID,DEPTID,EMPLNAME,SEX,MARRIED,IDENTITYID,CANUSEDOOR,
																   OPERATETYPE,PASSWORD,TEAMID,SHIFTID,RULEID,WEEKENDID,HOLIDAYENABLE,CANUSEEQU,
																   ENTRYDATE,LEAVEYN,LEAVEDATE,REMARK,LASTOPERID,LASTOPERDATE,
																   FORMALDATE,BIRTHDAY,TMPADDRESS,TMPID,HOMEADDRESS,CONTACT
															   };
	}

	/// 
	///  HREmployeeCnColumn 的摘要说明。
	/// 
	public struct HREmployeeCnColumn
	{
		/// <summary>
		/// These are the same 29 names and values as in HREmployeeEnColumn, so editing one struct
		/// without the other makes the two sets differ.
		/// </summary>
		public const string EMPLID = "EmplID";
		public const string WORKID = "WorkID";
		public const string CARDID = "CardID";
		public const string DEPTID = "DeptID";
		public const string EMPLNAME = "EmplName";
		public const string SEX = "Sex";
		public const string MARRIED = "Married";
		public const string IDENTITYID = "IdentityID";
		public const string CANUSEDOOR = "CanUseDoor";
		public const string OPERATETYPE = "OperateType";
		public const string PASSWORD = "PassWord";
		public const string TEAMID = "TeamID";
		public const string SHIFTID = "ShiftID";
		public const string RULEID = "RuleID";
		public const string WEEKENDID = "WeekendID";
		public const string HOLIDAYENABLE = "HolidayEnable";
		public const string CANUSEEQU = "CanUseEqu";
		public const string ENTRYDATE = "EntryDate";
		public const string LEAVEYN = "LeaveYN";
		public const string LEAVEDATE = "LeaveDate";
		public const string REMARK = "Remark";
		public const string LASTOPERID = "LastOperId";
		public const string LASTOPERDATE = "LastOperDate";
		public const string FORMALDATE = "FormalDate";
		public const string BIRTHDAY = "Birthday";
		public const string TMPADDRESS = "TmpAddress";
		public const string TMPID = "TmpID";
		public const string HOMEADDRESS = "HomeAddress";
		public const string CONTACT = "Contact";

		/// <summary>
		/// Mirrors the En array element by element and in the same order.
		/// </summary>
		public static readonly string[] Columns = new string[] {
																   EMPLID,WORKID,CARDID,DEPTID,EMPLNAME,SEX,MARRIED,IDENTITYID,CANUSEDOOR,
																   OPERATETYPE,PASSWORD,TEAMID,SHIFTID,RULEID,WEEKENDID,HOLIDAYENABLE,CANUSEEQU,
																   ENTRYDATE,LEAVEYN,LEAVEDATE,REMARK,LASTOPERID,LASTOPERDATE,
																   FORMALDATE,BIRTHDAY,TMPADDRESS,TMPID,HOMEADDRESS,CONTACT
															   };
	}

	///
	/// HRDeptEnColumn 的摘要说明。
	/// 
	public struct HRDeptEnColumn
	{
		/// <summary>
		/// This is the same string as DEPTID in both employee structs.
		/// </summary>
		public const string DEPTID = "DeptID";
		public const string DEPTNO = "DeptNo";
		public const string DEPTNAME = "DeptName";
		public const string PARENTDEPTID = "ParentDeptID";
		public const string REMARK = "Remark";
		/// <summary>
		/// Holds five names in declaration order, with DEPTID first.
		/// </summary>
		public static readonly string[] Columns = new string[] {DEPTID, DEPTNO,DEPTNAME, PARENTDEPTID,REMARK};
	}

	/// 
	/// HRDeptCnColumn 的摘要说明。
	/// 
	public struct HRDeptCnColumn
	{
		/// <summary>
		/// These are identical strings to those in HRDeptEnColumn.
		/// </summary>
		public const string DEPTID = "DeptID";
		public const string DEPTNO = "DeptNo";
		public const string DEPTNAME = "DeptName";
		public const string PARENTDEPTID = "ParentDeptID";
		public const string REMARK = "Remark";
		/// <summary>
		/// Holds the same five names in the same order as the En array.
		/// </summary>
		public static readonly string[] Columns = new string[] {DEPTID, DEPTNO,DEPTNAME,PARENTDEPTID, REMARK};
	}
}
