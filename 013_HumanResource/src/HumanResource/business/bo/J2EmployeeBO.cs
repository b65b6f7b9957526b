/*
 * Extends EmployeeBO so that each single-row insert, update and delete is repeated on a second
 * business object, _eremployeebi, filled from the same employee fields and key. Batch insert,
 * update and delete calls are refused with an error and return false. Errors from the second
 * object are passed on through this object's ProcessException.
 */
using System.Data;
using rennenex.db;
using humanresource.business.bi;
using rennenex.business;
namespace humanresource.business.bo
{
	public class J2EmployeeBO: EmployeeBO
	{
		private EmplyBO _eremployeebi = new EmplyBO();
		public J2EmployeeBO()
		{
			_eremployeebi.FireBusinessError+=new BusinessErrorEventHandler(_eremployeebi_FireBusinessError);
		}		
	
		#region "重写方法"
		public override bool Delete()
		{
			// The record must load first, or an error is raised. The second object is deleted
			// before the base row, so if that step fails the base row stays.
			if(Retrieve()) 
			{
			
				_eremployeebi.IDValue = IDValue;
				if(_eremployeebi.Delete())
				{
					return base.Delete();
				}
				else return false;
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

		public override bool DeleteByIDs(string[] selectedids)
		{
			// Stops at the first failed delete; rows deleted before it stay deleted, as no
			// transaction wraps the loop.
			for(int i=0;i<selectedids.Length;i++)
			{
				IDValue = selectedids[i];
				if(Delete())
				{
                   		
				}
				else
					return false;
			}
			return true;
		}

		public override bool Insert()
		{
			BuMenBO buMen = new BuMenBO();
            // The base row is inserted first, and IDValue as it stands afterwards is given to the
            // second object as its NewID. If the second insert fails, the base row is not removed.
            if( base.Insert() )
			{
				_eremployeebi.NewID = IDValue;
				_eremployeebi.人员状态 = this.STATUS;	
				_eremployeebi.入职日期 = this.STARTDATE;
				_eremployeebi.出生日期 = this.BIRTHDAY;
				_eremployeebi.卡id = this.ICCARDNO;
				_eremployeebi.员工号 = this.EMPLOYEENO;
				_eremployeebi.姓名 = this.EMPLOYEENAME;
				_eremployeebi.职务 = this.POSITIONNAME;	
				_eremployeebi.性别 = this.SEX;
				_eremployeebi.电话 = this.TELEPHONE;
				_eremployeebi.离职日期 = this.OUTDATE;
			
				_eremployeebi.身份证 = IDCARDNO;
				_eremployeebi.部门 = this.DEPTID;
                //新增一个员工，同时考勤机增加一个人员资料记录
				return _eremployeebi.Insert();
			}
            else return false;

		}

		public override bool InsertRows(DataView dv)
		{
			ProcessException("增加多行失败","如果连接了考勤机程序，只能增加一条记录！");
			return false;
		}

		public override bool Update()
		{
			// A blank key is sent to Insert. Otherwise the second object is filled before
			// base.Update runs and is updated only if that succeeds.
			if(IDValue != null && IDValue.Length>0)
			{
				_eremployeebi.IDValue = IDValue;
				_eremployeebi.人员状态 = this.STATUS;	
				_eremployeebi.入职日期 = this.STARTDATE;
				_eremployeebi.出生日期 = this.BIRTHDAY;
				_eremployeebi.卡id = this.ICCARDNO;
				_eremployeebi.员工号 = this.EMPLOYEENO;
				_eremployeebi.姓名 = this.EMPLOYEENAME;
				_eremployeebi.职务 = this.POSITIONNAME;	
				_eremployeebi.性别 = this.SEX;
				_eremployeebi.电话 = this.TELEPHONE;
				_eremployeebi.离职日期 = this.OUTDATE;		
				_eremployeebi.身份证 = IDCARDNO;
				_eremployeebi.部门 = this.DEPTID;
				if(base.Update())
				{
					return _eremployeebi.Update(); 
			

				}
				else
					return false;
				
			}
			else
				return Insert();
		}

		public override bool UpdateRows(DataView dv)
		{
			ProcessException("更新多行失败","如果连接了考勤机程序，只能更新一条记录！");
			return false;
		}
		#endregion
		
		#region "错误处理"
		/// <summary>
		/// Raises the second object's error again on this object, so subscribers to its
		/// FireBusinessError see it.
		/// </summary>
		private void _eremployeebi_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			ProcessException(e.OperateInfo,e.ErrMsg);						
		}
		#endregion
	}
}
