/*
 * Maps single rows of the equcard table onto an object and runs queries, counts, single-row writes
 * and batch writes through BusinessParams.EastRiverDBAccess, building each SQL statement as a
 * string with values passed through StringConvert.ToSqlString. Retrieve, Delete and Update key on
 * CARDNO; Update switches to Insert when CARDNO is blank, and Insert takes its key from NewID.
 * UpdateRows and InsertRows apply a DataView's rows inside one transaction and then accept the
 * table's changes. Database work is wrapped in try/catch, and failures are reported through
 * FireBusinessError, which the constructor wires to a log, before a failure value is returned.
 */
using System;
using System.Data;
using rennenex.business.common;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	using static humanresource.business.ABusinessParams;
	/// <summary>
	/// EquCard业务类 DefaultEquCardBO 的摘要说明。
	/// </summary>
	public class DefaultEquCardBO : DefaultEquCardBI
	{
		/// <summary>
		/// The constructor subscribes OnFireBusinessError, so after construction ProcessException
		/// has at least that handler to invoke.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		public DefaultEquCardBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}


		/// <summary>
		/// Takes a message string rather than the exception, so handlers only see e.Message.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}


		//卡号
		private string cardno;
		//员工编号
		private string emplid;
		//姓名
		private string emplname;
		//卡片类型
		private string cardtype;
		//卡片状态
		private string cardstatus;
		//变更类型
		private string chgtypeno;
		//余额有效日期
		private string balancevaliddate;
		//有效日期
		private string validdate;
		//密码
		private string pws;
		//操作日期
		private string operdate;
		//操作员
		private string operid;
		//二代卡类型
		private string drcardtype;
		//团队编号
		private string drteamid;
		//跨期日期
		private string enddate;

        /// <summary>
        /// One-shot key override: set through NewID and consumed by the next read of NewID.
        /// </summary>
        private string newid;
     
		public string CARDNO
		{
			get { return cardno; }
			set	{ cardno = value;}
		}


		public string EMPLID
		{
			get { return emplid; }
			set	{ emplid = value;}
		}


		public string EMPLNAME
		{
			get { return emplname; }
			set	{ emplname = value;}
		}


		public string CARDTYPE
		{
			get { return cardtype; }
			set	{ cardtype = value;}
		}


		public string CARDSTATUS
		{
			get { return cardstatus; }
			set	{ cardstatus = value;}
		}


		public string CHGTYPENO
		{
			get { return chgtypeno; }
			set	{ chgtypeno = value;}
		}


		public string BALANCEVALIDDATE
		{
			get { return balancevaliddate; }
			set	{ balancevaliddate = value;}
		}


		public string VALIDDATE
		{
			get { return validdate; }
			set	{ validdate = value;}
		}


		public string PWS
		{
			get { return pws; }
			set	{ pws = value;}
		}


		public string OPERDATE
		{
			get { return operdate; }
			set	{ operdate = value;}
		}


		public string OPERID
		{
			get { return operid; }
			set	{ operid = value;}
		}


		public string DRCARDTYPE
		{
			get { return drcardtype; }
			set	{ drcardtype = value;}
		}


		public string DRTEAMID
		{
			get { return drteamid; }
			set	{ drteamid = value;}
		}


		public string ENDDATE
		{
			get { return enddate; }
			set	{ enddate = value;}
		}


		private bool bChinese = true;

		/// <summary>
		/// When true, QueryByCondition assigns captions to the returned columns.
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get { return bChinese;}
			set { bChinese = value;}
		}

		/// <summary>
		/// Alias for CARDNO; UpdateRows sets it before calling Delete so the deletion targets that
		/// row's key.
		/// </summary>
		public string IDValue
		{
			get { return this.cardno;}
			set { this.cardno = value; }
		}


		/// <summary>
		/// With no value set, each read asks the database access object for a new equcard id. A set
		/// value is returned once and then cleared. Example: after NewID = "A1", the first read
		/// gives A1 and the second gives a generated id.
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if(newid == null)
					return BusinessParams.EastRiverDBAccess.GetNewId("equcard");
				else
				{
					string tmp = newid;
					newid = null;
					return tmp;
				}
			}
			set{newid = value;}
		}

		/// <summary>
		/// strWhere is inserted after WHERE as raw SQL, so it must already be valid and escaped;
		/// null or empty returns all rows. Returns null if the query throws.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
		
			try
			{
				string strSql = "SELECT CardNO,EmplID,EmplName,CardType,CardStatus,ChgTypeNo,BalanceValidDate,ValidDate,Pws,OperDate,OperId,DrCardType,DrTeamId,EndDate " + 
					"FROM equcard";

				if(strWhere!=null && strWhere.Length != 0)
				{
					strSql += " WHERE " + strWhere ;
				}

                dv = BusinessParams.EastRiverDBAccess.QueryDataView(strSql, "equcard");  

				// Each caption is set to the column's own name, so the shown headers match the
				// database column names.
				if(IsShowChineseColumnName)
				{			
					dv.Table.Columns["CardNO"].Caption =  "CardNO";			
					dv.Table.Columns["EmplID"].Caption =  "EmplID";			
					dv.Table.Columns["EmplName"].Caption =  "EmplName";			
					dv.Table.Columns["CardType"].Caption =  "CardType";			
					dv.Table.Columns["CardStatus"].Caption =  "CardStatus";			
					dv.Table.Columns["ChgTypeNo"].Caption =  "ChgTypeNo";			
					dv.Table.Columns["BalanceValidDate"].Caption =  "BalanceValidDate";			
					dv.Table.Columns["ValidDate"].Caption =  "ValidDate";			
					dv.Table.Columns["Pws"].Caption =  "Pws";			
					dv.Table.Columns["OperDate"].Caption =  "OperDate";			
					dv.Table.Columns["OperId"].Caption =  "OperId";			
					dv.Table.Columns["DrCardType"].Caption =  "DrCardType";			
					dv.Table.Columns["DrTeamId"].Caption =  "DrTeamId";			
					dv.Table.Columns["EndDate"].Caption =  "EndDate";	
				}
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return dv;
		}


		/// <summary>
		/// Loads the row whose CardNO equals CARDNO into every field, overwriting them. Returns
		/// false and leaves the fields untouched when QueryOneRecord gives null or the query
		/// throws.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bRetVal = false;

			try
			{
				string strSql = "SELECT CardNO,EmplID,EmplName,CardType,CardStatus,ChgTypeNo,BalanceValidDate,ValidDate,Pws,OperDate,OperId,DrCardType,DrTeamId,EndDate FROM equcard";
				strSql += " WHERE CardNO='" + StringConvert.ToSqlString(this.CARDNO) + "'";
				object[] objValues = BusinessParams.EastRiverDBAccess.QueryOneRecord(strSql);

				if(objValues != null)
				{	
					// Indexes 0 to 13 follow the SELECT column order, so the two lists must change
					// together. If a column comes back as DBNull, ToString yields an empty string,
					// so a later Update writes '' for most columns instead of skipping them.
					CARDNO=objValues[0].ToString();	
					EMPLID=objValues[1].ToString();	
					EMPLNAME=objValues[2].ToString();	
					CARDTYPE=objValues[3].ToString();	
					CARDSTATUS=objValues[4].ToString();	
					CHGTYPENO=objValues[5].ToString();	
					BALANCEVALIDDATE=objValues[6].ToString();	
					VALIDDATE=objValues[7].ToString();	
					PWS=objValues[8].ToString();	
					OPERDATE=objValues[9].ToString();	
					OPERID=objValues[10].ToString();	
					DRCARDTYPE=objValues[11].ToString();	
					DRTEAMID=objValues[12].ToString();	
					ENDDATE=objValues[13].ToString();	
				
					bRetVal = true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}

			return bRetVal;
		}


		/// <summary>
		/// Returns the first value of the COUNT(*) row, or -1 when the query throws or gives no
		/// row, so -1 means failure rather than a count.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql = "SELECT COUNT(*) FROM equcard";
				if(strWhere!=null && strWhere.Length!=0) strSql += " WHERE " + strWhere;
				object[] objValues = BusinessParams.EastRiverDBAccess.QueryOneRecord(strSql);
				if(objValues!=null)
				{
					return Convert.ToInt32(objValues[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}

			return -1;
		}

		/// <summary>
		/// Returns false without touching the database when CARDNO is null or empty; true only
		/// means the statement ran, not that a row existed.
		/// </summary>
		public virtual bool Delete()
		{
			bool bRetVal = false;

			if(this.CARDNO!=null && this.CARDNO.Length != 0)
			{
				try
				{
					string strSql = "DELETE FROM equcard";

					strSql += " WHERE CardNO='" + StringConvert.ToSqlString(this.CARDNO) + "'";

					BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
			
					bRetVal = true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return bRetVal;	
		}

		/// <summary>
		/// With null or empty strWhere there is no WHERE clause, and every row of equcard is
		/// removed.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRetVal = false;

			try
			{
				string strSql = "DELETE FROM equcard";
				if(strWhere!=null && strWhere.Length != 0) strSql+= " WHERE " + strWhere;
			
				BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
			
				bRetVal = true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}

			return bRetVal;

		}
	

		/// <summary>
		/// A CARDNO that is null or whitespace turns this into an Insert with a new key. Otherwise
		/// every non-null property is written; CardStatus, ChgTypeNo, DrCardType and DrTeamId are
		/// also skipped when blank, so their stored values stay.
		/// </summary>
		public virtual bool Update()
		{
			bool bRetVal = false;

			if(this.CARDNO != null && this.CARDNO.Trim().Length!=0 )
			{
				string strSql = "UPDATE equcard SET ";
				if(this.CARDNO!=null)
				{
					// CardNO is always the first assignment, so every later piece can start with a
					// comma.
					strSql += "CardNO='" + StringConvert.ToSqlString(this.CARDNO) + "'";
				}
				
				if(this.EMPLID!=null)
				{
					strSql += ",";
				
					strSql += "EmplID='" + StringConvert.ToSqlString(this.EMPLID) + "'";
				}
				
				if(this.EMPLNAME!=null)
				{
					strSql += ",";
				
					strSql += "EmplName='" + StringConvert.ToSqlString(this.EMPLNAME) + "'";
				}
				
				if(this.CARDTYPE!=null)
				{
					strSql += ",";
				
					strSql += "CardType='" + StringConvert.ToSqlString(this.CARDTYPE) + "'";
				}
				
				if(this.CARDSTATUS!=null && this.CARDSTATUS.Trim().Length != 0)
				{
					strSql += ",";
				
					strSql += "CardStatus='" + StringConvert.ToSqlString(this.CARDSTATUS) + "'";
				}
				
				if(this.CHGTYPENO!=null && this.CHGTYPENO.Trim().Length != 0)
				{
					strSql += ",";
				
					strSql += "ChgTypeNo='" + StringConvert.ToSqlString(this.CHGTYPENO) + "'";
				}
				
				if(this.BALANCEVALIDDATE!=null)
				{
					strSql += ",";
				
					strSql += "BalanceValidDate='" + StringConvert.ToSqlString(this.BALANCEVALIDDATE) + "'";
				}
				
				if(this.VALIDDATE!=null)
				{
					strSql += ",";
				
					strSql += "ValidDate='" + StringConvert.ToSqlString(this.VALIDDATE) + "'";
				}
				
				if(this.PWS!=null)
				{
					strSql += ",";
				
					strSql += "Pws='" + StringConvert.ToSqlString(this.PWS) + "'";
				}
				
				if(this.OPERDATE!=null)
				{
					strSql += ",";
				
					strSql += "OperDate='" + StringConvert.ToSqlString(this.OPERDATE) + "'";
				}
				
				if(this.OPERID!=null)
				{
					strSql += ",";
				
					strSql += "OperId='" + StringConvert.ToSqlString(this.OPERID) + "'";
				}
				
				if(this.DRCARDTYPE!=null && this.DRCARDTYPE.Trim().Length != 0)
				{
					strSql += ",";
				
					strSql += "DrCardType='" + StringConvert.ToSqlString(this.DRCARDTYPE) + "'";
				}
				
				if(this.DRTEAMID!=null && this.DRTEAMID.Trim().Length != 0)
				{
					strSql += ",";
				
					strSql += "DrTeamId='" + StringConvert.ToSqlString(this.DRTEAMID) + "'";
				}
				
				if(this.ENDDATE!=null)
				{
					strSql += ",";
				
					strSql += "EndDate='" + StringConvert.ToSqlString(this.ENDDATE) + "'";
				}
				

				// The key is both set and matched with the same value, so the row's key never
				// changes here.
				strSql += " WHERE CardNO='" + StringConvert.ToSqlString(this.CARDNO) + "'";

				try
				{
					BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				
					bRetVal = true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败", e.Message);
				}
			}
			else
			{
				// Insert replaces CARDNO with NewID, so afterwards this object holds the generated
				// key.
				bRetVal = Insert();
			}

			return bRetVal;
		}

		/// <summary>
		/// Writes only the EquCardEnColumn.Columns names that exist in the view's table. It handles
		/// modified rows first, then added rows, then deleted rows, all in one transaction. Any
		/// exception rolls everything back and leaves the table's changes unaccepted, so the same
		/// view can be saved again.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRetVal = false;
			
			try
			{	
				System.Collections.ArrayList lstColumns = new System.Collections.ArrayList();
				for(int i=0;i<EquCardEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[EquCardEnColumn.Columns[i]] != null)
					{
						lstColumns.Add(EquCardEnColumn.Columns[i]);
					}
				}
				BusinessParams.EastRiverDBAccess.BeginTransaction();
				//先处理被更改过的记录
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank CardNO are skipped without notice.
					if(dv[i]["CardNO"].ToString().Trim().Length != 0)
					{
						string strSql = "UPDATE equcard SET ";
		
						for(int j=0;j<lstColumns.Count;j++)
						{
							if(j>0)
							{
								strSql += ",";
							}
							// Blank or whitespace-only cells become SQL null. Other values are
							// trimmed here, but the insert path below writes them untrimmed.
							if(dv[i][lstColumns[j].ToString()].ToString().Trim().Length == 0)
							{
								strSql += lstColumns[j] + "=null";
							}
							else
							{
								strSql += lstColumns[j] + "='" + StringConvert.ToSqlString(dv[i][lstColumns[j].ToString()].ToString().Trim()) + "'";
							}
						}

						// The current CardNO value is matched, so if the key cell itself was
						// edited, the statement targets the new key rather than the stored one.
						strSql += " WHERE CardNO='" + StringConvert.ToSqlString(dv[i]["CardNO"].ToString()) + "'";
						BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					}
				}
				
				//然后处理新增的记录
				dv.RowStateFilter = DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					string strSql = "INSERT INTO equcard (";
					for(int j=0;j<lstColumns.Count;j++)
					{
						if(j>0)
						{
							strSql += ",";
						}
						strSql += lstColumns[j];
					}
					strSql += ") VALUES (";
                    // A blank key is filled from NewID before values are read, so the generated
                    // key goes into the statement when CardNO is among the written columns, and it
                    // stays in the row.
                    if (dv[i]["CardNO"].ToString().Length == 0)
                        dv[i]["CardNO"] = this.NewID;
					for(int j=0;j<lstColumns.Count;j++)
					{
						if( j > 0)
						{
							strSql += ",";
						}
						if(dv[i][lstColumns[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql += "null";
						}
						else
						{
							strSql += "'" + StringConvert.ToSqlString(dv[i][lstColumns[j].ToString()].ToString()) + "'";	
						}
					}
					strSql += ")";
					BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				} 
	

				//最后处理被删除的记录
				dv.RowStateFilter = DataViewRowState.Deleted;
				// With the Deleted filter the view gives the rows' original values. Each one goes
				// through Delete on this object, which overwrites CARDNO. A failed Delete with a
				// non-empty key throws to roll back; a blank key is skipped.
				for(int i=0;i<dv.Count;i++)
				{
					IDValue = dv[i]["CardNO"].ToString();
					if(!this.Delete() && IDValue.Length != 0)
						throw new Exception("删除记录失败");
				}
			
				// Commit comes before AcceptChanges, so if the commit throws, the row states still
				// describe what was pending.
				BusinessParams.EastRiverDBAccess.EndTransaction(true);
				dv.Table.AcceptChanges();
				bRetVal = true;
			}
			catch(Exception e)
			{
				BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
		
			//恢复成原始状态
			dv.RowStateFilter = DataViewRowState.CurrentRows;

			return bRetVal;
		}

		/// <summary>
		/// Always replaces CARDNO with NewID first, so a key the caller put in CARDNO is discarded
		/// unless it was passed through NewID. Non-null properties become columns; the same four
		/// fields as in Update are also left out when blank.
		/// </summary>
		public virtual bool Insert()
		{
			bool bRetVal = false;
			this.CARDNO = this.NewID;
			string strFieldSql = "INSERT INTO equcard(";		
			string strValueSql = ") VALUES (";

			// NewID has just set CARDNO, so this branch runs whenever NewID gave a non-null value,
			// and every later field relies on it by starting with a comma.
			if(this.CARDNO != null)
			{
				strFieldSql += "CardNO";
				strValueSql += "'" + StringConvert.ToSqlString(this.CARDNO) + "'";
			}
			
			if(this.EMPLID != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "EmplID";
				strValueSql += "'" + StringConvert.ToSqlString(this.EMPLID) + "'";
			}
			
			if(this.EMPLNAME != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "EmplName";
				strValueSql += "'" + StringConvert.ToSqlString(this.EMPLNAME) + "'";
			}
			
			if(this.CARDTYPE != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "CardType";
				strValueSql += "'" + StringConvert.ToSqlString(this.CARDTYPE) + "'";
			}
			
			if(this.CARDSTATUS != null && this.CARDSTATUS.Trim().Length != 0)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "CardStatus";
				strValueSql += "'" + StringConvert.ToSqlString(this.CARDSTATUS) + "'";
			}
			
			if(this.CHGTYPENO != null && this.CHGTYPENO.Trim().Length != 0)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "ChgTypeNo";
				strValueSql += "'" + StringConvert.ToSqlString(this.CHGTYPENO) + "'";
			}
			
			if(this.BALANCEVALIDDATE != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "BalanceValidDate";
				strValueSql += "'" + StringConvert.ToSqlString(this.BALANCEVALIDDATE) + "'";
			}
			
			if(this.VALIDDATE != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "ValidDate";
				strValueSql += "'" + StringConvert.ToSqlString(this.VALIDDATE) + "'";
			}
			
			if(this.PWS != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "Pws";
				strValueSql += "'" + StringConvert.ToSqlString(this.PWS) + "'";
			}
			
			if(this.OPERDATE != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "OperDate";
				strValueSql += "'" + StringConvert.ToSqlString(this.OPERDATE) + "'";
			}
			
			if(this.OPERID != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "OperId";
				strValueSql += "'" + StringConvert.ToSqlString(this.OPERID) + "'";
			}
			
			if(this.DRCARDTYPE != null && this.DRCARDTYPE.Trim().Length != 0)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "DrCardType";
				strValueSql += "'" + StringConvert.ToSqlString(this.DRCARDTYPE) + "'";
			}
			
			if(this.DRTEAMID != null && this.DRTEAMID.Trim().Length != 0)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "DrTeamId";
				strValueSql += "'" + StringConvert.ToSqlString(this.DRTEAMID) + "'";
			}
			
			if(this.ENDDATE != null)
			{
				strFieldSql += ",";
				strValueSql += ",";

				strFieldSql += "EndDate";
				strValueSql += "'" + StringConvert.ToSqlString(this.ENDDATE) + "'";
			}
			

			// Joins the two halves; for example, with only EMPLID set besides the key, it gives
			// INSERT INTO equcard(CardNO,EmplID) VALUES ('<key>','<emplid>').
			strFieldSql += strValueSql + ")";

		
			try
			{
				BusinessParams.EastRiverDBAccess.ExecNonQuery(strFieldSql);

				bRetVal = true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}

			return bRetVal;
			
		}

		/// <summary>
		/// Inserts every row visible under the view's current RowStateFilter, whatever its row
		/// state, in one transaction. Blank cells become null, and a null or blank CardNO gets a
		/// key from NewID. On failure every insert is rolled back and the table's changes stay
		/// unaccepted. Unlike UpdateRows, this method leaves RowStateFilter as it found it.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRetVal = false;
			
			try
			{
				System.Collections.ArrayList lstColumns = new System.Collections.ArrayList();
				for(int i=0;i<EquCardEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[EquCardEnColumn.Columns[i]] != null)
					{
						lstColumns.Add(EquCardEnColumn.Columns[i]);
					}
				}
				BusinessParams.EastRiverDBAccess.BeginTransaction();
				for(int i=0;i<dv.Count;i++)
				{
					string strSql = "INSERT INTO equcard (";
					for(int j=0;j<lstColumns.Count;j++)
					{
						if(j>0)
						{
							strSql += ",";
						}
						strSql += lstColumns[j];
					}
					strSql += ") VALUES (";
                    if ( dv[i]["CardNO"] == null ||
                         dv[i]["CardNO"].ToString().Length == 0)
                        dv[i]["CardNO"] = this.NewID;
					for(int j=0;j<lstColumns.Count;j++)
					{
						if( j > 0)
						{
							strSql += ",";
						}
						if(dv[i][lstColumns[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql += "null";
						}
						else
						{
							strSql += "'" + StringConvert.ToSqlString(dv[i][lstColumns[j].ToString()].ToString()) + "'";	
						}
					}
					strSql += ")";
					BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				}
			
				BusinessParams.EastRiverDBAccess.EndTransaction(true);
				// Clears the pending states only after commit, so rows already stored are not sent
				// again by a later UpdateRows.
				dv.Table.AcceptChanges();
				bRetVal = true;
			}
			catch(Exception e)
			{
				BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}

			return bRetVal;
		}
	}
}
