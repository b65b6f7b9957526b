/*
 * Extends the base department object so each single-row insert, update and delete is mirrored into
 * a second department table reached through HRDeptBI, whose rows link back by REMARK holding
 * DEPTID. Multi-row delete and insert are refused with an error, so changes go one record at a
 * time. Updating the root department only renames the company in sysinfo. When a department's
 * parent changes, it gets a new number under the new parent, and the old number is replaced
 * through the employee object's ChangeDeptID and the mirror's UpdateIDs.
 */
namespace humanresource.business.bo
{
	using System;
	using System.Data;

	/// <summary>
	/// HRDeptBO 的摘要说明。
	/// </summary>
	public class C2DeptBO:rennenex.business.bo.DepartmentBO
	{

		private humanresource.business.bi.HRDeptBI _deptbi=new humanresource.business.bo.HRDeptBO();
		private humanresource.business.bi.HREmployeeBI _eremployeebi=new humanresource.business.bo.HREmployeeBO();
		public C2DeptBO():base(){}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		public override bool Delete()
		{
			//检查该记录是否存在
			if(!Retrieve())
			{
				ProcessException("删除失败","员工编号不存在！");
				return false;
			}
			// The mirror row is removed first, matched by REMARK, then the base row.
			_deptbi.DeleteByCondition("remark='"+EscapeSql(this.DEPTID)+"'");
			return base.Delete();
		}		
		public override bool DeleteByCondition(string strWhere)
		{
			this.ProcessException("删除多行失败","如果连接了考勤机程序，只能单行删除！");
			return false;
		}	

		public override bool Insert()
		{
			//记录插入成功后
			if(base.Insert())
			{
				_deptbi.REMARK=this.DEPTID;
				_deptbi.DEPTNAME=this.DEPTNAME;
				// The new number is the parent's largest child number plus one, zero-padded to the
				// same width: parent 01 with largest child 0103 gives 0104, and with no children
				// 0100 becomes 0101. Int32.Parse throws on non-numeric numbers or ones beyond
				// Int32 range.
				string rootid=_deptbi.GetHRDeptIDByID(this.PARENTDEPTID);//l取得本父部门ID
				string strMaxSonDeptID=_deptbi.GetMaxSonDeptIDByID(rootid);//取得最大的子部门编号
				if(strMaxSonDeptID==null || strMaxSonDeptID.Length==0)
					strMaxSonDeptID=rootid+"00";
				string strFillter="";
				for (int i=0;i<strMaxSonDeptID.Length;i++)
				{
					strFillter+="0";
				}
				_deptbi.DEPTNO=(Int32.Parse(strMaxSonDeptID)+1).ToString(strFillter);//得到新部门的编号
				// NewID and DEPTNO carry the same new number into the mirror insert.
				_deptbi.NewID=_deptbi.DEPTNO;
				_deptbi.Insert();
				// Returns true once the base insert succeeds, whatever the mirror insert returns.
				return true;

			}
			
			return false;
		}
		public override bool InsertRows(DataView dv)
		{		
			this.ProcessException("增加多行失败","如果连接了考勤机程序，只能增加一条记录！");
			return false;
		}
		public override bool Update()
		{
			//如果是根节点，更改系统管理中的公司名称
			if(this.DEPTID==rennenex.business.util.Department.ROOTID)
			{
				try
				{
					string strSql="update sysinfo set gb='"+EscapeSql(this.DEPTNAME)+"' WHERE sysname='companyname'";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery( strSql );
					return true;
				}
				catch(System.Exception e)
				{					
					this.ProcessException("删除记录失败",e.Message);
					return false;
				}

			}

			//确认该记录是否存在，该记录是否需要改变部门从属关系，部门编号及其子孙部门编号
			rennenex.business.bi.DepartmentBI deptbi=new rennenex.business.bo.DepartmentBO();
			deptbi.DEPTID=this.DEPTID;
			// A department not yet stored is inserted instead of updated.
			if(!deptbi.Retrieve())
				return this.Insert();

			// With no parent given, the mirror is left alone and only the base row is updated.
			if(this.PARENTDEPTID!=null )
			{
				string strDeptID=null;
				
				if(deptbi.PARENTDEPTID!=this.PARENTDEPTID)//看部门是否发生了继承，如果发生继承
				{

					//先进行父部门发生变化的情况
					
					string rootid=_deptbi.GetHRDeptIDByID(this.PARENTDEPTID);//l取得父部门ID
					string strMaxSonDeptID=_deptbi.GetMaxSonDeptIDByID(rootid);//取得最大的子部门编号
					if(strMaxSonDeptID==null || strMaxSonDeptID.Length==0)
						strMaxSonDeptID=rootid+"00";
					string strFillter="";
					for (int i=0;i<strMaxSonDeptID.Length;i++)
					{
						strFillter+="0";
					}
					strDeptID=(Int32.Parse(strMaxSonDeptID)+1).ToString(strFillter);//得到新部门的编号
					string strCurDeptID= _deptbi.GetHRDeptIDByID(this.DEPTID);	
			
					// Employees are moved to the new number before the department's own numbers
					// are changed.
					_eremployeebi.ChangeDeptID(strCurDeptID,strDeptID);
					_deptbi.UpdateIDs(strCurDeptID, strDeptID);
				}
				
				//无论是否发生继承变化，都更新部门名称
				string deptname= this.DEPTNAME;
				_deptbi.UpdateName(this.DEPTID,deptname);
			}
			return base.Update();
		}
	}
}
