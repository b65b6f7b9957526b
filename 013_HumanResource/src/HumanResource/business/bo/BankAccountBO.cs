/*
 * Extends the bank-account business object with a lookup that loads one t_bankaccount row for an
 * employee ID into the inherited properties. It returns false when no row matches or when the
 * query throws.
 */
using System;
using humanresource.business.bi;
using hr.business.bo;
using rennenex.db;

namespace humanresource.business.bo
{
	public class BankAccountBO:DefaultBankAccountBO, BankAccountBI
	{
		public bool RetrieveByEmployeeID(string employeeid)
		{
			bool isSuccessful=false;
			try
			{
				string safeEmployeeID=employeeid==null?"":employeeid.Replace("'","''");
				string strSQL="SELECT bankaccountid,employeeid,accountno,bankname,accoutname FROM t_bankaccount WHERE employeeid='"+safeEmployeeID+"'";
				object[] objectList=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);
				
				if(objectList!=null)
				{
					// Fields are read by position, so the SELECT column order must stay in step
					// with these assignments.
					this.BANKACCOUNTID=objectList[0].ToString();
					this.EMPLOYEEID=objectList[1].ToString();
					this.ACCOUNTNO=objectList[2].ToString();
					this.BANKNAME=objectList[3].ToString();
					this.ACCOUTNAME=objectList[4].ToString();
					isSuccessful=true;
				}
			}
			catch(Exception re)
			{
				ProcessException("检索单条记录失败",re.Message);
			}
			return isSuccessful;
		}
		#region  构造函数

		public BankAccountBO()
		{
			
		}
		#endregion
	}
}
