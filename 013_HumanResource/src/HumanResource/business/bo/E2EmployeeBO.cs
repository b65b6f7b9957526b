/*
 * Extends EmployeeBO so that single-record insert, update and delete also write a matching record
 * through the EREmployeeBI held in _eremployeebi. The local record is changed only after that call
 * succeeds. The two records are linked by EMPLOYEENO, which becomes the other record's NewID or
 * IDValue. InsertRows writes the local rows first, bulk delete by condition and bulk update are
 * refused, and bulk delete by ids goes row by row. Errors from the other object are re-raised
 * through this object's ProcessException.
 */
using System;
using System.Data;


namespace humanresource.business.bo
{
	using humanresource.business.util;
	using humanresource.business.bi;

	///
	/// E2EmployeeBO 的摘要说明。
	/// 
	public class E2EmployeeBO : EmployeeBO
	{
		/// <summary>
		/// One instance is reused for every call, so any property not assigned in a method keeps
		/// the value left by the previous call or row.
		/// </summary>
		private EREmployeeBI _eremployeebi = new EREmployeeBO();

		public E2EmployeeBO()
		{
			// Re-raises the other object's errors through this object's ProcessException.
			_eremployeebi.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(_eremployeebi_FireBusinessError);
		}

		public override bool Delete()
		{
			//先删除考勤机数据库中的员工记录，再删除本地员工记录			
			if(Retrieve())
			{
				// Retrieve has just loaded EMPLOYEENO, which keys the other record; if that delete
				// fails, the local row is kept.
				_eremployeebi.IDValue = this.EMPLOYEENO;
				if(_eremployeebi.Delete())
				{
					return base.Delete();
				}
				else
				{
					return false;
				}
			}
			else
			{
				ProcessException("删除失败","员工编号不存在！");
				return false;
			}
		}

		public override bool DeleteByCondition(string strWhere)
		{
			// Always refused, and no rows are deleted.
			ProcessException("删除多行失败","如果连接了考勤机程序，只能单行删除！");
			return false;
		}

		public override bool DeleteByIDs(string[] selectedids)
		{
			// Deletion stops at the first failure: for ids a, b and c where b fails, a is already
			// gone, c is untouched and false is returned.
			for(int i=0;i<selectedids.Length;i++)
			{
				this.IDValue = selectedids[i];
				if(this.Delete())
				{
				}
				else
					return false;
			}
			return true;
		}

		public override bool Insert()
		{
			DepartsBO objDeptBo = new DepartsBO();

			// The other record is keyed by the employee number and given a department id mapped
			// through DepartsBO, while the remaining fields get fixed starting values.
			_eremployeebi.NewID = this.EMPLOYEENO;
			_eremployeebi.EMP_FNAME = this.EMPLOYEENAME;
			_eremployeebi.DEPART_ID = objDeptBo.GetERDeptIDByID(this.DEPTID);  
			_eremployeebi.ID_CARD = this.IDCARDNO;
			_eremployeebi.SEX = this.SEX;
			_eremployeebi.HIRE_DATE = this.STARTDATE;
			_eremployeebi.LAST_BALANCE = "0";  
			_eremployeebi.CARD_TIMES = "0";
			_eremployeebi.CARD_BALANCE = "0";
			_eremployeebi.PUT_UP = "0";  
			_eremployeebi.ISSUED = "0";  
			_eremployeebi.NO_SIGN = "0";  
			_eremployeebi.ICID = "0";  
			_eremployeebi.RULE_ID = "001";
			_eremployeebi.PHONE_CODE = this.TELEPHONE;
			_eremployeebi.ADDRESS = this.ADDRESS;      
			_eremployeebi.BIRTH_DATE = this.BIRTHDAY;
			
			// The local row is inserted only after the other insert succeeds.
			if(_eremployeebi.Insert())
				return base.Insert();
			else
				return false;
		}

		public override bool InsertRows(System.Data.DataView dv)
		{
			//插入员工数据集，将本地员工资料插入到考勤机数据库。
			if(dv.Table.Columns.IndexOf("employeeno") > -1
				&& dv.Table.Columns.IndexOf("employeename") > -1 
				&& dv.Table.Columns.IndexOf("deptid") > -1 
				&& dv.Table.Columns.IndexOf("startdate") > -1 
				&& dv.Table.Columns.IndexOf("sex") > -1 
				&& dv.Table.Columns.IndexOf("idcardno") > -1
				)
			{
				// Nothing is written unless all six columns above exist. Local rows go in first as
				// one batch, and the per-row inserts that follow ignore their results, so true
				// reflects only the local batch.
				if(base.InsertRows(dv))
				{
					DepartsBO objDepartBo = new DepartsBO();
					//设计考勤机员工表
					for(int i=0;i<dv.Count;i++)
					{
						_eremployeebi.NewID = dv[i]["employeeno"].ToString();
						_eremployeebi.EMP_FNAME = dv[i]["employeename"].ToString();
						_eremployeebi.DEPART_ID = objDepartBo.GetERDeptIDByID(dv[i]["deptid"].ToString());  

						_eremployeebi.ID_CARD = dv[i]["idcardno"].ToString();
						_eremployeebi.SEX = dv[i]["sex"].ToString();
						// An empty start date is sent as null instead of an empty string.
						if(dv[i]["startdate"].ToString().Length>0)
							_eremployeebi.HIRE_DATE = dv[i]["startdate"].ToString();
						else
							_eremployeebi.HIRE_DATE = null;

						_eremployeebi.LAST_BALANCE = "0";  
						_eremployeebi.CARD_TIMES = "0";
						_eremployeebi.CARD_BALANCE = "0";
						_eremployeebi.PUT_UP = "0";  
						_eremployeebi.ISSUED = "0";  
						_eremployeebi.NO_SIGN = "0";  
						_eremployeebi.ICID = "0";  
						_eremployeebi.RULE_ID = "001";

						_eremployeebi.PHONE_CODE = dv[i]["telephone"].ToString();
						_eremployeebi.ADDRESS = dv[i]["address"].ToString();
						_eremployeebi.Insert();
					}
					return true;
				}
			}
			return false;
		}

		public override bool Update()
		{
			DepartsBO objDepartBo = new DepartsBO();
			EmployeeBO objEmpBo = new EmployeeBO();
			// This stored copy supplies the old employee number and old status: EMP_ID gets the
			// stored number, while NewID gets the current one.
			objEmpBo.EMPLOYEEID = this.EMPLOYEEID;
			if(objEmpBo.Retrieve())
			{
				_eremployeebi.EMP_ID = objEmpBo.EMPLOYEENO;
				_eremployeebi.NewID = this.EMPLOYEENO;
				_eremployeebi.EMP_FNAME = this.EMPLOYEENAME;
				_eremployeebi.DEPART_ID = objDepartBo.GetERDeptIDByID(this.DEPTID);  
				_eremployeebi.ID_CARD = this.IDCARDNO;
				_eremployeebi.HIRE_DATE = this.STARTDATE;
				_eremployeebi.SEX = this.SEX;
				_eremployeebi.ADDRESS = this.ADDRESS;
				_eremployeebi.BIRTH_DATE = this.BIRTHDAY;
				_eremployeebi.PHONE_CODE = this.TELEPHONE;
				// The leave fields change only when the status moves into or out of 離職 (离职);
				// otherwise they keep whatever the shared object last held.
				if (objEmpBo.STATUS != "离职" && this.STATUS == "离职")
				{
					_eremployeebi.STATUS_ID = "LE";//离职状态
					_eremployeebi.LEAVE_DATE = this.OUTDATE;
					_eremployeebi.LEAVE_CAUSE = this.LEAVECAUSE;
					_eremployeebi.DIMISSION_TYPE_ID="01";
				}
				else if (objEmpBo.STATUS == "离职" && this.STATUS != "离职")
			{
				_eremployeebi.STATUS_ID = "";//正常
				_eremployeebi.LEAVE_DATE = "";
				_eremployeebi.LEAVE_CAUSE = "";
				_eremployeebi.DIMISSION_TYPE_ID="";
			}

				if(_eremployeebi.Update())
					return base.Update();
				else
					return false;
			}
			else
				return Insert();
		}

		public override bool UpdateRows(System.Data.DataView dv)
		{
			// Always refused; single records are updated through Update.
			ProcessException("更新多行失败","如果连接了考勤机程序，只能更新一条记录！");
			return false;
		}

		

		private void _eremployeebi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			ProcessException(e.OperateInfo,e.ErrMsg);
		}
	}
}
