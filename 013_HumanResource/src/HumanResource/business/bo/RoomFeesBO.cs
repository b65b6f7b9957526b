/*
 * Reads monthly room fee records and splits a room's water and electricity charges among the
 * employees who lived in it that month. QueryByCondition is the shared query path, and the two
 * meter lookups reuse it with an ordered condition. Account and Disaccount first load one fee
 * record through Retrieve, then work out each lodger's days from current and past lodging data.
 * Account posts each lodger's share as an employee charge and Disaccount removes the same share,
 * and both then save the settled flag through Update. EscapeSql doubles quotes in every value
 * placed inside SQL text.
 */
namespace humanresource.business.bo 
{
	using System;
	using System.Collections;
	using System.Data;
	using rennenex.business;
	using rennenex.db;
	using humanresource.business.bi;
	using ABusinessFactory = humanresource.business.ABusinessFactory;
	public class RoomFeesBO: DefaultRoomFeesBO,RoomFeesBI
	{
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try 
			{
				// The right outer joins keep every fee row even when its room or dormitory row is
				// missing; in that case the joined columns are null. The outer select then lets
				// callers filter on dormitoryname and roomno as plain columns.
				string sql="SELECT roomfeesid,roomfeesmonth,roomid,dormitoryname,roomno,watermeterstart,watermeterend,waterprice,waterfees,elecmeterstart,elecmeterend,elecprice,elecfees,managefees,iscounted,description from (SELECT dbo.t_roomfees.*, dbo.t_room.deptid, dbo.t_room.roomno,dbo.t_dormitory.dormitoryname, dbo.t_room.bednumber FROM dbo.t_dormitory RIGHT OUTER JOIN dbo.t_room ON dbo.t_dormitory.dormitoryid = dbo.t_room.dormitoryid RIGHT OUTER JOIN dbo.t_roomfees ON dbo.t_room.roomid = dbo.t_roomfees.roomid ) a";
				if(strWhere!=null && strWhere.Length!=0)
				{
					// The caller's text is appended as it is, so it may carry an ORDER BY after
					// the condition, as the meter lookups below do.
					sql=sql+" WHERE "+ strWhere; 
				}			
				dv=DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_roomfees");			
				// Captions are set only when IsShowChineseColumnName is on; the column names stay
				// the same either way.
				if(IsShowChineseColumnName)
				{		
					dv.Table.Columns["roomfeesid"].Caption="房间费用编号";
					dv.Table.Columns["roomfeesmonth"].Caption="月份";
					dv.Table.Columns["roomid"].Caption="房间编号";
					dv.Table.Columns["watermeterstart"].Caption="用水月初值";
					dv.Table.Columns["watermeterend"].Caption="用水月末值";
					dv.Table.Columns["waterprice"].Caption="水单价";
					dv.Table.Columns["waterfees"].Caption="水费";
					dv.Table.Columns["elecmeterstart"].Caption="用电月初值";
					dv.Table.Columns["elecmeterend"].Caption="用电月末值";
					dv.Table.Columns["elecprice"].Caption="电价";
					dv.Table.Columns["elecfees"].Caption="电费";
					dv.Table.Columns["managefees"].Caption="物业费";
					dv.Table.Columns["iscounted"].Caption="是否已结";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["dormitoryname"].Caption="宿舍名称";
					dv.Table.Columns["roomno"].Caption="房号";
				}		
			}
			catch(Exception objException)
			{
				// On failure the error is reported and dv comes back as null, or as the loaded
				// view if the error came while setting captions.
				ProcessException("检索数据集失败",objException.Message);
			}
			return dv;
		}
		/// <summary>
		/// 取得水电杂费
		/// </summary>
		public DataView GetWaterfeesElecfees(string month)
		{
			DataView dv=null;
			try 
			{
				// A null month throws inside the try, so the caller gets null back after the error
				// is reported.
				string sql=" exec p_QueryWaterfeesElecfees '"+EscapeSql(month.ToString())+"'";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_roomfees");			
				if(IsShowChineseColumnName)
				{		
					dv.Table.Columns["roomid"].Caption="房间编号";
					dv.Table.Columns["bedid"].Caption="床位编号";
					dv.Table.Columns["dormitoryid"].Caption="宿舍编号";
					dv.Table.Columns["deductwaterfee"].Caption="水费扣款";
					dv.Table.Columns["deductelecprice"].Caption="电费扣款";
					dv.Table.Columns["compensate"].Caption="赔偿扣款";
					dv.Table.Columns["monthname"].Caption="月份";
					dv.Table.Columns["startdate"].Caption="开始日期";
					dv.Table.Columns["enddate"].Caption="结束日期";
					dv.Table.Columns["roomno"].Caption="房间号";
					dv.Table.Columns["dormitoryname"].Caption="宿舍名称";
					dv.Table.Columns["bedno"].Caption="床号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工名称";
					dv.Table.Columns["WATERMETERSTART"].Caption="用水月初值";
					dv.Table.Columns["WATERMETEREND"].Caption="用水月末值";
					dv.Table.Columns["WATERPRICE"].Caption="水单价";
					dv.Table.Columns["WATERFEES"].Caption="水费";
					dv.Table.Columns["ELECMETERSTART"].Caption="用电月初值";
					dv.Table.Columns["ELECMETEREND"].Caption="用电月末值";
					dv.Table.Columns["ELECPRICE"].Caption="电价";
					dv.Table.Columns["ELECFEES"].Caption="电费";
					dv.Table.Columns["MANAGEFEES"].Caption="物业费";
					dv.Table.Columns["DESCRIPTION"].Caption="描述";
					dv.Table.Columns["WATERFEESallowance"].Caption="水费补贴费";
					dv.Table.Columns["ELECPRICESallowance"].Caption="电费补贴费";
					dv.Table.Columns["summoney"].Caption="合计";
					dv.Table.Columns["employeeid"].Caption="员工编号";					
				}		
			}
			catch(Exception objException)
			{
				ProcessException("检索数据集失败",objException.Message);
			}
			return dv;
		}
		/// <summary>
		/// 取得指定房间和指定月份的月初用水
		/// </summary>
		public decimal GetInitialWaterMeter(string roomid,string month)
		{
			decimal initial=0;
			try 
			{
				// Rows from earlier months of the same room are sorted newest first, so row 0 is
				// the latest month before the given one. This relies on year-month text sorting
				// the same as the real order, which holds when months are zero-padded.
				string cond="roomfeesmonth<'"+EscapeSql(month)+"' and roomid='"+EscapeSql(roomid)+"' order by roomfeesmonth desc";
				DataView dv=QueryByCondition(cond);
				if(dv!=null&&dv.Count>0)
				{
					// The previous month's end reading becomes this month's start reading. The
					// method returns 0 when no earlier row exists or the lookup fails.
					initial=decimal.Parse(dv[0]["watermeterend"].ToString());
				}
			}
			catch(Exception objException)
			{
				ProcessException("查询月初用水错误",objException.Message);
			}
			return initial;
		}
		/// <summary>
		/// 取得指定房间和指定月份的月初用电
		/// </summary>
		public decimal GetInitialElecMeter(string roomid,string month)
		{
			decimal initial=0;
			try 
			{
				string cond="roomfeesmonth<'"+EscapeSql(month)+"' and roomid='"+EscapeSql(roomid)+"' order by roomfeesmonth desc";
				DataView dv=QueryByCondition(cond);
				if(dv!=null&&dv.Count>0)
				{
					initial=decimal.Parse(dv[0]["elecmeterend"].ToString());
				}
			}
			catch(Exception objException)
			{
				ProcessException("查询月初用电错误",objException.Message);
			}
			return initial;
		}

		/// <summary>
		/// 根据资料主键值进行扣款
		/// </summary>
		public bool Account(string idvalue,string roomno,string dormitoryname)
		{
			LodgingBI objLodgingBI=ABusinessFactory.BusinessFactory.LodgingBI;
			LodgingHistoryBI objLodgingHistoryBI=ABusinessFactory.BusinessFactory.LodginghistoryBI;
			EmployeeFeesBI objEmployeeFeesBI=ABusinessFactory.BusinessFactory.CreateEmployeeFeesBI();
			IDValue=idvalue;
			if(Retrieve())
			{
				string month=ROOMFEESMONTH;
				// The startdate bound is compared as text against day 31 of the month, so it takes
				// in any lodging that began up to the month's end.
				string cond="roomid='"+EscapeSql(ROOMID)+"' and employeeid<>'' and not employeeid is null and startdate<='"+EscapeSql(month)+"-31'";
				DataView dv=objLodgingBI.QueryByCondition(cond);
				int count=0;
				Hashtable ht=new Hashtable();
				if(dv!=null&&dv.Count>0)
				{
					for(int i=0;i<dv.Count;i++)
					{
						DateTime startdate=DateTime.Parse(dv[i]["startdate"].ToString());
						DateTime temp=DateTime.Parse(month+"-01");
						// Example: in a 30-day month a lodger who started on the 11th gives
						// ts.Days = 10, so 30 - 10 = 20 days. A start on or before the 1st counts
						// the whole month.
						int days=DateTime.DaysInMonth(temp.Year,temp.Month);
						TimeSpan ts=startdate-temp;
						if(ts.Days>0)
						{
							days=days-ts.Days;
							count+=days;
						}
						else
						{
							count+=days;
						}
						// Add throws if the current lodging data holds the same employee twice. No
						// try block surrounds this method, so the exception reaches the caller.
						ht.Add(dv[i]["employeeid"].ToString(),days);
					}
				}
				// Past stays are matched by room number and dormitory name, and only those that
				// overlap the month at least in part are taken.
				cond="roomno='"+EscapeSql(roomno)+"' and dormitoryname='"+EscapeSql(dormitoryname)+"' and employeeid<>'' and not employeeid is null and startdate<='"+EscapeSql(month)+"-31' and enddate>='"+EscapeSql(month)+"-01'";
				dv=objLodgingHistoryBI.QueryByCondition(cond);
				if(dv!=null&&dv.Count>0)
				{
					for(int i=0;i<dv.Count;i++)
					{
						DateTime startdate=DateTime.Parse(dv[i]["startdate"].ToString());
						DateTime enddate=DateTime.Parse(dv[i]["enddate"].ToString());
						DateTime temp=DateTime.Parse(month+"-01");
						int days=DateTime.DaysInMonth(temp.Year,temp.Month);
						DateTime tempEnd=DateTime.Parse(month+"-"+days.ToString("00"));
						TimeSpan ts=startdate-temp;//开始时间比月初大
						if(ts.Days<0)
						{
							// Here the stay began before the month. Example: in a 31-day month
							// with an end on the 20th, tempEnd - enddate is 11, so 31 - 11 - 1 =
							// 19 days.
							days=days-Math.Max((tempEnd-enddate).Days,0)-1;
							count+=days;												
							// The same employee can have current and past stays, or several past
							// stays, in one month. Their days are added into one total.
							if(ht[dv[i]["employeeid"].ToString()]==null)
							{
								ht.Add(dv[i]["employeeid"].ToString(),days);
							}
							else
							{
								days=days+int.Parse(ht[dv[i]["employeeid"].ToString()].ToString());
								ht[dv[i]["employeeid"].ToString()]=days;
							}
						}
						else
						{
							// A start on the 1st gives ts.Days = 0 and lands here. Example: in a
							// 30-day month, a start on the 5th and an end on the 25th give 30 - 4
							// - 1 = 25, then 25 - 5 = 20 days.
							days=days-ts.Days-1;
							ts=tempEnd-enddate;
							if(ts.Days>0)
							{
								days=days-ts.Days;
							}
							count+=days;
							if(ht[dv[i]["employeeid"].ToString()]==null)
							{
								ht.Add(dv[i]["employeeid"].ToString(),days);
							}
							else
							{
								days=days+int.Parse(ht[dv[i]["employeeid"].ToString()].ToString());
								ht[dv[i]["employeeid"].ToString()]=days;
							}
						}
					}
				}
				if(ht.Count>0)
				{
					decimal waterfee=decimal.Parse(WATERFEES);
					decimal elecfee=decimal.Parse(ELECFEES);
					System.Collections.IDictionaryEnumerator objEmployeeEnum=ht.GetEnumerator();
					while(objEmployeeEnum.MoveNext())
					{
						// count is the total of all lodgers' days, so the shares add up to the
						// whole fee. Example: 20 and 10 days of 30 split a water fee of 90 into 60
						// and 30. If every share is 0 days, count is 0 and the division throws.
						decimal rate=decimal.Parse(objEmployeeEnum.Value.ToString())/(decimal)count;
						decimal fee=waterfee*rate;
						objEmployeeFeesBI.AddEmployeeWaterFees(objEmployeeEnum.Key.ToString(),month,fee);
						fee=elecfee*rate;
						objEmployeeFeesBI.AddEmployeeElecFees(objEmployeeEnum.Key.ToString(),month,fee);
					}
				}
				else
				{
					// With no lodgers, no charge is posted and the record stays unsettled.
					ProcessException("扣款失败","扣款月份没有入住的员工信息！");
					return false;
				}
				// The charges are posted before the flag is saved, so a false return from Update
				// still leaves them posted.
				ISCOUNTED="是";
				if(Update())
					return true;
			}
			return false;
		}

		/// <summary>
		/// 冲减已扣款的项目
		/// </summary>
		public bool Disaccount(string idvalue,string roomno,string dormitoryname)
		{
			// Day shares are worked out exactly as in Account. This way each removal matches what
			// Account added, as long as the lodging data has not changed since.
			LodgingBI objLodgingBI=ABusinessFactory.BusinessFactory.LodgingBI;
			LodgingHistoryBI objLodgingHistoryBI=ABusinessFactory.BusinessFactory.LodginghistoryBI;
			EmployeeFeesBI objEmployeeFeesBI=ABusinessFactory.BusinessFactory.CreateEmployeeFeesBI();
			IDValue=idvalue;
			if(Retrieve())
			{
				string month=ROOMFEESMONTH;
				string cond="roomid='"+EscapeSql(ROOMID)+"' and employeeid<>'' and not employeeid is null and startdate<='"+EscapeSql(month)+"-31'";
				DataView dv=objLodgingBI.QueryByCondition(cond);
				int count=0;
				Hashtable ht=new Hashtable();
				if(dv!=null&&dv.Count>0)
				{
					for(int i=0;i<dv.Count;i++)
					{
						DateTime startdate=DateTime.Parse(dv[i]["startdate"].ToString());
						DateTime temp=DateTime.Parse(month+"-01");
						int days=DateTime.DaysInMonth(temp.Year,temp.Month);
						TimeSpan ts=startdate-temp;
						if(ts.Days>0)
						{
							days=days-ts.Days;
							count+=days;
						}
						else
						{
							count+=days;
						}
						// Here too, a repeated employee in current lodging makes Add throw.
						ht.Add(dv[i]["employeeid"].ToString(),days);
					}
				}
				cond="roomno='"+EscapeSql(roomno)+"' and dormitoryname='"+EscapeSql(dormitoryname)+"' and employeeid<>'' and not employeeid is null and startdate<='"+EscapeSql(month)+"-31' and enddate>='"+EscapeSql(month)+"-01'";
				dv=objLodgingHistoryBI.QueryByCondition(cond);
				if(dv!=null&&dv.Count>0)
				{
					for(int i=0;i<dv.Count;i++)
					{
						DateTime startdate=DateTime.Parse(dv[i]["startdate"].ToString());
						DateTime enddate=DateTime.Parse(dv[i]["enddate"].ToString());
						DateTime temp=DateTime.Parse(month+"-01");
						int days=DateTime.DaysInMonth(temp.Year,temp.Month);
						DateTime tempEnd=DateTime.Parse(month+"-"+days.ToString("00"));
						TimeSpan ts=startdate-temp;//开始时间比月初大
						if(ts.Days<0)
						{
							days=days-Math.Max((tempEnd-enddate).Days,0)-1;
							count+=days;
							// A repeated employee's days are added to the existing total through a
							// direct int cast.
							if(ht.ContainsKey(dv[i]["employeeid"].ToString()))
							{
								ht[dv[i]["employeeid"].ToString()]=(int)ht[dv[i]["employeeid"].ToString()]+days;
							}
							else
							{
								ht.Add(dv[i]["employeeid"].ToString(),days);
							}
						}
						else
						{
							days=days-ts.Days-1;
							ts=tempEnd-enddate;
							if(ts.Days>0)
							{
								days=days-ts.Days;
							}
							count+=days;
							if(ht.ContainsKey(dv[i]["employeeid"].ToString()))
							{
								ht[dv[i]["employeeid"].ToString()]=(int)ht[dv[i]["employeeid"].ToString()]+days;
							}
							else
							{
								ht.Add(dv[i]["employeeid"].ToString(),days);
							}
						}
					}
				}
				if(ht.Count>0)
				{
					decimal waterfee=decimal.Parse(WATERFEES);
					decimal elecfee=decimal.Parse(ELECFEES);
					System.Collections.IDictionaryEnumerator objEmployeeEnum=ht.GetEnumerator();
					while(objEmployeeEnum.MoveNext())
					{
						decimal rate=decimal.Parse(objEmployeeEnum.Value.ToString())/(decimal)count;
						decimal fee=waterfee*rate;
						objEmployeeFeesBI.RemoveEmployeeWaterFees(objEmployeeEnum.Key.ToString(),month,fee);
						fee=elecfee*rate;
						objEmployeeFeesBI.RemoveEmployeeElecFees(objEmployeeEnum.Key.ToString(),month,fee);
					}
				}
				// Unlike Account, an empty lodger set is not treated as an error: the record is
				// still marked unsettled and saved.
				ISCOUNTED="否";
				if(Update())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Doubling each single quote keeps the value inside its quoted SQL literal. A null value
		/// stays null, and string concatenation adds nothing for it.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		public RoomFeesBO() : base()
		{
		}
	}
}
