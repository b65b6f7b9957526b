/*
 * Extends DepartmentBO so department changes are mirrored into a second department store, through
 * SyrarelDepartsBO, and into employee department codes, through SyrarelEmployeeBO. Delete first
 * looks the department up and removes its mirrored row by INSIDE_ID. Multi-row delete and insert
 * are refused with an error. Insert, and Update when the parent department changes, give the
 * mirrored department a new code one greater than the largest child code under its parent,
 * zero-padded to the same width.
 */
using rennenex.business.bo;
using rennenex.business.bi;
using rennenex.business;
using humanresource.business.bi;

namespace humanresource.business.bo {
	/// <summary>
	/// I2DeptBO 的摘要说明。
	/// </summary>
	public class I2DeptBO:DepartmentBO {
	    /// <summary>
	    /// Shared by Delete, Insert and Update, so each call reuses and reassigns the same
	    /// mirrored-department object.
	    /// </summary>
	    SyrarelDepartsBI _deptbi=new SyrarelDepartsBO() as SyrarelDepartsBI;
	    SyrarelEmployeeBI _eremployeebi=new SyrarelEmployeeBO() as SyrarelEmployeeBI;

		/// <summary>
		/// Retrieve loads the department so DEPTID is available for the mirrored delete. The
		/// mirrored delete runs first and its result is not checked.
		/// </summary>
		public override bool Delete() {
			if (this.Retrieve()) {
				//删除对应的sparks的部门信息
				((BusinessInterface)(this._deptbi)).DeleteByCondition("INSIDE_ID='"+this.DEPTID.Replace("'","''")+"'");
				return base.Delete ();
			} else {
				base.ProcessException("删除失败","员工编号不存在！");
				return false;
			}
		}

		public override bool DeleteByCondition(string strWhere) {
			this.ProcessException("删除多行失败","如果连接了考勤机程序，只能单行删除！");
			return false;
		}

		/// <summary>
		/// The mirrored row is written only after the base insert succeeds.
		/// </summary>
		public override bool Insert() {
			if(base.Insert ()) 
			{
				this._deptbi.INSIDE_ID=this.DEPTID;
				this._deptbi.DEPART_NAME=this.DEPTNAME;
				//根据部门编号查找与sparks完全对应的父部门的编号
				string parentid=this._deptbi.GetSyrarelDeptIDByID(this.PARENTDEPTID);
				//找出该父部门下最大的子部门的编号
				string str=this._deptbi.GetMaxSonDeptIDByID(parentid);
				//如果该父部门下没有部门
				if (str==null || str.Length==0) {
					// A parent with no children starts from parentid + "00", so the first child
					// becomes "...01".
					str=parentid+"00";
				}
				// The pattern has one zero per digit of str, so padding keeps the width. Example:
				// str "0100" gives pattern "0000", and 100 + 1 = 101 is formatted as "0101".
				string pattern="";
				for(int i=0;i < str.Length ;i++)
					pattern+="0";
				//得到新的编号,比以前的大1
				((BusinessInterface)(this._deptbi)).NewID=(int.Parse(str)+1).ToString(pattern);
				((BusinessInterface)(this._deptbi)).Insert();
				// Returns true once the base insert succeeds, whatever the mirrored insert does.
				return true;
			} else {
				return false;
			}
		}

		public override bool InsertRows(System.Data.DataView dv) {
			this.ProcessException("增加多行失败","如果连接了考勤机程序，只能增加一条记录！");
			return false;
		}

		public override bool Update() {
			// A fresh DepartmentBO reads the stored record so its old parent can be compared with
			// the new one. This local shadows the field of the same name.
			DepartmentBI _deptbi=new DepartmentBO() as DepartmentBI;
			_deptbi.DEPTID=this.DEPTID;
			if (((BusinessInterface)(_deptbi)).Retrieve()) {
				// When PARENTDEPTID is null the mirror is left untouched and only the base update
				// runs.
				if (this.PARENTDEPTID!=null) {
					string newdeptid=null;
					// On a parent change the department gets a new mirrored code, computed as in
					// Insert. Its employees and sub-departments are then moved from the old code
					// to the new one.
					if (_deptbi.PARENTDEPTID!=this.PARENTDEPTID) {
						//如果更改了父部门
						//根据父部门id得到与考勤机一致的父部门id
						string id=this._deptbi.GetSyrarelDeptIDByID(this.PARENTDEPTID);
						//找出父部门下最大的子部门的编号
						string maxiccodeptsid=this._deptbi.GetMaxSonDeptIDByID(id);
						if (maxiccodeptsid==null || maxiccodeptsid.Length==0) {
							maxiccodeptsid=id+"00";
						}
						string pattern="";
						for(int i=0;i < maxiccodeptsid.Length ;i++)
							pattern+="0";
						newdeptid =(int.Parse(maxiccodeptsid)+1).ToString(pattern);
						//得到该部门原有的的编号
						string iccodeptsid=this._deptbi.GetSyrarelDeptIDByID(this.DEPTID);
						//更新原有部门下的员工的部门信息
						this._eremployeebi.ChangeDeptID(iccodeptsid,newdeptid);
					    //更新原有部门下的子部门的部门编号
						this._deptbi.UpdateIDs(iccodeptsid,newdeptid);
						
					}
					string deptname=this.DEPTNAME;
					// The mirrored name is refreshed on every update that carries a parent id,
					// changed or not.
					this._deptbi.UpdateName(this.DEPTID,deptname);
				}
				return base.Update();
			}
			else
			{
				// No stored department means the record is new, so it is inserted instead.
				return this.Insert();
			}
		}
	}
}
