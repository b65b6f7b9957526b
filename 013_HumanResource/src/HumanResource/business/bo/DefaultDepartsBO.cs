/*
 * Data object for one row of the departs table, reached through the shared EastRiverDBAccess of
 * ABusinessParams.BusinessParams, so InitParams must have opened that connection first. The six
 * string properties mirror the table's columns. Retrieve fills them from the row whose depart_id
 * matches, and Update, Insert and Delete build SQL text from them. Update checks
 * GetCountByCondition and hands off to Insert when no row exists, priming the one-shot NewID so
 * the caller's id survives. UpdateRows and InsertRows apply a DataView's rows inside a
 * transaction. Each failure goes through ProcessException, which raises FireBusinessError, and the
 * constructor's own handler logs it.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// DepartsBO 的摘要说明。
	/// </summary>
	public class DefaultDepartsBO:DefaultDepartsBI
	{
		#region declare variables

	
		/// <summary>
		/// Mirrors the depart_id column; IDValue and DEPART_ID both read and write this field.
		/// </summary>
		private String depart_id;
		private String inside_id;
		private String group_id;
		private String depart_name;
		private String principal;
		private String emp_prefix;
		/// <summary>
		/// One-shot id for the next NewID read; null means the next read asks the database for a
		/// fresh id.
		/// </summary>
		private String newid;
		private bool bChinese = true;
		
		#endregion
		
		#region event

		public event BusinessErrorEventHandler FireBusinessError;

		#endregion
	
		public DefaultDepartsBO()
		{
			// Subscribing here means the event has a handler whenever ProcessException raises it,
			// so each error lands in the log even if no other listener is attached.
			FireBusinessError+=new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		#region public methods


		/// <summary>
		/// 处理例外，发出错误消息事件
		/// </summary>
		/// <param name="strOperateInfo">操作信息，说明是在什么操作过程中出现的错误</param>
        /// <param name="strErrMsg">具体的错误消息信息</param>
        protected void ProcessException(string strOperateInfo, 
            string strErrMsg)
        {			
			// The error text becomes the args' message and the operation text its context;
			// OnFireBusinessError logs only the message.
			FireBusinessError( this, 
				new BusinessErrorEventArgs(strErrMsg, strOperateInfo) );
		}

		/// <summary>
		/// 记录错误消息(系统自动使用，不需要使用程序员调用)
		/// </summary>
		/// <param name="sender">发生方</param>
		/// <param name="e">错误消息参数</param>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		/// <param name="value">字符串值</param>
		/// <returns>转义后的字符串，null返回null</returns>
		protected static string EscapeSql(string value)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
			// O'Neil becomes O''Neil. A null result concatenated into SQL adds empty text, so a
			// null id gives depart_id=''.
			return value==null ? null : value.Replace("'","''");
		}


		/// <summary>
		///  DEPART_ID字段(object)。
		/// </summary>
		public String DEPART_ID
		{
			get
			{
				return depart_id;
			}
			set
			{
				depart_id = value;
			}
		}
				/// <summary>
		///  INSIDE_ID字段(object)。
		/// </summary>
		public String INSIDE_ID
		{
			get
			{
				return inside_id;
			}
			set
			{
				inside_id = value;
			}
		}
				/// <summary>
		///  GROUP_ID字段(object)。
		/// </summary>
		public String GROUP_ID
		{
			get
			{
				return group_id;
			}
			set
			{
				group_id = value;
			}
		}
				/// <summary>
		///  DEPART_NAME字段(object)。
		/// </summary>
		public String DEPART_NAME
		{
			get
			{
				return depart_name;
			}
			set
			{
				depart_name = value;
			}
		}
				/// <summary>
		///  PRINCIPAL字段(object)。
		/// </summary>
		public String PRINCIPAL
		{
			get
			{
				return principal;
			}
			set
			{
				principal = value;
			}
		}
				/// <summary>
		///  EMP_PREFIX字段(object)。
		/// </summary>
		public String EMP_PREFIX
		{
			get
			{
				return emp_prefix;
			}
			set
			{
				emp_prefix = value;
			}
		}

		/// <summary>
		/// 显示字段的中文含义, 缺省为真.
		/// </summary>
		/// <value>bool类型.</value>
		public bool IsShowChineseColumnName
		{
			get { return bChinese;}
			set { bChinese = value;}
		}

		/// <summary>
		/// 表的主关键字。
		/// </summary>
		public String IDValue
		{
			get
			{
				return depart_id;
			}
			set
			{
				depart_id = value;
			}
		}

		/// <summary>
		/// 该表新的主关键字
		/// </summary>
        public String NewID
        {
            get
            {
                // Without a primed value, the database generates an id for "departs" on every
                // read. A primed value is returned once and cleared: after NewID="D07", the first
                // read returns "D07" and the next one a generated id.
                if (newid == null)
                    return ABusinessParams.BusinessParams.EastRiverDBAccess.GetNewId("departs");
                else
                {
                    string rtn = newid;
                    newid = null;
                    return rtn;
                }
            }
            set
            {
                newid = value;
            }
        }

		#region public methods

        /// <summary>
        /// 根据条件取得数据集合
        /// </summary>
        /// <param name="strWhere"></param>
		/// <returns>数据视图，如果失败，引发错误消息，并返回null值</returns>
        public virtual DataView QueryByCondition(string strWhere)
        {
            DataView dv = null;
            try
            {
                // strWhere is appended as raw SQL text, so the caller supplies a complete
                // condition without the WHERE keyword.
                string sql = "SELECT depart_id,inside_id,group_id,depart_name,principal,emp_prefix FROM departs";


                if ((strWhere != null) && (strWhere.Length > 0))
                {
                    sql += " WHERE " + strWhere;
                }
				dv = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryDataView(sql, "departs");
				// Captions are set to the column names themselves. If the query returns no view,
				// the dereference throws, and the method reports the error and returns null.
				if( IsShowChineseColumnName )
				{
					dv.Table.Columns["depart_id"].Caption="depart_id";
					dv.Table.Columns["inside_id"].Caption="inside_id";
					dv.Table.Columns["group_id"].Caption="group_id";
					dv.Table.Columns["depart_name"].Caption="depart_name";
					dv.Table.Columns["principal"].Caption="principal";
					dv.Table.Columns["emp_prefix"].Caption="emp_prefix";
				}
            }
            catch (Exception e)
            {
                ProcessException("检索数据集失败", e.Message);
            }
            return dv;
        }

		/// <summary>
		/// 根据本类的主关键字检索一条记录。
		/// 如果成功，则成员变量的值被设置为当前记录的字段值
		/// </summary>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		public virtual bool Retrieve()
		{
			bool bRet=false;
			try
			{
				string sql="SELECT "+
					"depart_id,inside_id,group_id,depart_name,principal,emp_prefix"+
					" FROM departs WHERE depart_id='"+EscapeSql(DEPART_ID)+"'";

				// Indexes 0 to 5 follow the column order of the SELECT above.
				object[] data = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(sql);
				// When no row matches, the fields are left as they were and false is returned
				// without an error event.
				if(data!=null)
				{
					DEPART_ID=data[0].ToString();
					INSIDE_ID=data[1].ToString();
					GROUP_ID=data[2].ToString();
					DEPART_NAME=data[3].ToString();
					PRINCIPAL=data[4].ToString();
					EMP_PREFIX=data[5].ToString();

					bRet = true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return bRet;
		}

        /// <summary>
        /// 根据条件取得记录数
        /// </summary>
        /// <returns></returns>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                // Returns the count, or -1 when the query fails or returns no row. Update treats
                // only 0 as "absent", so -1 takes the UPDATE path.
                string sql = "SELECT COUNT(*) FROM departs";
                if ((strWhere != null) && (strWhere.Length > 0))
                    sql += " WHERE " + strWhere;

                object[] data = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(sql);
                if (data!=null)
                {
                    return System.Convert.ToInt32(data[0].ToString());
                }
            }
            catch (Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return -1;
        }

		/// <summary>
		/// 删除本类的主关键字指定的记录
		/// </summary>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		public virtual bool Delete() 
		{
			bool bRet = false;
			// A null or empty id issues no SQL and returns false without an error event.
			if((DEPART_ID!=null)&&(DEPART_ID.Length>0))
			{
				try
				{
					string sql="DELETE FROM departs"+
						" WHERE depart_id='"+EscapeSql(DEPART_ID)+"'";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);

					bRet = true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bRet;
		}

		/// <summary>
		/// 根据条件删除本表相应记录
		/// </summary>
		/// <param name="strWhere">条件，如果为空删除全部记录</param>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
            bool bRet = false;
            try
            {
                // An empty or null condition leaves the statement without WHERE, which removes
                // every row.
                string sql = "DELETE FROM departs";
                if ((strWhere != null) && (strWhere.Length>0))
                    sql += " WHERE " + strWhere;
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);

                bRet = true;
            }
            catch (Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return bRet;
		}

		/// <summary>
        /// 更改本类的主关键字指定的记录，如果没有存在的记录则增加此记录
		/// </summary>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
        public virtual bool Update()
        {
            bool bRet = false;
            // A null or whitespace-only id goes straight to Insert, which takes a generated id.
            if ((DEPART_ID != null) && (DEPART_ID.Trim().Length > 0))
            {
                // Priming NewID with the current id makes Insert keep it instead of asking the
                // database for a new one.
                if (GetCountByCondition("depart_id='" + EscapeSql(DEPART_ID) + "'") == 0)
                {
                    NewID = DEPART_ID;
                    return Insert();
                }
                // depart_id is known to be non-null here, so it opens the SET list and each later
                // clause can start with a comma. Null properties leave their columns untouched.
                // For example, with only DEPART_NAME also set, the text is UPDATE departs SET
                // depart_id='D01',depart_name='Sales' WHERE depart_id='D01'.
                string sql = "UPDATE departs SET ";
                if (DEPART_ID != null)
                {
                    sql += "depart_id='" + StringConvert.ToSqlString(DEPART_ID) + "'";
                }
                if (INSIDE_ID != null)
                {
                    sql += ",";
                    sql += "inside_id='" + StringConvert.ToSqlString(INSIDE_ID) + "'";
                }
                if (GROUP_ID != null)
                {
                    sql += ",";
                    sql += "group_id='" + StringConvert.ToSqlString(GROUP_ID) + "'";
                }
                if (DEPART_NAME != null)
                {
                    sql += ",";
                    sql += "depart_name='" + StringConvert.ToSqlString(DEPART_NAME) + "'";
                }
                if (PRINCIPAL != null)
                {
                    sql += ",";
                    sql += "principal='" + StringConvert.ToSqlString(PRINCIPAL) + "'";
                }
                if (EMP_PREFIX != null)
                {
                    sql += ",";
                    sql += "emp_prefix='" + StringConvert.ToSqlString(EMP_PREFIX) + "'";
                }

                sql += " WHERE depart_id='" + EscapeSql(DEPART_ID) + "'";
                // Only execution sits inside the try; a failure raises an error event and returns
                // false.
                try
                {
                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                    bRet = true;
                }
                catch (Exception e)
                {
                    ProcessException("更新记录失败", e.Message);
                }
            }
            else
                bRet = Insert();
            return bRet;
        }

		/// <summary>
		/// 根据一个DataView中对应的值，更改相应的记录
		/// </summary>
		/// <param name="dv">DataView</param>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet=false;
			try
			{
				//
				// 找出交集列名
				//
				System.Collections.ArrayList collist = new System.Collections.ArrayList();
				// A missing column name makes the DataTable column indexer return null, so only
				// columns present in both DepartsEnColumn.Columns and the view are written.
				for(int i=0;i<DepartsEnColumn.Columns.Length;i++)
				{
					if ( dv.Table.Columns[DepartsEnColumn.Columns[i]] != null ) 
					{
						collist.Add(DepartsEnColumn.Columns[i]);
					}	
				}
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				//
				//对修改的部分
				//
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string sql;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank depart_id are skipped.
					if(dv[i]["depart_id"].ToString().Trim().Length>0)
					{
						sql="UPDATE departs SET ";
						for(int j=0;j<collist.Count;j++)
						{
							if(j>0)
							{
								sql +=",";
							}
							// A value that is blank after trimming is written as SQL null; other
							// values are written trimmed.
							if(dv[i][collist[j].ToString()].ToString().Trim().Length==0)
							{
								sql +=collist[j]+"=null";
							}
							else										
								sql += collist[j] + "='"+StringConvert.ToSqlString(dv[i][collist[j].ToString()].ToString().Trim())+"'";
						}
						sql += " WHERE depart_id='"+EscapeSql(dv[i]["depart_id"].ToString())+"'";
						ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
					}
				}

				//
				//对新增的部分
				//
				dv.RowStateFilter = DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					sql="INSERT INTO departs (";
					for(int j=0;j<collist.Count;j++)
					{
						if(j>0)
						{
							sql +=",";
						}
						sql += collist[j];
					}
					sql += ") VALUES (";
					// A blank id is replaced by NewID and written back into the row, so the
					// caller's DataView ends up holding the generated id. Values here are only
					// tested for blankness, not trimmed.
					if(dv[i]["depart_id"].ToString().Length==0) dv[i]["depart_id"] = NewID;
					for(int j=0;j<collist.Count;j++)
					{
						if(j>0)
						{
							sql +=",";
						}
						if(dv[i][collist[j].ToString()].ToString().Trim().Length==0)
						{
							sql +="null";
						}
						else										
							sql += "'"+StringConvert.ToSqlString(dv[i][collist[j].ToString()].ToString())+"'";
					}
					sql +=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
				}

				//
				//对删除的部分
				//
				dv.RowStateFilter = DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					IDValue = dv[i]["depart_id"].ToString();
					// Delete catches its own errors and returns false; throwing turns that into a
					// rollback of the whole batch.
					if(!Delete()) throw new Exception("删除记录失败");
				}

				// All modified, added and deleted rows commit together.
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);

				bRet=true;
			}
			catch(Exception e)
			{
				// Any exception rolls back every statement issued since BeginTransaction, and the
				// method returns false.
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 增加一条记录.
		/// </summary>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		public virtual bool Insert()
		{
			bool bRet=false;
			// DEPART_ID is always overwritten by NewID, so an id assigned directly before calling
			// Insert is replaced by a generated one unless NewID was primed, as Update does.
			DEPART_ID = NewID;
			string sql="INSERT INTO departs(";
			string sqlvalues=") VALUES (";
			// Each non-null property adds a column name and a value at matching positions; null
			// properties are left out of both lists.
			if (DEPART_ID != null)
			{
				sql += "depart_id";
				sqlvalues += "'" + StringConvert.ToSqlString(DEPART_ID) + "'";
			}
			if (INSIDE_ID != null)
			{
				sql += ",";
				sqlvalues += ",";
				sql += "inside_id";
				sqlvalues += "'" + StringConvert.ToSqlString(INSIDE_ID) + "'";
			}
			if (GROUP_ID != null)
			{
				sql += ",";
				sqlvalues += ",";
				sql += "group_id";
				sqlvalues += "'" + StringConvert.ToSqlString(GROUP_ID) + "'";
			}
			if (DEPART_NAME != null)
			{
				sql += ",";
				sqlvalues += ",";
				sql += "depart_name";
				sqlvalues += "'" + StringConvert.ToSqlString(DEPART_NAME) + "'";
			}
			if (PRINCIPAL != null)
			{
				sql += ",";
				sqlvalues += ",";
				sql += "principal";
				sqlvalues += "'" + StringConvert.ToSqlString(PRINCIPAL) + "'";
			}
			if (EMP_PREFIX != null)
			{
				sql += ",";
				sqlvalues += ",";
				sql += "emp_prefix";
				sqlvalues += "'" + StringConvert.ToSqlString(EMP_PREFIX) + "'";
			}

			sql += sqlvalues + ")";
			try
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
				bRet = true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 根据一个DataView中对应的值，更改相应的记录
		/// </summary>
		/// <param name="dv">DataView</param>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		public virtual bool InsertRows(DataView dv)
		{
			// Unlike UpdateRows, no RowStateFilter is set, so every row the view currently shows
			// is inserted.
			bool bRet=false;
			try
			{
				//
				// 找出交集列名
				//
				System.Collections.ArrayList collist = new System.Collections.ArrayList();
				for(int i=0;i<DepartsEnColumn.Columns.Length;i++)
				{
					if ( dv.Table.Columns[DepartsEnColumn.Columns[i]] != null ) 
					{
						collist.Add(DepartsEnColumn.Columns[i]);
					}	
				}
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				string sql;
				for(int i=0;i<dv.Count;i++)
				{
					sql="INSERT INTO departs (";
					for(int j=0;j<collist.Count;j++)
					{
						if(j>0)
						{
							sql +=",";
						}
						sql += collist[j];
					}
					sql += ") VALUES (";
					// A null or empty id gets a value from NewID, one database-generated id per
					// such row.
					if(dv[i]["depart_id"]==null||dv[i]["depart_id"].ToString().Length==0) dv[i]["depart_id"] = NewID;
					for(int j=0;j<collist.Count;j++)
					{
						if(j>0)
						{
							sql +=",";
						}
						if(dv[i][collist[j].ToString()].ToString().Trim().Length==0)
						{
							sql +="null";
						}
						else										
							sql += "'"+StringConvert.ToSqlString(dv[i][collist[j].ToString()].ToString())+"'";
					}
					sql +=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);

				}
				// The inserts commit only after every row succeeds; otherwise the catch rolls them
				// back.
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				bRet=true;
			}
			catch(Exception e)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return bRet;
		}
		#endregion

		#endregion 
	}
}
