/*
 * Extends the room business object with a query that adds each room's dormitory name, plus counts
 * of beds, occupied beds and rooms. It reuses the base error path: each method catches exceptions,
 * reports through ProcessException and returns a fallback value. GetDormitoryRoom builds a filter
 * and passes it to the overridden QueryByCondition, so its conditions apply to the joined result.
 */
using System;
using rennenex.business;
using humanresource.business.bi;
using humanresource.business.bo;
using System.Data;

namespace humanresource.business.bo
{
	/// <summary>
	/// RoomBO 的摘要说明。
	/// </summary>
	public class RoomBO:DefaultRoomBO, RoomBI
	{
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// The join sits inside derived table a, so strWhere can use dormitoryname as well
				// as room columns; a room with no matching dormitory still appears, with a null
				// name.
				string sql = "SELECT roomid,dormitoryid,dormitoryname,roomno,status,bednumber,honor,equipment,WATERFEESallowance,ELECPRICESallowance,description,deptid FROM (SELECT dbo.t_room.*, dbo.t_dormitory.dormitoryname FROM dbo.t_room LEFT OUTER JOIN dbo.t_dormitory ON dbo.t_room.dormitoryid = dbo.t_dormitory.dormitoryid) a";

				if (strWhere != null && strWhere.Length > 0) 
				{
					sql = sql + " WHERE " + strWhere;
				}
				dv = rennenex.db.DBAccessFactory.GetDBAccess().QueryDataView(sql, "t_room");
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["roomid"].Caption = "房间编号";
					dv.Table.Columns["dormitoryid"].Caption = "宿舍编号";
					dv.Table.Columns["roomno"].Caption = "房号";
					dv.Table.Columns["status"].Caption = "状态";
					dv.Table.Columns["bednumber"].Caption = "床位数";
					dv.Table.Columns["honor"].Caption = "获得荣誉";
					dv.Table.Columns["equipment"].Caption = "装备";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["deptid"].Caption = "部门编号";
					dv.Table.Columns["WATERFEESallowance"].Caption = "水量补贴";
					dv.Table.Columns["ELECPRICESallowance"].Caption = "电量补贴";
					dv.Table.Columns["dormitoryname"].Caption = "宿舍名称";
				}
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return dv;
		}
		#region GetDormitoryRoom
		/// <summary>
		/// 根据部门条件得到宿舍房间DataView
		/// </summary>
		/// <param name="deptcondition">部门条件</param>
		/// <param name="dormitoryid">宿舍编号</param>
		/// <returns>宿舍房间</returns>
		public DataView GetDormitoryRoom(string deptcondition, string dormitoryid)
		{
			string wherecondition = null;
			// Example: dormitoryid "D1" with deptcondition "deptid='X'" gives dormitoryid ='D1'
			// and (deptid='X'); with neither set, null is passed and all rooms are returned.
			if (dormitoryid != null && dormitoryid.Length>0)
			{
				wherecondition = "dormitoryid ='" + rennenex.util.StringConvert.ToSqlString(dormitoryid) + "'";
			}
			if (deptcondition != null && deptcondition.Length>0)
			{
				if (wherecondition != null)
				{
					wherecondition = wherecondition + " and (" + deptcondition + ")";
				}
				else
				{
					// wherecondition is null here, and C# treats a null operand in string
					// concatenation as empty, so the result is just the parenthesised department
					// condition.
					wherecondition = wherecondition + "(" + deptcondition + ")"; 
				}
			}
			return QueryByCondition(wherecondition);	
		}

		#endregion

		/// <summary>
		/// 查询总床位数
		/// </summary>
		/// <returns>总床位数</returns>
		public int GetBedCount()
		{
			int intBedCount = 0;
			try
			{
				// Counts t_bed rows for this object's ROOMID, which must already be set, for
				// example by Retrieve.
				string sql = "SELECT COUNT(*) FROM t_bed WHERE roomid='" + rennenex.util.StringConvert.ToSqlString(this.ROOMID) + "'";
				object[] rowValue = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if (rowValue!=null)
				{
					// Convert.ToInt16 throws for counts above 32767; the catch then reports the
					// error and 0 is returned, the same as for a room with no beds.
					intBedCount = Convert.ToInt16(rowValue[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return intBedCount;
		}

		/// <summary>
		/// 查询安排人员数
		/// </summary>
		/// <returns>已安排人数</returns>
		public int GetEmployeeCount()
		{
			int retValue = 0;
			try
			{
				// A bed counts as occupied only when its employeeid is neither null nor an empty
				// string.
				string sql = "SELECT COUNT(*) FROM t_bed WHERE employeeid<>'' and NOT employeeid IS NULL and roomid='" + rennenex.util.StringConvert.ToSqlString(this.ROOMID) + "'";
				object[] rowValue = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if (rowValue!=null)
				{
					retValue = Convert.ToInt16(rowValue[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return retValue;
		}

		/// <summary>
		/// 检索
		/// </summary>
		public int GetRoomCount(string strWhere)
		{
			int intRoomCount=0;
			try
			{
				// Counts rows of v_roomhuman; a null or empty filter counts all rows, and any
				// failure returns 0.
				string sql = "SELECT COUNT(*) FROM v_roomhuman";
				if (strWhere != null && strWhere.Length > 0) 
				{
					sql = sql + " WHERE " + strWhere;
				}
				object[] rowValue = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if (rowValue!=null)
				{
					intRoomCount = Convert.ToInt16(rowValue[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return intRoomCount;
		}

	}
}
