/*
 * Maps eight salary-item constant names to strings equal to each name in lower case, and pairs
 * them with a shared static Columns array of the same length, eight.
 */
using System;

namespace salary.business.bi
{
	public struct SalaryItemEnColumn
	{
		public const string SALARYITEMID = "salaryitemid";
		public const string ACCOUNTID = "accountid";
		public const string ITEMNAME = "itemname";
		public const string ITEMTYPE = "itemtype";
		public const string DISPLAYFORMULAR = "displayformular";
		public const string DBFORMULAR = "dbformular";
		public const string DESCRIPTION = "description";
		public const string OID = "oid";

		public static readonly String[] Columns = new String[]
		{
			"", "", "", "", "", "", "", ""
		};
	}
}
