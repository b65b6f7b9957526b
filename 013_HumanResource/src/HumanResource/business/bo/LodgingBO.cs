/*
 * Provides lodging operations over beds and dormitories: listing and statistics queries, a
 * single-record lookup by bed or by employee, and move-in and move-out steps. Move-in requests,
 * audits and reversals each build a fresh BedBO and write the bed row through its Update. Move-out
 * copies the current occupant into a lodging history record and clears the bed inside one database
 * transaction. MoveIn and MoveOut work through Retrieve and this object's own fields, so BEDID and
 * EMPLOYEEID decide which lookup runs. Every failure is reported through ProcessException and
 * surfaces as a false or null result rather than an exception.
 */
using System;
using System.Data;

using rennenex.business;
using rennenex.business.bi;
using static rennenex.business.ABusinessFactory;
using rennenex.db;

using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// LodgingBO implementation
	/// </summary>
	public class LodgingBO : DefaultLodgingBO, LodgingBI
	{
		/// <summary>
		/// Forwards only the exception's message to the inherited string-based ProcessException, so
		/// callers in this class can pass the caught exception directly.
		/// </summary>
		public void ProcessException(string strOperateInfo, Exception e)
		{
			ProcessException(strOperateInfo, e.Message);
		}

        /// <summary>
        /// Returns null if anything in the query or the caption setup throws, because dataView is
        /// assigned only on success and the catch reports the error without rethrowing.
        /// </summary>
        public override DataView QueryByCondition(string strWhere)
        {
            DataView dataView = null;
            try
            {
                // The select is wrapped as derived table "a", so a strWhere condition refers to
                // the output column names of the inner query. The {0} placeholder is filled below
                // with department-name columns, each ending in a comma so that it fits before
                // dormitoryname.
                string strSQL = "select * from (SELECT bedid,v_lodging.deptid,{0} v_lodging.dormitoryname" +
                    ",v_lodging.dormitoryaddress,v_lodging.telephone,v_lodging.roomid,v_lodging.roomno,v_lodging.bedno,v_lodging.bedstatus" +
                    ",v_lodging.startdate,v_lodging.employeeid,v_lodging.employeeno,v_lodging.employeename,v_lodging.description FROM v_lodging " +
                    " left join u_parentdepts on v_lodging.deptid=u_parentdepts.deptid) a";

                // Each organisation-level row adds one parent-name column. When there are no
                // levels, or the level query returns null, a single aliased deptname column is
                // used instead.
                DataView dv = rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI().QueryByCondition(null);
                if (dv == null || dv.Count == 0)
                {
                    strSQL = strSQL.Replace("{0}", "deptname as 部门名称,");
                }
                else
                {
                    string strColumns = "";
                    for(int i=0;i<dv.Count;i++)
                    {
                        // Column 1 of each level row becomes the alias. For example, two levels
                        // whose names are A and B give "parent1name as A,parent2name as B,".
                        strColumns += "parent" + (i+1).ToString()+ "name as "+dv[i][1]+",";
                    }
                    strSQL = strSQL.Replace("{0}", strColumns);
                }    

                if (strWhere != null && strWhere.Length != 0)
                {
                    strSQL = strSQL + " WHERE " + strWhere;
                }

                dataView = DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_lodging");

                // Captions are applied only when the Chinese-name flag is set. Each indexer names
                // a column of the inner select, so renaming one of those columns there means
                // changing it here too.
                if (IsShowChineseColumnName)
                {
                    dataView.Table.Columns["bedid" ].Caption = "床位编号";
                    dataView.Table.Columns["dormitoryname"].Caption = "宿舍名称";
                    dataView.Table.Columns["dormitoryaddress"].Caption = "宿舍地址";
                    dataView.Table.Columns["telephone"].Caption = "宿舍电话";
                    dataView.Table.Columns["roomno"].Caption = "房号";
                    dataView.Table.Columns["bedno"].Caption = "床号";
                    dataView.Table.Columns["bedstatus"].Caption = "床位状态";
                    dataView.Table.Columns["startdate"].Caption = "开始日期";
                    dataView.Table.Columns["employeeno"].Caption = "工号";
                    dataView.Table.Columns["employeename"].Caption = "员工姓名";
                    dataView.Table.Columns["employeeid"].Caption = "员工编号";
                    dataView.Table.Columns["deptid"].Caption = "部门编号";
                    dataView.Table.Columns["description"].Caption = "备注";
                }
            }
            catch (Exception e)
            {
                ProcessException("检索数据集失败", e);
            }

            return dataView;
        }

        /// <summary>
        /// 主键检索方法
        /// <para>
        /// 根据床位编号 或 员工编号 检索单条记录
        /// </para>
		/// <returns>
		/// 如果检索到记录则为 true
		/// </returns>
		/// </summary>
		public override bool Retrieve()
		{
			// BEDID takes priority over EMPLOYEEID. With a bed id set, the inherited lookup
			// decides the result and the employee branch never runs.
			bool bRetrieve = false;
			if (this.BEDID != null && this.BEDID.Length != 0)
			{
                bRetrieve = base.Retrieve();
                return bRetrieve;
            }

			if (this.EMPLOYEEID != null && this.EMPLOYEEID.Length != 0)
			{
				try 
				{
                    // Single quotes are doubled so the employee id stays inside the SQL string
                    // literal.
                    string strSQL = "SELECT bedid,dormitoryname,dormitoryaddress,telephone,roomno,bedno,bedstatus,startdate," +
                        "employeeno,employeename,employeeid,deptid,roomid FROM v_lodging WHERE employeeid='" + this.EMPLOYEEID.Replace("'", "''") + "'";
 					
					object[] queryResult = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
					if (queryResult != null)
					{
						// Indexes follow the order of the select list above, with roomid last at
						// 12. Reordering the select means renumbering these assignments.
						this.BEDID = queryResult[0].ToString();
						this.DORMITORYNAME = queryResult[1].ToString();
						this.DORMITORYADDRESS = queryResult[2].ToString();
						this.TELEPHONE = queryResult[3].ToString();
						this.ROOMNO = queryResult[4].ToString();
						this.BEDNO = queryResult[5].ToString();
						this.BEDSTATUS = queryResult[6].ToString();
						this.STARTDATE = queryResult[7].ToString();
						this.EMPLOYEENO = queryResult[8].ToString();
						this.EMPLOYEENAME = queryResult[9].ToString();
						this.EMPLOYEEID = queryResult[10].ToString();
						this.DEPTID = queryResult[11].ToString();
                        this.ROOMID = queryResult[12].ToString();
                        bRetrieve = true;
					}
				}
				catch (Exception e)
				{
					ProcessException("根据员工检索单条记录失败", e);
				}
				return bRetrieve;
			}
			// Neither key is set, so no lookup is attempted.
			bRetrieve = false;
			return bRetrieve;
        }

        /// <summary>
        /// 申请搬入
        /// </summary>
        /// <param name="bedid">
        /// 床位编号
        /// <para>
        /// 不允许为空。
        /// </para>
        /// </param>
        /// <param name="employeeid">
        /// 员工编号
        /// <para>
        /// 不允许为空。
        /// </para>
        /// </param>
        /// <param name="strdate">
        /// 入住日期
        /// <para>
        /// 默认系统当前日期为入住日期。
        /// </para>
        /// </param>
        /// <returns>
        /// 处理成功返回真
        /// </returns>

		public bool ApplyMoveIn(string bedid, string employeeid, string strdate)
		{
			// Both ids are required. A missing one is reported and false is returned before any
			// bed is touched.
			if (employeeid == null || employeeid.Length == 0 || bedid == null || bedid.Length == 0)
			{
				ProcessException("申请搬入失败", new Exception("必须指定床位编号和员工编号！"));
				
				return false;
			}
			
			BedBO bedBO = new BedBO();
			bedBO.BEDID = bedid;
			bedBO.EMPLOYEEID = employeeid;
			bedBO.STARTDATE = strdate;
			// An empty or null date falls back to today, formatted yyyy-MM-dd.
			if( bedBO.STARTDATE == null || bedBO.STARTDATE.Length == 0 )
			{
				bedBO.STARTDATE = DateTime.Now.ToString("yyyy-MM-dd");
			}
			
			// The bed is only marked with the application status here. AuditMoveIn later sets the
			// occupied status on the same bed.
			bedBO.BEDSTATUS = "申请状态";
			return bedBO.Update();
		}
		
        /// <summary>
        /// 审核搬入
        /// </summary>
        /// <param name="bedid">
        /// 床位编号
        /// <para>
        /// 不允许为空。
        /// </para>
        /// </param>
        /// <returns>
        /// 处理成功返回真
        /// </returns>

		public bool AuditMoveIn(string bedid, string strdate)
		{
			if (bedid == null || bedid.Length == 0)
			{
				ProcessException("审核搬入失败", new Exception("必须指定床位编号！"));
				
				return false;
			}
			
			BedBO bedBO = new BedBO();
			bedBO.BEDID = bedid;
            // Unlike ApplyMoveIn, strdate is passed through unchanged, with no default to today.
            bedBO.STARTDATE = strdate;
			bedBO.BEDSTATUS = "已占";
			return bedBO.Update();
		}
		
        /// <summary>
        /// 反审核搬入
        /// </summary>
        /// <param name="bedid">
        /// 床位编号
        /// <para>
        /// 不允许为空。
        /// </para>
        /// </param>
        /// <returns>
        /// 处理成功返回真
        /// </returns>

		public bool UnAuditMoveIn(string bedid)
		{
			if (bedid == null || bedid.Length == 0)
			{
				ProcessException("审核搬入失败", new Exception("必须指定床位编号！"));
				
				return false;
			}
			
			BedBO bedBO = new BedBO();
			bedBO.BEDID = bedid;
			// The date, status and employee are set to empty strings, which clears the move-in
			// recorded on the bed.
			bedBO.STARTDATE = "";
			bedBO.BEDSTATUS = "";
			bedBO.EMPLOYEEID = "";
			return bedBO.Update();
		}
		
		/// <summary>
		/// Moves this object's employee into this object's bed. When bRemove is true, the
		/// employee's current bed is first closed through MoveOut with an end date one day before
		/// the new start. Otherwise the move is refused if the employee already holds a bed.
		/// </summary>
		public bool MoveIn( bool bRemove)
		{
			if (this.EMPLOYEEID == null || this.EMPLOYEEID.Length == 0 || this.BEDID==null || this.BEDID.Length==0)
			{
				ProcessException("员工搬入失败", new Exception("必须指定床位编号和员工编号！"));

				return false;
            }
            // The requested employee and date are copied into bedBO before Retrieve, because
            // Retrieve reloads this object's fields from the bed's row.
            BedBO bedBO = new BedBO();
			bedBO.BEDID = this.BEDID;
			bedBO.EMPLOYEEID = this.EMPLOYEEID;
			bedBO.STARTDATE = this.STARTDATE;
			// With BEDID set, Retrieve looks the bed up. A false result, such as an unknown bed,
			// makes MoveIn return false without a message.
			if (Retrieve())
			{
				// After the bed lookup, a non-empty EMPLOYEEID means the bed already has an
				// occupant.
				if (this.EMPLOYEEID != null && this.EMPLOYEEID.Length != 0)
				{
					ProcessException("员工搬入失败", new Exception("制定房间已经有员工入住！"));
					return false;
				}

				// BEDID is cleared and the requested employee is restored, so the following
				// Retrieve or MoveOut searches by employee instead of by bed.
				this.BEDID = null;
				this.EMPLOYEEID = bedBO.EMPLOYEEID;
				
				if( bedBO.STARTDATE == null || bedBO.STARTDATE.Length == 0 )
				{
					bedBO.STARTDATE = DateTime.Now.ToString("yyyy-MM-dd");
				}

				if( bRemove )
				{
					// Convert.ToDateTime throws on text it cannot parse, and MoveIn has no catch
					// of its own. For example, a start of 2020-03-01 gives an end date of
					// 2020-02-29.
					DateTime dd = System.Convert.ToDateTime(bedBO.STARTDATE.ToString());

					dd = dd.AddDays(-1);

					this.MoveOut(dd.ToString("yyyy-MM-dd"), "换床位");
				}
				else
				{
					// This lookup is by employee, so success means the employee already occupies
					// some bed.
					if (Retrieve())
					{
						ProcessException("员工搬入失败", new Exception("员工已入住其他床位！"));
						return false;
					}
				}
				
				if( bedBO.STARTDATE == null || bedBO.STARTDATE.Length == 0 )
				{
					bedBO.STARTDATE = DateTime.Now.ToString("yyyy-MM-dd");
				}	
			
				bedBO.BEDSTATUS = "已占";
				if (!bedBO.Update())
				{
					return false;
				}

				return true;
			}

            return false;
		}
		
		/// <summary>
		/// Retrieve runs first, so BEDID or EMPLOYEEID must already be set. The loaded fields then
		/// fill the history record.
		/// </summary>
		public bool MoveOut(string strDate, string strDesc)
		{

			if (this.Retrieve())
			{
				if (this.EMPLOYEEID != null && this.EMPLOYEEID.Length != 0)
				{
					DefaultLodginghistoryBO lodginghistoryBO = new DefaultLodginghistoryBO();
					BedBO bedBO = new BedBO();

					lodginghistoryBO.BEDNO = this.BEDNO;
					lodginghistoryBO.DESCRIPTION = strDesc;
					lodginghistoryBO.DORMITORYADDRESS = this.DORMITORYADDRESS;
					lodginghistoryBO.DORMITORYNAME = this.DORMITORYNAME;
					lodginghistoryBO.EMPLOYEEID = this.EMPLOYEEID;
					lodginghistoryBO.EMPLOYEENO = this.EMPLOYEENO;
					lodginghistoryBO.EMPLOYEENAME = this.EMPLOYEENAME;
					lodginghistoryBO.ENDDATE = strDate;
					lodginghistoryBO.ROOMNO = this.ROOMNO;
					lodginghistoryBO.STARTDATE = this.STARTDATE;
					lodginghistoryBO.BEDID = this.BEDID;
					lodginghistoryBO.ROOMID = this.ROOMID;

					// Clears the bed's occupant, date and status. Some fields are set to null and
					// others to empty strings, so the two are not interchangeable here.
					bedBO.BEDID = this.BEDID;
					bedBO.BEDNO = null;
					bedBO.DESCRIPTION = null;
					bedBO.EMPLOYEEID = "";
					bedBO.ROOMID = null;
					bedBO.STARTDATE = "";
					bedBO.BEDSTATUS = "";
				
					// The history insert and the bed update share one transaction. Because of the
					// && operator, the update is skipped when the insert fails, and the
					// transaction then ends with false.
					DBAccessFactory.GetDBAccess().BeginTransaction();
					if (lodginghistoryBO.Insert() && bedBO.Update())
					{
						DBAccessFactory.GetDBAccess().EndTransaction(true);
						return true;
					}
				
					DBAccessFactory.GetDBAccess().EndTransaction(false);
					return false;
				}

				ProcessException("搬出操作失败", new Exception("此床位还没有入住员工！"));
				
				return false;
			}
			
			return false;
		}

        /// <summary>
        /// Works like the two-argument MoveOut, but also stores the water-fee and electricity
        /// deductions and the compensation on the history record.
        /// </summary>
        public bool MoveOut(string strDate, string strDesc, string deductwaterfee, string deductelecprice,string compensate)
        {

            if (this.Retrieve())
            {
                if (this.EMPLOYEEID != null && this.EMPLOYEEID.Length != 0)
                {
                    DefaultLodginghistoryBO lodginghistoryBO = new DefaultLodginghistoryBO();
                    BedBO bedBO = new BedBO();

                    lodginghistoryBO.BEDNO = this.BEDNO;
                    lodginghistoryBO.DESCRIPTION = strDesc;
                    lodginghistoryBO.DORMITORYADDRESS = this.DORMITORYADDRESS;
                    lodginghistoryBO.DORMITORYNAME = this.DORMITORYNAME;
                    lodginghistoryBO.EMPLOYEEID = this.EMPLOYEEID;
                    lodginghistoryBO.EMPLOYEENO = this.EMPLOYEENO;
                    lodginghistoryBO.EMPLOYEENAME = this.EMPLOYEENAME;
                    lodginghistoryBO.ENDDATE = strDate;
                    lodginghistoryBO.DEDUCTWATERFEE = deductwaterfee;
                    lodginghistoryBO.DEDUCTELECPRICE = deductelecprice;
                    lodginghistoryBO.COMPENSATE = compensate;
                    lodginghistoryBO.ROOMNO = this.ROOMNO;
                    lodginghistoryBO.STARTDATE = this.STARTDATE;
                    lodginghistoryBO.BEDID = this.BEDID;
                    lodginghistoryBO.ROOMID = this.ROOMID;

                    bedBO.BEDID = this.BEDID;
                    bedBO.BEDNO = null;
                    bedBO.DESCRIPTION = null;
                    bedBO.EMPLOYEEID = "";
                    bedBO.ROOMID = null;
                    bedBO.STARTDATE = "";
                    bedBO.BEDSTATUS = "";

                    DBAccessFactory.GetDBAccess().BeginTransaction();
                    if (lodginghistoryBO.Insert() && bedBO.Update())
                    {
                        DBAccessFactory.GetDBAccess().EndTransaction(true);
                        return true;
                    }

                    DBAccessFactory.GetDBAccess().EndTransaction(false);
                    return false;
                }

                ProcessException("搬出操作失败", new Exception("此床位还没有入住员工！"));

                return false;
            }

            return false;
        }




		/// <summary>
		/// Runs a caller-built SET clause and WHERE condition against t_bed. It returns true only
		/// if ExecNonQuery does not throw; any exception is reported and false is returned.
		/// </summary>
		public bool UpdateWhere(string sqlstr, string strWhere)
		{
			bool bUpdateWhere = false;
			string strSQL = string.Empty;

			try 
			{
				
				if (sqlstr != null && sqlstr.Length > 0)
				{
					strSQL = " update t_bed set " + sqlstr;
				}

				if (strWhere != null && strWhere.Length > 0)
				{
					strSQL = strSQL + " where " + strWhere;
				}

				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bUpdateWhere = true;
			}
			catch (Exception e)
			{
				ProcessException("住宿更新失败", e);
			}
			return bUpdateWhere;
		}

        /// <summary>
        /// Loads the statistics view and appends a totals row that sums columns 2, 3 and 4.
        /// </summary>
        public DataView GetLodgingStatByCondition(string strWhere)
        {
            DataView dataView = null;
            try
            {
                string strSQL = "SELECT * FROM v_lodgingstastics";
                if (strWhere != null && strWhere.Length != 0)
                {
                    strSQL = strSQL + " WHERE " + strWhere;
                }

                dataView = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "v_lodgingstastics");

                int i, a, u, avail;
                i = 0;
                a = 0;
                u = 0;
                avail = 0;
                // Empty cells are skipped, so rows (3,1,2) and (4,empty,4) total 7, 1 and 6. A
                // non-numeric cell makes int.Parse throw. The catch then returns the view without
                // a totals row.
                for (i = 0; i < dataView.Count; i++)
                {
                    String s = dataView[i][2].ToString();
                    if (s.Length != 0)
                    {
                        a = a + int.Parse(s);
                    }

                    s = dataView[i][3].ToString();
                    if (s.Length != 0)
                    {
                        u = u + int.Parse(s);
                    }
                    
                    s = dataView[i][4].ToString();
                    if (s.Length != 0)
                    {
                        avail = avail + int.Parse(s);
                    }
                }

                // AddNew adds the row through the view, and EndEdit commits it to the underlying
                // table. Column 1 of the new row is left unset.
                DataRowView newdata = dataView.AddNew();

                newdata[0] = "合计：";
                newdata[2] = a;
                newdata[3] = u;
                newdata[4] = avail;
                newdata.EndEdit();

            }
            catch (Exception e)
            {
                ProcessException("查询住宿统计数据失败", e);
            }

            return dataView;
        }


	}

}
