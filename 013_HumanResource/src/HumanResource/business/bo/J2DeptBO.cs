/*
 * Extends the department business object so every successful single-record insert, update or
 * delete is repeated on a companion BuMenBO record with the same ID. Multi-row delete and insert
 * are refused outright, and each refusal is reported through ProcessException.
 */
using System.Data;
using rennenex.business.bo ;


namespace humanresource.business.bo
{
	public class J2DeptBO : DepartmentBO
	{
		/// <summary>
		/// The companion record is reused across calls, so it keeps whatever field values the last
		/// operation set on it.
		/// </summary>
		private humanresource.business.bo.BuMenBO _deptbi = new BuMenBO();
		public override bool Delete()
		{	
			//删除，同时删除对应信息	
			//this.IDValue 已经有部门ID（字符型）	
			if(base.Delete())
			{
				//根据 部门ID 查找是否存在 _deptbi中记录
				_deptbi.ID = this.IDValue ;
				// Runs only after the base row is gone; the result is the companion delete's
				// result, so true means both deletes went through.
				return _deptbi.Delete();
			}
			else
			{
				this.ProcessException("删除失败","员工编号不存在！");
				return false;
			}
		}
		
		public override bool DeleteByCondition(string strWhere)
		{
			// Always fails with a message saying only single-row deletes are allowed when the
			// attendance-machine program is linked, so the companion record can stay in step row
			// by row.
			this.ProcessException("删除多行失败","如果连接了考勤机程序，只能单行删除！");
			return false;

		}

		public override bool Insert()
		{
			if(base.Insert())
			{
				_deptbi.NewID = this.IDValue ;
				// A parent ID of "-1" is stored on the companion as "0"; any other value, such as
				// "12", is copied unchanged.
				if (this.PARENTDEPTID == "-1" )
				{
					_deptbi.上级 = "0" ;
				}
				else
				{
					_deptbi.上级 = this.PARENTDEPTID ;
				}
				_deptbi.序号 = this.ORDERNUMBER  ;
				_deptbi.部门名称 = this.DEPTNAME ;
				_deptbi.部门编号 = this.IDValue;
				// The companion insert's return value is not checked: the method returns true
				// whenever base.Insert succeeded.
				_deptbi.Insert();

				return true ;
			}
			else
				return false ;

		}

		public override bool InsertRows(System.Data.DataView dv)
		{
			this.ProcessException("增加多行失败","如果连接了考勤机程序，只能增加一条记录！");
			return false;
		
		}

		
		public override bool Update()
		{
			if(this.IDValue!=null && this.IDValue.Length>0)
			{
				// The companion fields are filled before base.Update runs, but the companion is
				// only written if the base update succeeds.
				_deptbi.IDValue = this.IDValue ;

				if (this.PARENTDEPTID == "-1" )
				{
					_deptbi.上级 = "0" ;
				}
				else
				{
					_deptbi.上级 = this.PARENTDEPTID ;
				}
				_deptbi.序号 = this.ORDERNUMBER  ;
				_deptbi.部门名称 = this.DEPTNAME ;
				_deptbi.部门编号 = this.IDValue;

				if(base.Update())
				{
					_deptbi.Update();
					return true ;
				}
				else
					return false ;
			}
			else
				return this.Insert();
		}
		public J2DeptBO()
		{
		}


	}
}
