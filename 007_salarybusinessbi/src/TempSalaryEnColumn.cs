/*
 * Lists 68 string keys for a temporary salary record as constants whose values are their own names
 * in lower case, together with a static Columns array of 68 entries. It follows SalaryEnColumn's
 * layout with fewer numbered keys and no SALARYTEXT block. Its members and values are identical to
 * those of TempSalaryCnColumn.
 */
using System;

namespace salary.business.bi
{
	public struct TempSalaryEnColumn
	{
		/// <summary>
		/// TEMPSALARYID replaces SalaryEnColumn's SALARYID. EMPLOYEEID, ACCOUNTID and SALARYDATE
		/// keep the same text in both structs.
		/// </summary>
		public const string TEMPSALARYID = "tempsalaryid";
		public const string EMPLOYEEID = "employeeid";
		public const string ACCOUNTID = "accountid";
		public const string SALARYDATE = "salarydate";
		/// <summary>
		/// The numbered keys run COL00 to COL59, sixty in all, with two-digit padding, so col05
		/// rather than col5. SalaryEnColumn continues the same pattern up to COL99.
		/// </summary>
		public const string COL00 = "col00";
		public const string COL01 = "col01";
		public const string COL02 = "col02";
		public const string COL03 = "col03";
		public const string COL04 = "col04";
		public const string COL05 = "col05";
		public const string COL06 = "col06";
		public const string COL07 = "col07";
		public const string COL08 = "col08";
		public const string COL09 = "col09";
		public const string COL10 = "col10";
		public const string COL11 = "col11";
		public const string COL12 = "col12";
		public const string COL13 = "col13";
		public const string COL14 = "col14";
		public const string COL15 = "col15";
		public const string COL16 = "col16";
		public const string COL17 = "col17";
		public const string COL18 = "col18";
		public const string COL19 = "col19";
		public const string COL20 = "col20";
		public const string COL21 = "col21";
		public const string COL22 = "col22";
		public const string COL23 = "col23";
		public const string COL24 = "col24";
		public const string COL25 = "col25";
		public const string COL26 = "col26";
		public const string COL27 = "col27";
		public const string COL28 = "col28";
		public const string COL29 = "col29";
		public const string COL30 = "col30";
		public const string COL31 = "col31";
		public const string COL32 = "col32";
		public const string COL33 = "col33";
		public const string COL34 = "col34";
		public const string COL35 = "col35";
		public const string COL36 = "col36";
		public const string COL37 = "col37";
		public const string COL38 = "col38";
		public const string COL39 = "col39";
		public const string COL40 = "col40";
		public const string COL41 = "col41";
		public const string COL42 = "col42";
		public const string COL43 = "col43";
		public const string COL44 = "col44";
		public const string COL45 = "col45";
		public const string COL46 = "col46";
		public const string COL47 = "col47";
		public const string COL48 = "col48";
		public const string COL49 = "col49";
		public const string COL50 = "col50";
		public const string COL51 = "col51";
		public const string COL52 = "col52";
		public const string COL53 = "col53";
		public const string COL54 = "col54";
		public const string COL55 = "col55";
		public const string COL56 = "col56";
		public const string COL57 = "col57";
		public const string COL58 = "col58";
		public const string COL59 = "col59";
		/// <summary>
		/// These four keys after the numbered block match SalaryEnColumn's TOTAL, STATUS,
		/// DESCRIPTION and DEPTID exactly.
		/// </summary>
		public const string TOTAL = "total";
		public const string STATUS = "status";
		public const string DESCRIPTION = "description";
		public const string DEPTID = "deptid";

		/// <summary>
		/// The array has 68 entries, equal to the constant count of 4 + 60 + 4. Only its reference
		/// is readonly, so a write to any element changes it for all code reading
		/// TempSalaryEnColumn.Columns.
		/// </summary>
		public static readonly String[] Columns = new String[]
		{
			"", "", "", "", "", "", "", "", "", "",
			"", "", "", "", "", "", "", "", "", "",
			"", "", "", "", "", "", "", "", "", "",
			"", "", "", "", "", "", "", "", "", "",
			"", "", "", "", "", "", "", "", "", "",
			"", "", "", "", "", "", "", "", "", "",
			"", "", "", "", "", "", "", ""
		};
	}
}
