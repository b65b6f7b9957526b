/*
 * Combines behaviour inherited from DefaultAccount_deptBO with the Account_deptBI interface,
 * adding only an empty parameterless constructor.
 */
using System.Data.OleDb;
using salary.business.bi;
using salary.business.vo.report;
using rennenex;
using rennenex.util;

namespace salary.business.bo
{
	public class Account_deptBO:DefaultAccount_deptBO, Account_deptBI
	{
		#region 构造函数

		public Account_deptBO()
		{
		}

		#endregion
	}
}
