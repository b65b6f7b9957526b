/*
 * Collects employee column names as string constants, plus one array listing all thirty-nine of
 * them in declaration order so code can loop over every column without naming each. The struct
 * holds only constants and a static field, so it is used through its type name and never needs an
 * instance.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// t_emp 表的英文列名
	/// </summary>
	public struct EmpEnColumn
	{
		/// <summary>
		/// Values keep exact mixed casing such as FItemID; as const fields they are copied into
		/// calling code when it compiles, so changing one means rebuilding that code too.
		/// </summary>
		public const string FITEMID = "FItemID";
		public const string FGENDER = "FGender";
		public const string FBIRTHDAY = "FBirthday";
		public const string FEMAIL = "FEmail";
		public const string FADDRESS = "FAddress";
		public const string FPHONE = "FPhone";
		public const string FID = "FID";
		public const string FDUTY = "FDuty";
		public const string FDEGREE = "FDegree";
		public const string FHIREDATE = "FHireDate";
		public const string FLEAVEDATE = "FLeaveDate";
		public const string FEMPGROUPID = "FEmpGroupID";
		public const string FITEMDEPID = "FItemDepID";
		public const string FBANKID = "FBankID";
		public const string FBANKACCOUNT = "FBankAccount";
		public const string FNOTE = "FNote";
		public const string FBRNO = "FBrNO";
		public const string FNAME = "FName";
		public const string FPARENTID = "FParentID";
		public const string FDELETED = "FDeleted";
		public const string FDEPARTMENTID = "FDepartmentID";
		public const string FEMPGROUP = "FEmpGroup";
		public const string FNUMBER = "FNumber";
		public const string FSHORTNUMBER = "FShortNumber";
		public const string FISCREDITMGR = "FIsCreditMgr";
		public const string FCREDITPERIOD = "FCreditPeriod";
		public const string FCREDITLEVEL = "FCreditLevel";
		public const string FPROFESSIONALGROUP = "FProfessionalGroup";
		public const string FOPERATIONGROUP = "FOperationGroup";
		public const string FMODIFYTIME = "FModifyTime";
		public const string FJOBTYPEID = "FJobTypeID";
		public const string FALLOTPERCENT = "FAllotPercent";
		public const string FCREDITDAYS = "FCreditDays";
		public const string FCREDITAMOUNT = "FCreditAmount";
		public const string FOTHERARACCTID = "FOtherARAcctID";
		public const string FOTHERAPACCTID = "FOtherAPAcctID";
		public const string FPREARACCTID = "FPreARAcctID";
		public const string FPREAPACCTID = "FPreAPAcctID";
		public const string FMOBILEPHONE = "FMobilePhone";

		/// <summary>
		/// A new constant must also be added here to appear in loops over Columns; readonly fixes
		/// only the reference, so a write into an element changes the shared list for every reader.
		/// </summary>
		public static readonly string[] Columns = new string[]{FITEMID, FGENDER, FBIRTHDAY, FEMAIL, FADDRESS, FPHONE, FID, FDUTY, FDEGREE, FHIREDATE, FLEAVEDATE, FEMPGROUPID, FITEMDEPID, FBANKID, FBANKACCOUNT, FNOTE, FBRNO, FNAME, FPARENTID, FDELETED, FDEPARTMENTID, FEMPGROUP, FNUMBER, FSHORTNUMBER, FISCREDITMGR, FCREDITPERIOD, FCREDITLEVEL, FPROFESSIONALGROUP, FOPERATIONGROUP, FMODIFYTIME, FJOBTYPEID, FALLOTPERCENT, FCREDITDAYS, FCREDITAMOUNT, FOTHERARACCTID, FOTHERAPACCTID, FPREARACCTID, FPREAPACCTID, FMOBILEPHONE};
	}
}
