/*
 * Extends EmployeeBO so that each employee is also recorded through a second employee object,
 * _eremployeebi, which needs a resolved department ID. Insert fills that object from this one's
 * properties and inserts it, and only then runs the base insert. AddEmployee loads an existing
 * employee by ID and creates the second record only when it is missing. Errors raised by the
 * second object are routed into this object's ProcessException.
 */
using System;
using hr.business.bo;
using humanresource.business.bi;
using rennenex.business;
using rennenex.business.common;

/// <summary>
/// 员工信息管理 实现文件
/// </summary>
namespace humanresource.business.bo
{
	public class C2EmployeeBO:EmployeeBO
	{
		//工作流程调用的员工信息BO接口
		private HREmployeeBI _eremployeebi=new HREmployeeBO();

		public C2EmployeeBO()
		{
			_eremployeebi.FireBusinessError+=new BusinessErrorEventHandler(_eremployeebi_FireBusinessError);
		}

		/// <summary>
		/// 插入员工数据记录
		/// </summary>
		/// <returns></returns>
		public override bool Insert()
		{			
			HRDeptBO HRDeptBO=new HRDeptBO(); 
			
			//设置返回ID
			_eremployeebi.NewID=this.EMPLOYEENO;
			
			//设置相关属性
			_eremployeebi.WORKID=this.EMPLOYEENO;
			_eremployeebi.EMPLNAME=this.EMPLOYEENAME;
			_eremployeebi.DEPTID=HRDeptBO.GetHRDeptIDByID(this.DEPTID);
			
			// An empty or null department ID stops the method before either insert runs, so
			// neither record is written.
			if(_eremployeebi.DEPTID==null||_eremployeebi.DEPTID.Length==0)
			{
				ProcessException("插入失败","请设置员工的具体部门！");
				return false;
			}

			_eremployeebi.CARDID="";
			
			_eremployeebi.ENTRYDATE=this.STARTDATE;
			_eremployeebi.IDENTITYID=this.IDCARDNO;
			// Maps 男 to 0; any other value, including a null SEX, becomes 1.
			_eremployeebi.SEX=this.SEX=="男"?"0":"1";
			_eremployeebi.LASTOPERDATE=DateTime.Now.ToString();
			_eremployeebi.LASTOPERID="sa";
			if(!_eremployeebi.Insert())
			{
				return false;
			}

			return base.Insert();
		}

		/// <summary>
		/// 在职员工信息表加入员工
		/// </summary>
		/// <param name="employeeid"></param>
		/// <returns></returns>
		public bool AddEmployee(string employeeid)
		{
			IDValue=employeeid;

			if(Retrieve())
			{
				HRDeptBO HRDeptBO=new HRDeptBO(); 
				EquCardBI equCardBI=new EquCardBO();
				
				
				_eremployeebi.IDValue=EMPLOYEENO;

				// If the inner record already exists, nothing is rewritten and the method still
				// returns true.
				if(!_eremployeebi.Retrieve())
				{
					_eremployeebi.NewID=this.EMPLOYEENO;

					//设置相关属性
					_eremployeebi.WORKID=this.EMPLOYEENO;
					_eremployeebi.EMPLNAME=this.EMPLOYEENAME;
					_eremployeebi.DEPTID=HRDeptBO.GetHRDeptIDByID(this.DEPTID);

					if(_eremployeebi.DEPTID==null||_eremployeebi.DEPTID.Length==0)
					{
						ProcessException("消费人事信息更新失败","请设置员工的具体部门！");
						return false;
					}

					_eremployeebi.CARDID="";
					
					_eremployeebi.ENTRYDATE=this.STARTDATE;
					_eremployeebi.IDENTITYID=this.IDCARDNO;
					_eremployeebi.SEX=this.SEX=="男"?"0":"1";
					_eremployeebi.LASTOPERDATE=DateTime.Now.ToString();
					_eremployeebi.LASTOPERID="sa";

					if(!_eremployeebi.Insert())
					{
						return false;
					}
				}

				return true;
			}

			return false;
		}
		
		#region  框架接口协议

		private void _eremployeebi_FireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			this.ProcessException(e.OperateInfo,e.ErrMsg);
		}

		#endregion

	}
}
