/*
 * Extends EmployeeBO so that each employee insert, update and delete is applied first to a second
 * store through a SyrarelEmployeeBI. The base class writes only when that step succeeds, and the
 * multi-row variants are refused with an error. Errors raised by the mirror object are passed on
 * through this object's ProcessException, so a single handler sees both.
 */
namespace humanresource.business.bo
{
	using System.Data;
	
	using rennenex.db;
	using rennenex.util;
	using rennenex.business;
	using rennenex.business.bo;
	using rennenex.business.common;
	using humanresource.business.bi;


	public class I2EmployeeBO : EmployeeBO
	{
		private SyrarelEmployeeBI _eremployeebi = new SyrarelEmployeeBO();

		public I2EmployeeBO() : base() 
		{
			_eremployeebi.FireBusinessError += new BusinessErrorEventHandler(_eremployeebi_FireBusinessError);
		}

		//在Delete方法中，首先删除考勤机数据库中的记录，如果删除成功，再删除本数据库中的记录
		public override bool Delete()
		{
			// Retrieve loads EMPLOYEENO, which serves as the key in the other store.
			if(Retrieve())
			{
				_eremployeebi.IDValue = this.EMPLOYEENO;
				if(_eremployeebi.Delete())
					return base.Delete();
				else
					return false;
			}
			else
			{
				ProcessException("删除失败","员工编号不存在！");
				return false;
			}
		}

		public override bool DeleteByCondition(string strWhere)
		{
			ProcessException("删除多行失败","如果连接了考勤机程序，只能单行删除！");
			return false;
		}
	
		/// <summary>
		/// Stops at the first failure and returns false; employees deleted before it stay deleted.
		/// </summary>
		public override bool DeleteByIDs(string[] selectedids)
		{
			for(int i = 0; i < selectedids.Length; i++)
			{
				this.IDValue = selectedids[i];
				if(Delete())
					continue;
				else
					return false;
			}
			return true;
		}

		public override bool Insert()
		{
			SyrarelDepartsBO bo = new SyrarelDepartsBO();
			
			// The employee number becomes the mirror record's id; the other fields are fixed
			// defaults or copied values.
			_eremployeebi.NewID = this.EMPLOYEENO;
			_eremployeebi.EMP_FNAME = this.EMPLOYEENAME;
			_eremployeebi.DEPART_ID = bo.GetSyrarelDeptIDByID(this.DEPTID);
			_eremployeebi.ID_CARD = this.IDCARDNO;
			_eremployeebi.SEX = this.SEX;
			_eremployeebi.HIRE_DATE = this.STARTDATE;
			_eremployeebi.PUT_UP = "0";
			_eremployeebi.ISSUED = "0";
			_eremployeebi.NO_SIGN = "0";
			_eremployeebi.RULE_ID = "001";

			if(_eremployeebi.Insert())
			{
				return base.Insert();
			}
			else
				return false;
		}

		public override bool InsertRows(DataView dv)
		{
			ProcessException("增加多行失败","如果连接了考勤机程序，只能增加一条记录！");
			return false;
		}

		public override bool Update()
		{
			SyrarelDepartsBO bo = new SyrarelDepartsBO();
			EmployeeBO ebo = new EmployeeBO();
			ebo.EMPLOYEEID = this.EMPLOYEEID;
			// Reads the stored version by EMPLOYEEID to get the old employee number (EMP_ID) and
			// old status; if none is found, the record is inserted.
			if(ebo.Retrieve())
			{
				_eremployeebi.EMP_ID = ebo.EMPLOYEENO;
				_eremployeebi.NewID = EMPLOYEENO;
				_eremployeebi.EMP_FNAME = this.EMPLOYEENAME;
				_eremployeebi.DEPART_ID = bo.GetSyrarelDeptIDByID(this.DEPTID);
				_eremployeebi.ID_CARD = this.IDCARDNO;
				_eremployeebi.HIRE_DATE = this.STARTDATE;
				_eremployeebi.SEX = this.SEX;
				// Leaving sets "LE" and the leave fields, and returning clears them; with no
				// status change those fields keep whatever the shared mirror object already holds.
				if((ebo.STATUS!="离职")&&(this.STATUS=="离职"))
				{
					_eremployeebi.STATUS_ID = "LE";
					_eremployeebi.LEAVE_DATE= this.OUTDATE;
					_eremployeebi.LEAVE_CAUSE = this.LEAVECAUSE;
					_eremployeebi.DIMISSION_TYPE_ID = "01";
				}
				else
					if((ebo.STATUS=="离职")&&(this.STATUS!="离职"))
				{
					_eremployeebi.STATUS_ID = "";
					_eremployeebi.LEAVE_DATE= "";
					_eremployeebi.LEAVE_CAUSE = "";
					_eremployeebi.DIMISSION_TYPE_ID = "";
				}
				if(_eremployeebi.Update())
				{
					return base.Update();
				}
				else
					return false;
			}
			else
			{
				return Insert();
			}
		}

		public override bool UpdateRows(DataView dv)
		{
			ProcessException("更新多行失败","如果连接了考勤机程序，只能更新一条记录！");
			return false;
		}
		
		private void _eremployeebi_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			this.ProcessException(e.OperateInfo,e.ErrMsg);
		}
	}
}
