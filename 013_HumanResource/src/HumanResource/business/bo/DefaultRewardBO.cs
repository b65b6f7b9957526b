/*
 * Reads and writes rows of the t_reward table, one row per instance, with every column held as a
 * string property. The single-row methods Retrieve, Insert, Update and Delete build SQL from those
 * properties and key on REWARDID, so REWARDID must be set before calling them. QueryByCondition,
 * GetCountByCondition and DeleteByCondition append a caller-supplied WHERE clause verbatim.
 * UpdateRows and InsertRows write a whole DataView inside one transaction. No method throws
 * database errors to the caller: each catches them, routes the message through FireBusinessError
 * to the log, and returns false, null or -1 instead.
 */
using humanresource.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.util;

namespace humanresource.business.bo
{
	public class DefaultRewardBO : DefaultRewardBI
	{
		/// <summary>
		/// Primary key of the row; IDValue reads and writes this same field, and Retrieve, Update
		/// and Delete all locate the row through it.
		/// </summary>
		private string rewardid;
		private string employeeid;
		private string rewardtype;
		private string amount;
		private string rewarddate;
		private string ispayed;
		private string description;
		private string rewardno;
		private string rewarditems;
		private string status;
		private string auditor;
		/// <summary>
		/// Holds an ID that NewID returns once; it stays null until NewID is assigned.
		/// </summary>
		private string newid;

        public event BusinessErrorEventHandler FireBusinessError;
		
		/// <summary>
		/// Subscribing here means every ProcessException call, unless the handler is removed later,
		/// reaches OnFireBusinessError and is written to the log.
		/// </summary>
		public DefaultRewardBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		/// <summary>
		/// Turns a caught exception into a FireBusinessError event carrying the message and a short
		/// operation description; callers then return their failure value.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));			
		}
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			// Only the error message is logged; the operation description in e is not written.
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		
		public string REWARDID
		{
			get
			{
				return this.rewardid;
			}
			set
			{
				this.rewardid = value;
			}
		}

		/// <summary>
		/// 员工编号
		/// </summary>
		public string EMPLOYEEID
		{
			get
			{
				return this.employeeid;
			}
			set
			{
				this.employeeid = value;
			}
		}

		/// <summary>
		/// 奖惩类型
		/// </summary>
		public string REWARDTYPE
		{
			get
			{
				return this.rewardtype;
			}
			set
			{
				this.rewardtype = value;
			}
		}

		/// <summary>
		/// 金额
		/// </summary>
		public string AMOUNT
		{
			get
			{
				return this.amount;
			}
			set
			{
				this.amount = value;
			}
		}

		/// <summary>
		/// 日期
		/// </summary>
		public string REWARDDATE
		{
			get
			{
				return this.rewarddate;
			}
			set
			{
				this.rewarddate = value;
			}
		}

		/// <summary>
		/// 是否已付
		/// </summary>
		public string ISPAYED
		{
			get
			{
				return this.ispayed;
			}
			set
			{
				this.ispayed = value;
			}
		}

		/// <summary>
		/// 备注
		/// </summary>
		public string DESCRIPTION
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		/// <summary>
		/// 奖惩单号
		/// </summary>
		public string REWARDNO
		{
			get
			{
				return this.rewardno;
			}
			set
			{
				this.rewardno = value;
			}
		}

		/// <summary>
		/// 奖惩项目
		/// </summary>
		public string REWARDITEMS
		{
			get
			{
				return this.rewarditems;
			}
			set
			{
				this.rewarditems = value;
			}
		}

		/// <summary>
		/// 状态
		/// </summary>
		public string STATUS
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		/// <summary>
		/// 审核人
		/// </summary>
		public string AUDITOR
		{
			get
			{
				return this.auditor;
			}
			set
			{
				this.auditor = value;
			}
		}

		/// <summary>
		/// Defaults to true, so QueryByCondition labels its columns with Chinese captions unless a
		/// caller switches this off.
		/// </summary>
		private bool bChinese=true;
		/// <summary>
		/// 数据查询的列名是否用中文显示
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get
			{
				return this.bChinese;
			}
			set
			{
				this.bChinese =value;
			}
		}
        /// <summary>
        /// 用于记录操作中影响的ID主键
        /// </summary>
        public string IDValue
        {
            // Shares the rewardid field with REWARDID, so setting either one changes the key used
            // by Retrieve, Update and Delete.
            get { return rewardid; }
            set { rewardid = value; }
        }

        /// <summary>
        /// 获得ID主键的新值
        /// </summary>
        public virtual string NewID
        {
            get
            {
                // A preset ID is handed out exactly once and then cleared. For example, after
                // NewID = "X", the first read returns "X" and the second read asks the database
                // for a fresh ID.
                if (this.newid != null)
                {
                    string strTmp = this.newid;
                    this.newid = null;
                    return strTmp;
                }
                else
                    return rennenex.db.DBAccessFactory.GetDBAccess().GetNewId("t_reward");
            }
            set
            {
                this.newid = value;
            }
        }

		public virtual System.Data.DataView QueryByCondition(string strWhere)
		{
			System.Data.DataView dvResult = null;
			try
			{ 
				// The column order here matches the caption assignments below and the positional
				// reads in Retrieve.
				string sql="SELECT rewardid,employeeid,rewardtype,amount,rewarddate,ispayed,description,rewardno,rewarditems,status,auditor FROM t_reward";
				// A null or empty condition selects every row; any other text is appended after
				// WHERE unchanged.
				if(strWhere!=null && strWhere.Length>0)
				{
					sql+=" WHERE "+strWhere;
				}
				dvResult = DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_reward");
				// Captions only change display labels, so callers still index columns by their
				// English names.
				if(this.IsShowChineseColumnName)
				{
					dvResult.Table.Columns["rewardid"].Caption="奖罚编号";
					dvResult.Table.Columns["employeeid"].Caption="员工编号";
					dvResult.Table.Columns["rewardtype"].Caption="奖罚类型";
					dvResult.Table.Columns["amount"].Caption="金额";
					dvResult.Table.Columns["rewarddate"].Caption="日期";
					dvResult.Table.Columns["ispayed"].Caption="是否已付";
					dvResult.Table.Columns["description"].Caption="备注";
					dvResult.Table.Columns["rewardno"].Caption="奖罚单号";
					dvResult.Table.Columns["rewarditems"].Caption="奖罚项目";
					dvResult.Table.Columns["status"].Caption="状态";
					dvResult.Table.Columns["auditor"].Caption="审核人";
				}
			}
			catch(System.Exception e)
			{
				// If the query itself fails, null is returned. If only the caption step fails, the
				// already-loaded view is still returned.
				ProcessException("检索数据集失败",e.Message);
			}
			return dvResult;
		}
		
		public virtual bool Retrieve()
		{
			bool bResult=false;
			try
			{ 
				// The row is looked up by the current REWARDID, which must be assigned before this
				// call.
				string sql="SELECT rewardid,employeeid,rewardtype,amount,rewarddate,ispayed,description,rewardno,rewarditems,status,auditor FROM t_reward WHERE rewardid='"+StringConvert.ToSqlString(this.REWARDID)+"'";
				object[] os = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				// When no row matches, the properties keep their old values and false is returned.
				if(os!=null)
				{
				// The fields are copied by position in the SELECT order. A database null converts
				// to an empty string through DBNull.ToString, not to a null property.
				this.REWARDID=os[0].ToString(); 
				this.EMPLOYEEID=os[1].ToString(); 
				this.REWARDTYPE=os[2].ToString(); 
				this.AMOUNT=os[3].ToString(); 
				this.REWARDDATE=os[4].ToString(); 
				this.ISPAYED=os[5].ToString(); 
				this.DESCRIPTION=os[6].ToString(); 
				this.REWARDNO=os[7].ToString(); 
				this.REWARDITEMS=os[8].ToString(); 
				this.STATUS=os[9].ToString(); 
				this.AUDITOR=os[10].ToString(); 
					bResult = true;
				}
			}
			catch(System.Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return bResult;
		}

		/// <summary>
		/// Returns -1 both when the query fails and when no record comes back, so -1 cannot be
		/// confused with a real count of zero.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{ 
				string sql="SELECT COUNT(*) FROM t_reward";
				if(strWhere!=null && strWhere.Length>0)
					sql+=" WHERE "+strWhere;
				object[] oResult = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);;
				if(oResult!=null)
				
					{
						// COUNT(*) arrives as the first field of a single record; it is converted
						// through its string form.
						return System.Convert.ToInt32(oResult[0].ToString());
					}
			}
			catch(System.Exception e)
			{
				ProcessException("根据条件查询记录数失败",e.Message);
			}
			return -1;
		}

		public virtual bool Delete()
		{
			bool bResult=false;
			// Without a key nothing is sent and false is returned, and no error event is raised.
			if(this.REWARDID!=null && this.REWARDID.Length>0)
			{
				try
				{ 
					string sql="DELETE FROM t_reward WHERE rewardid='"+StringConvert.ToSqlString(this.REWARDID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					// The number of affected rows is not checked, so true is returned even when no
					// row had this ID.
					bResult=true;
				}
				catch(System.Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bResult;
		}

		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bResult=false;
			
			try
			{ 
				string sql="DELETE FROM t_reward";
				// With a null or empty condition the statement has no WHERE clause and removes
				// every row in t_reward.
				if(strWhere!=null && strWhere.Length>0)
					sql+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				bResult=true;
			}
			catch(System.Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bResult;
		}

		public virtual bool Update()
		{
			bool bResult=false;
			// A blank or whitespace-only REWARDID means the row is not yet stored, so the else
			// branch inserts it instead.
			if(this.REWARDID!=null && this.REWARDID.Trim().Length>0)
			{
				string strFieldValue="UPDATE t_reward SET ";
				// rewardid is always written first, which lets every later column start with a
				// comma. For example, with only EMPLOYEEID set, the statement becomes SET
				// rewardid=..., employeeid=... WHERE rewardid=....
				if(this.REWARDID!=null && this.REWARDID.Trim().Length>0)
				{
					strFieldValue+="rewardid='"+StringConvert.ToSqlString(this.REWARDID)+"'";
				}
				// A null property leaves its column unchanged, while an empty string is written as
				// ''.
				if(this.EMPLOYEEID!=null)
				{
					strFieldValue+=",";
					strFieldValue+="employeeid='"+StringConvert.ToSqlString(this.EMPLOYEEID)+"'";
				}
				if(this.REWARDTYPE!=null)
				{
					strFieldValue+=",";
					strFieldValue+="rewardtype='"+StringConvert.ToSqlString(this.REWARDTYPE)+"'";
				}
				// AMOUNT alone is skipped when blank, not just when null, so an empty amount never
				// overwrites the stored value.
				if(this.AMOUNT!=null && this.AMOUNT.Trim().Length>0)
				{
					strFieldValue+=",";
					strFieldValue+="amount='"+StringConvert.ToSqlString(this.AMOUNT)+"'";
				}
				if(this.REWARDDATE!=null)
				{
					strFieldValue+=",";
					strFieldValue+="rewarddate='"+StringConvert.ToSqlString(this.REWARDDATE)+"'";
				}
				if(this.ISPAYED!=null)
				{
					strFieldValue+=",";
					strFieldValue+="ispayed='"+StringConvert.ToSqlString(this.ISPAYED)+"'";
				}
				if(this.DESCRIPTION!=null)
				{
					strFieldValue+=",";
					strFieldValue+="description='"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
				}
				if(this.REWARDNO!=null)
				{
					strFieldValue+=",";
					strFieldValue+="rewardno='"+StringConvert.ToSqlString(this.REWARDNO)+"'";
				}
				if(this.REWARDITEMS!=null)
				{
					strFieldValue+=",";
					strFieldValue+="rewarditems='"+StringConvert.ToSqlString(this.REWARDITEMS)+"'";
				}
				if(this.STATUS!=null)
				{
					strFieldValue+=",";
					strFieldValue+="status='"+StringConvert.ToSqlString(this.STATUS)+"'";
				}
				if(this.AUDITOR!=null)
				{
					strFieldValue+=",";
					strFieldValue+="auditor='"+StringConvert.ToSqlString(this.AUDITOR)+"'";
				}
				strFieldValue+=" WHERE rewardid='"+StringConvert.ToSqlString(this.REWARDID)+"'";
				
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strFieldValue);
					bResult = true;
				}
				catch(System.Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				// Insert replaces REWARDID with a newly issued ID, so after this call the object
				// carries the new key.
				bResult = this.Insert();
			}
			return bResult;
		}
		public virtual bool UpdateRows(System.Data.DataView dv)
		{
			bool bResult = false;
			try
			{
				System.Collections.ArrayList arrFieldName = new System.Collections.ArrayList();
				// The key is left out of the SET list, and only columns that exist in the view's
				// table are written, so a view with fewer columns updates only those.
				for(int i=0;i<RewardEnColumn.Columns.Length;i++)
				{
					if(RewardEnColumn.Columns[i] != "rewardid" && dv.Table.Columns[RewardEnColumn.Columns[i]]!=null)
					{
						arrFieldName.Add(RewardEnColumn.Columns[i]);
					}
				}
				// All three phases (modified, added, deleted) run in one transaction, and any
				// exception rolls back the whole batch.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Switching RowStateFilter changes what dv.Count and dv[i] refer to, so each phase
				// loops only over rows in that state.
				dv.RowStateFilter=System.Data.DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank key are skipped without any error.
					if(dv[i]["rewardid"].ToString().Trim().Length > 0)
					{
						//Update 
						string strFieldValue="UPDATE t_reward SET ";
						for(int j=0;j<arrFieldName.Count;j++)
						{
							if(j>0)
							{
								strFieldValue+=",";
							}
							// Blank or whitespace-only cells are stored as SQL null; other values
							// are trimmed before being written.
							if(dv[i][arrFieldName[j].ToString()].ToString().Trim().Length==0)
							{
								strFieldValue+=arrFieldName[j]+"=null";
							}
							else
							{
								strFieldValue+=arrFieldName[j]+"='"+StringConvert.ToSqlString(dv[i][arrFieldName[j].ToString()].ToString().Trim())+"'";
							}
						}
						strFieldValue+=" WHERE rewardid='"+StringConvert.ToSqlString(dv[i]["rewardid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strFieldValue);
					}
				}
				dv.RowStateFilter=System.Data.DataViewRowState.Added;
				if(dv.Count > 0)
				{
					// One ID is reserved for every added row, whether or not the row already has a
					// key, so newids[i] lines up with row i.
					string[] newids = DBAccessFactory.GetDBAccess().GetNewIds("t_reward",dv.Count);
					for(int i=0;i<dv.Count;i++)
					{
						//Insert
						string strFieldValue="INSERT INTO t_reward (rewardid";
						for(int j=0;j<arrFieldName.Count;j++)
						{
							strFieldValue+=",";
							strFieldValue+=arrFieldName[j];
						}
						// Only rows with an empty key take the reserved ID, and the ID is written
						// back into the view so the caller sees it.
						if (dv[i]["rewardid"].ToString().Length == 0)
						dv[i]["rewardid"] = newids[i]; 
						strFieldValue+=") VALUES ('"+StringConvert.ToSqlString(dv[i]["rewardid"].ToString())+"'";
						for(int j=0;j<arrFieldName.Count;j++)
						{
							strFieldValue+=",";
							// Here the blank test trims, but non-blank values are written without
							// trimming, unlike the update phase.
							if(dv[i][arrFieldName[j].ToString()].ToString().Trim().Length==0)
							{
								strFieldValue+="null";
							}
							else
							{
								strFieldValue+="'"+StringConvert.ToSqlString(dv[i][arrFieldName[j].ToString()].ToString())+"'";
							}
						}
						strFieldValue+=")";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strFieldValue);
					}
				}
				dv.RowStateFilter=System.Data.DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					// This reuses the single-row Delete and overwrites this object's REWARDID with
					// each deleted row's key.
					this.IDValue = dv[i]["rewardid"].ToString();
					// Delete reports failure by returning false rather than throwing, so the throw
					// is needed to reach the rollback in the catch block.
					if(!this.Delete()) throw new System.Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after a commit, so a failed batch leaves the row states
				// in place for another attempt.
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch(System.Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			// The filter is reset on both success and failure, so the caller's view shows current
			// rows again.
			dv.RowStateFilter=System.Data.DataViewRowState.CurrentRows;
			return bResult;
		}

		public virtual bool Insert()
		{
			bool bResult = false;
			string strFieldName="INSERT INTO t_reward(";
			string strValue = ") VALUES (";
			// Any REWARDID already set is discarded; the key comes from NewID, which is either a
			// preset value or a fresh database ID.
			this.REWARDID=this.NewID;
			if(this.REWARDID!=null && this.REWARDID.Trim().Length>0)
			{
				// rewardid leads the column list so each following column can be prefixed with a
				// comma in both the names and the values.
				strFieldName+="rewardid";
				strValue+="'"+StringConvert.ToSqlString(this.REWARDID)+"'";
			}
			// Null properties are left out of the statement entirely, which lets database defaults
			// or nulls apply; AMOUNT is also left out when blank.
			if(this.EMPLOYEEID!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="employeeid";
				strValue+="'"+StringConvert.ToSqlString(this.EMPLOYEEID)+"'";
			}
			if(this.REWARDTYPE!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="rewardtype";
				strValue+="'"+StringConvert.ToSqlString(this.REWARDTYPE)+"'";
			}
			if(this.AMOUNT!=null && this.AMOUNT.Trim().Length>0)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="amount";
				strValue+="'"+StringConvert.ToSqlString(this.AMOUNT)+"'";
			}
			if(this.REWARDDATE!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="rewarddate";
				strValue+="'"+StringConvert.ToSqlString(this.REWARDDATE)+"'";
			}
			if(this.ISPAYED!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="ispayed";
				strValue+="'"+StringConvert.ToSqlString(this.ISPAYED)+"'";
			}
			if(this.DESCRIPTION!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="description";
				strValue+="'"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
			}
			if(this.REWARDNO!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="rewardno";
				strValue+="'"+StringConvert.ToSqlString(this.REWARDNO)+"'";
			}
			if(this.REWARDITEMS!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="rewarditems";
				strValue+="'"+StringConvert.ToSqlString(this.REWARDITEMS)+"'";
			}
			if(this.STATUS!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="status";
				strValue+="'"+StringConvert.ToSqlString(this.STATUS)+"'";
			}
			if(this.AUDITOR!=null)
			{
				strFieldName+=",";
				strValue+=",";
				strFieldName+="auditor";
				strValue+="'"+StringConvert.ToSqlString(this.AUDITOR)+"'";
			}
			strFieldName = strFieldName + strValue + ")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strFieldName);
				bResult = true;
			}
			catch(System.Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bResult;
		}


		/// <summary>
		/// 插入数据集的多条操作
		/// </summary>
		public virtual bool InsertRows(System.Data.DataView dv)
		{
			bool bResult=false;
			// An empty or null view returns false without raising an error event.
			if(dv==null || dv.Count==0)
			{
				return false;
			}
			try
			{
				System.Collections.ArrayList arrFieldName = new System.Collections.ArrayList();
				// IDs are reserved before the transaction begins, one per row, indexed the same
				// way as the rows.
				string[] newids = DBAccessFactory.GetDBAccess().GetNewIds("t_reward",dv.Count);
				for(int i=0;i<RewardEnColumn.Columns.Length;i++)
				{
					// Unlike UpdateRows, rewardid is kept in this list when the table has that
					// column, so the key is inserted along with the other fields.
					if(dv.Table.Columns[RewardEnColumn.Columns[i]]!=null)
					{
						arrFieldName.Add(RewardEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for(int i=0;i<dv.Count;i++)
				{
					string sql="INSERT INTO t_reward (";
					for(int j=0;j<arrFieldName.Count;j++)
					{
						if (j>0)
						{
							sql+=",";
						}
						sql+=arrFieldName[j];
					}
					sql+=") VALUES (";

					// Rows that already have a key keep it; the rest take their reserved ID, which
					// is also written back into the view.
					if (dv[i]["rewardid"] == null || dv[i]["rewardid"].ToString().Length == 0)
						dv[i]["rewardid"] = newids[i];

					for(int j=0;j<arrFieldName.Count;j++)
					{
						if (j>0)
						{
							sql+=",";
						}
						// Blank or whitespace-only cells become SQL null; other values are
						// inserted untrimmed.
						if( dv[i][arrFieldName[j].ToString()].ToString().Trim().Length==0)
						{
							sql+="null";
						}
						else
						{
							sql+="'"+StringConvert.ToSqlString(dv[i][arrFieldName[j].ToString()].ToString())+"'";
						}
					}
					sql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Clears the Added state after commit so a later UpdateRows call on the same view
				// does not insert these rows again.
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch(System.Exception e)
			{
				// On any failure the transaction is rolled back, the row states are left
				// unchanged, and false is returned.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return bResult;
		}
	}
}
