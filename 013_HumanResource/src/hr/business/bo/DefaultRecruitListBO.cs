/*
 * Maps one row of the t_recruitlist table onto string properties, and reads and writes it with SQL
 * text assembled by string concatenation and run through DBAccessFactory.GetDBAccess(). Retrieve,
 * Delete and Update act on the id held in RECRUITLISTID, and Update falls back to Insert when that
 * id is blank. QueryByCondition, GetCountByCondition and DeleteByCondition take a raw WHERE
 * fragment, while UpdateRows and InsertRows write a DataView's rows inside one transaction.
 * Exceptions around the database work are caught and passed to ProcessException, so callers get
 * null, false or -1 rather than an exception.
 */
using System;
using System.Data;
using System.Collections; 


using rennenex.business;
using rennenex.business.common;
using rennenex.util;
using rennenex.db; 
using hr.business.bi;
namespace hr.business.bo
{
	/// <summary>
	/// 业务调配(XBSPFZY)-招聘管理（XBZPGL)-招聘清单(XBZPQD)
	/// </summary>

	public class DefaultRecruitListBO : hr.business.bi.DefaultRecruitListBI
	{
		#region private member
		/// <summary>
		/// Every column is held as a string, including counts, ages and dates, and each is written
		/// back as a quoted literal. Retrieve fills these with ToString() of each database value,
		/// so a database null becomes an empty string rather than null.
		/// </summary>
		string recruitlistid   ;  
		string deptpositionid   ;  
		string recruitcount   ;  
		string recruitreason   ;  
		string startdate   ;  
		string sex   ;  
		string marriage   ;  
		string agefrom   ;  
		string ageto   ;  
		string degree   ;  
		string major   ;  
		string language   ;  
		string languagelevel   ;  
		string computerlevel   ;  
		string experience   ;  
		string relatedexperience   ;  
		string character   ;  
		string technical   ;  
		string others   ;  
		string validdate   ;  
		string netjobno   ;  
		/// <summary>
		/// One-shot override for NewID: the next read of NewID returns this value and clears it,
		/// and later reads ask the database again.
		/// </summary>
		string newid=null;

		#endregion

		#region Business Event member
		/// <summary>
		/// Raised by ProcessException; the constructor attaches OnFireBusinessError, so each raised
		/// error is at least written to the log.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		#endregion

		#region constructor

		public DefaultRecruitListBO()
		{
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
			

		}
		
		#endregion
		#region private method

		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
				// Any extra handler attached to FireBusinessError also runs here, after the
				// logging handler added in the constructor.
				this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		
		#endregion
		#region public Property


		public string RECRUITLISTID
		{
			get{return recruitlistid;}
			set{recruitlistid=value;}
		}

		public string DEPTPOSITIONID
		{
			get{return deptpositionid;}
			set{deptpositionid=value;}
		}

		public string RECRUITCOUNT
		{
			get{return recruitcount;}
			set{recruitcount=value;}
		}

		public string RECRUITREASON
		{
			get{return recruitreason;}
			set{recruitreason=value;}
		}

		public string STARTDATE
		{
			get{return startdate;}
			set{startdate=value;}
		}

		public string SEX
		{
			get{return sex;}
			set{sex=value;}
		}

		public string MARRIAGE
		{
			get{return marriage;}
			set{marriage=value;}
		}

		public string AGEFROM
		{
			get{return agefrom;}
			set{agefrom=value;}
		}

		public string AGETO
		{
			get{return ageto;}
			set{ageto=value;}
		}

		public string DEGREE
		{
			get{return degree;}
			set{degree=value;}
		}

		public string MAJOR
		{
			get{return major;}
			set{major=value;}
		}

		public string LANGUAGE
		{
			get{return language;}
			set{language=value;}
		}

		public string LANGUAGELEVEL
		{
			get{return languagelevel;}
			set{languagelevel=value;}
		}

		public string COMPUTERLEVEL
		{
			get{return computerlevel;}
			set{computerlevel=value;}
		}

		public string EXPERIENCE
		{
			get{return experience;}
			set{experience=value;}
		}

		public string RELATEDEXPERIENCE
		{
			get{return relatedexperience;}
			set{relatedexperience=value;}
		}

		public string CHARACTER
		{
			get{return character;}
			set{character=value;}
		}

		public string TECHNICAL
		{
			get{return technical;}
			set{technical=value;}
		}

		public string OTHERS
		{
			get{return others;}
			set{others=value;}
		}

		public string VALIDDATE
		{
			get{return validdate;}
			set{validdate=value;}
		}

		public string NETJOBNO
		{
			get{return netjobno;}
			set{netjobno=value;}
		}

		#endregion	
		
		/// <summary>
		/// Defaults to true, so QueryByCondition sets the Chinese captions unless a caller turns
		/// this off.
		/// </summary>
		private bool bChinese=true;
		public bool IsShowChineseColumnName
		{
			get
			{
				return bChinese;
			}
			set
			{
				bChinese=value;
			}
		}

		/// <summary>
		/// Alias of RECRUITLISTID that shares the same field, so setting either one changes the key
		/// used by Retrieve, Delete and Update.
		/// </summary>
		public string IDValue
		{
			get
			{
				return recruitlistid;
			}
			set
			{
				recruitlistid=value;
			}
		}

        public virtual string NewID
        {
            get
            {
                // Example: after NewID = "A", the first read returns "A" and resets newid to null,
                // and the second read calls GetNewId("t_recruitlist").
                if (newid == null) 
                    return DBAccessFactory.GetDBAccess().GetNewId("t_recruitlist"); 
                else
                {
                    string tProduceId = this.newid;
                    this.newid = null;
                    return tProduceId;
                }
            }
            set
            {
                this.newid = value;
            }
        }



		#region public QueryByCondition

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
            try
            {
				string strSQL="SELECT recruitlistid,deptpositionid,recruitcount,recruitreason,startdate,sex,marriage,agefrom,ageto,degree,major,language,languagelevel,computerlevel,experience,relatedexperience,character,technical,others,validdate,netjobno FROM t_recruitlist";
                // A null or empty strWhere leaves out the WHERE clause, so every row of the table
                // is returned.
                if (strWhere!=null&&strWhere.Length!=0)
                {
                    strSQL += " WHERE "+strWhere;
                }
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"t_recruitlist");
				// Only Caption changes; ColumnName stays English, so code that indexes columns by
				// name, such as UpdateRows, still works on the returned view.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["recruitlistid"].Caption="招聘编号";
					dv.Table.Columns["deptpositionid"].Caption="部门岗位编号";
					dv.Table.Columns["recruitcount"].Caption="增补名额";
					dv.Table.Columns["recruitreason"].Caption="增补理由";
					dv.Table.Columns["startdate"].Caption="希望到岗日期";
					dv.Table.Columns["sex"].Caption="性别";
					dv.Table.Columns["marriage"].Caption="婚姻";
					dv.Table.Columns["agefrom"].Caption="年龄从";
					dv.Table.Columns["ageto"].Caption="年龄到";
					dv.Table.Columns["degree"].Caption="学历";
					dv.Table.Columns["major"].Caption="专业";
					dv.Table.Columns["language"].Caption="语言";
					dv.Table.Columns["languagelevel"].Caption="语言程度";
					dv.Table.Columns["computerlevel"].Caption="计算机程度";
					dv.Table.Columns["experience"].Caption="一般经验";
					dv.Table.Columns["relatedexperience"].Caption="相关经验";
					dv.Table.Columns["character"].Caption="性格";
					dv.Table.Columns["technical"].Caption="技能";
					dv.Table.Columns["others"].Caption="特殊要求";
					dv.Table.Columns["validdate"].Caption="招聘有效期限";
					dv.Table.Columns["netjobno"].Caption="网络编号";
				}
			}
			catch (Exception e)
			{
				this.ProcessException("检索数据集失败",e.Message);
			}
			// Stays null when the query or a caption assignment throws, so callers must check for
			// null before use.
			return dv;
		}

		#endregion
		#region public Retrieve

		public virtual bool Retrieve()
		{
			bool bResult=false;
            try
			{
				// The column order in this SELECT fixes the indexes read below; values[0] is
				// recruitlistid and values[20] is netjobno, and the two must change together.
				string strSQL="SELECT recruitlistid,deptpositionid,recruitcount,recruitreason,startdate,sex,marriage,agefrom,ageto,degree,major,language,languagelevel,computerlevel,experience,relatedexperience,character,technical,others,validdate,netjobno FROM t_recruitlist WHERE recruitlistid='"+StringConvert.ToSqlString(this.RECRUITLISTID)+"'";
				object[] values=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                // When no row matches, the properties keep their earlier values and the method
                // returns false.
                if (values!=null)
                {
					RECRUITLISTID=values[0].ToString();
					DEPTPOSITIONID=values[1].ToString();
					RECRUITCOUNT=values[2].ToString();
					RECRUITREASON=values[3].ToString();
					STARTDATE=values[4].ToString();
					SEX=values[5].ToString();
					MARRIAGE=values[6].ToString();
					AGEFROM=values[7].ToString();
					AGETO=values[8].ToString();
					DEGREE=values[9].ToString();
					MAJOR=values[10].ToString();
					LANGUAGE=values[11].ToString();
					LANGUAGELEVEL=values[12].ToString();
					COMPUTERLEVEL=values[13].ToString();
					EXPERIENCE=values[14].ToString();
					RELATEDEXPERIENCE=values[15].ToString();
					CHARACTER=values[16].ToString();
					TECHNICAL=values[17].ToString();
					OTHERS=values[18].ToString();
					VALIDDATE=values[19].ToString();
					NETJOBNO=values[20].ToString();
					        
					bResult=true;
				}
			}
			catch (Exception e)
			{
				this.ProcessException("检索单条记录失败",e.Message);
			}
			return bResult;
		}

		#endregion

		#region public GetCountByCondition
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL="SELECT COUNT(*) FROM t_recruitlist";
				// Without a condition this counts the whole table.
				if(strWhere!=null&&strWhere.Length>0) strSQL+=" WHERE "+strWhere;
				object[] values=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (values!=null)
                {
                    // The count comes back as an object and passes through its string form to
                    // become an int.
                    return System.Convert.ToInt32(values[0].ToString());
				}
			}
			catch (Exception e)
			{
				this.ProcessException("根据条件删除记录失败",e.Message);
			}
			// -1 marks both a thrown error and a null result, which keeps it apart from a real
			// count of 0.
			return -1;
		}
		#endregion

		#region public Delete

		public virtual bool Delete()
		{
			bool bResult=false;
			// With a blank id, no SQL runs and the method returns false; UpdateRows depends on
			// this when it meets deleted rows without an id.
			if (RECRUITLISTID!=null&&RECRUITLISTID.Length>0)
			{
				try
				{
					string strSQL="DELETE FROM t_recruitlist WHERE recruitlistid='"+StringConvert.ToSqlString(RECRUITLISTID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bResult=true;
				}
				catch (Exception e)
				{
					this.ProcessException("删除记录失败",e.Message);
				}
			}
			return bResult;
		}

		#endregion

		#region public DeleteByCondition
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bResult=false;
			try
			{
				string strSQL="DELETE FROM t_recruitlist";
				// A null or empty strWhere gives a DELETE with no WHERE clause, which removes
				// every row in t_recruitlist.
				if(strWhere!=null&&strWhere.Length>0) strSQL+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bResult=true;
			}
			catch(Exception e)
			{
				this.ProcessException("根据条件删除记录失败",e.Message);
			}

			return bResult;
		}
		#endregion

		#region public Update

		public virtual bool Update()
		{
			bool bResult=false;
            // A non-blank id means an UPDATE of that row; a blank id sends the call to Insert,
            // which assigns a new id.
            if (RECRUITLISTID!=null&&RECRUITLISTID.Trim().Length !=0)
			{
				string strSQL="UPDATE t_recruitlist SET ";
				if(RECRUITLISTID!=null && RECRUITLISTID.Trim().Length !=0)
				{					
					// recruitlistid always opens the SET list because of the outer check, so each
					// later column can add a leading comma without tracking whether it is first.
					strSQL=strSQL + "recruitlistid='" + StringConvert.ToSqlString(RECRUITLISTID) + "'";
				}	
					
				// deptpositionid, recruitcount, agefrom and ageto are left out when they are null
				// or blank, which keeps their stored values. The other columns are left out only
				// when they are null.
				if(DEPTPOSITIONID!=null && DEPTPOSITIONID.Trim().Length !=0)
				{					
					strSQL+=",";
					strSQL=strSQL + "deptpositionid='" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
				}	
					
				if(RECRUITCOUNT!=null && RECRUITCOUNT.Trim().Length !=0)
				{					
					strSQL+=",";
					strSQL=strSQL + "recruitcount='" + StringConvert.ToSqlString(RECRUITCOUNT) + "'";
				}	
					
				// An empty string is still written here. Example: after Retrieve reads a database
				// null, recruitreason is "", so Update stores '' rather than keeping null.
				if(RECRUITREASON!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "recruitreason='" + StringConvert.ToSqlString(RECRUITREASON) + "'";
				}	
					
				if(STARTDATE!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "startdate='" + StringConvert.ToSqlString(STARTDATE) + "'";
				}	
					
				if(SEX!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "sex='" + StringConvert.ToSqlString(SEX) + "'";
				}	
					
				if(MARRIAGE!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "marriage='" + StringConvert.ToSqlString(MARRIAGE) + "'";
				}	
					
				if(AGEFROM!=null && AGEFROM.Trim().Length !=0)
				{					
					strSQL+=",";
					strSQL=strSQL + "agefrom='" + StringConvert.ToSqlString(AGEFROM) + "'";
				}	
					
				if(AGETO!=null && AGETO.Trim().Length !=0)
				{					
					strSQL+=",";
					strSQL=strSQL + "ageto='" + StringConvert.ToSqlString(AGETO) + "'";
				}	
					
				if(DEGREE!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "degree='" + StringConvert.ToSqlString(DEGREE) + "'";
				}	
					
				if(MAJOR!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "major='" + StringConvert.ToSqlString(MAJOR) + "'";
				}	
					
				if(LANGUAGE!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "language='" + StringConvert.ToSqlString(LANGUAGE) + "'";
				}	
					
				if(LANGUAGELEVEL!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "languagelevel='" + StringConvert.ToSqlString(LANGUAGELEVEL) + "'";
				}	
					
				if(COMPUTERLEVEL!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "computerlevel='" + StringConvert.ToSqlString(COMPUTERLEVEL) + "'";
				}	
					
				if(EXPERIENCE!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "experience='" + StringConvert.ToSqlString(EXPERIENCE) + "'";
				}	
					
				if(RELATEDEXPERIENCE!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "relatedexperience='" + StringConvert.ToSqlString(RELATEDEXPERIENCE) + "'";
				}	
					
				if(CHARACTER!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "character='" + StringConvert.ToSqlString(CHARACTER) + "'";
				}	
					
				if(TECHNICAL!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "technical='" + StringConvert.ToSqlString(TECHNICAL) + "'";
				}	
					
				if(OTHERS!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "others='" + StringConvert.ToSqlString(OTHERS) + "'";
				}	
					
				if(VALIDDATE!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "validdate='" + StringConvert.ToSqlString(VALIDDATE) + "'";
				}	
					
				if(NETJOBNO!=null)
				{					
					strSQL+=",";
					strSQL=strSQL + "netjobno='" + StringConvert.ToSqlString(NETJOBNO) + "'";
				}	
				// The same id is used in both SET and WHERE, so the key itself never changes
				// through this method.
				strSQL=strSQL + " WHERE recruitlistid='" + StringConvert.ToSqlString(RECRUITLISTID) + "'";
				
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bResult=true;
				}
				catch (Exception e)
				{
					this.ProcessException("更新记录失败",e.Message);
				}
              }
              else
			  {	
				  // Insert replaces RECRUITLISTID with a fresh NewID, so after this branch the
				  // property holds the new row's key.
				  bResult=this.Insert();				
			  }
	
			return bResult;
		}

		#endregion

		#region public UpdateRows
		public virtual bool UpdateRows(DataView dv)
		{
			bool bResult=false;
			try
			{
				// Collects the known column names found in the view's table, in the order of
				// RecruitListEnColumn.Columns; columns outside that list are ignored, and missing
				// ones are not written.
				ArrayList newColumns=new ArrayList();
				for(int i=0;i<RecruitListEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[RecruitListEnColumn.Columns[i]]!=null)
					{
						newColumns.Add(RecruitListEnColumn.Columns[i]);
					}
				}

				// All three passes below share this transaction. Any exception rolls back every
				// statement, and the DataView is not accepted.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// The first pass sees only modified rows, showing their current values.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSQL;

				for (int i=0;i<dv.Count;i++)
				{
					// Modified rows whose recruitlistid is blank are skipped, with no error
					// raised.
					if(dv[i]["recruitlistid"].ToString().Trim().Length !=0)
					{
						strSQL="UPDATE t_recruitlist SET ";
						for(int j=0;j<newColumns.Count;j++)
						{
							if(j>0)
							{
								strSQL+=",";	
							}
							// Blank or whitespace cells are written as SQL null, and other values
							// are trimmed before quoting.
							if(dv[i][newColumns[j].ToString()].ToString().Trim().Length==0)
							{
								strSQL+=newColumns[j] + "=null";
							}
							else
							{
								strSQL+=newColumns[j] + "='" + StringConvert.ToSqlString(dv[i][newColumns[j].ToString()].ToString().Trim()) + "'";
							}
						}
						strSQL+=" WHERE recruitlistid='"+StringConvert.ToSqlString(dv[i]["recruitlistid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					}
            
				}
				// The second pass inserts added rows. Unlike the update pass, non-blank values are
				// quoted without trimming.
				dv.RowStateFilter=DataViewRowState.Added;
				for (int i=0;i<dv.Count;i++)
				{
        	
					strSQL="INSERT INTO t_recruitlist (";
					for(int j=0;j<newColumns.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";	
						}
						strSQL+=newColumns[j];
					}
					strSQL+=") VALUES (";
					// The generated id is stored in the row itself, so after AcceptChanges the
					// caller's table holds the key that was inserted. The id reaches the SQL only
					// if recruitlistid is one of newColumns.
					if(dv[i]["recruitlistid"].ToString().Length==0)
						dv[i]["recruitlistid"]=NewID;
					for(int j=0;j<newColumns.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";	
						}	
						if(dv[i][newColumns[j].ToString()].ToString().Trim().Length==0)
						{
							strSQL+="null";
						}
						else
						{
							strSQL=strSQL +"'" +StringConvert.ToSqlString(dv[i][newColumns[j].ToString()].ToString()) + "'";
						}
					}
					strSQL+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
				// With the Deleted filter, each DataRowView exposes the row's original values,
				// which is why the deleted row's id can still be read.
				dv.RowStateFilter=DataViewRowState.Deleted;
                  
				for (int i=0;i<dv.Count;i++)
				{
					// This overwrites the object's own RECRUITLISTID; after the call it holds the
					// id of the last deleted row.
					this.RECRUITLISTID=dv[i]["recruitlistid"].ToString();
					// Delete catches its own errors and returns false, so this throw is what rolls
					// back the transaction. A blank id also makes Delete return false, but the
					// length check lets such rows pass without aborting.
					if(!Delete() && this.RECRUITLISTID.Length>0)
						throw new Exception("删除记录失败");
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);

				// This runs only after the commit. It clears the added, modified and deleted
				// states so the same changes are not sent again.
				dv.Table.AcceptChanges();
				bResult=true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("更新多条记录失败",e.Message);
			}
			// Runs on both success and failure, so the caller's view again shows current rows
			// rather than the last filter used here.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bResult;
		}
		#endregion

		#region public Insert
		public virtual bool Insert()
		{
			bool bResult=false;
            string strSQL;
			strSQL="INSERT INTO t_recruitlist(";

            // Any id set before the call is replaced by NewID, so a value given through the NewID
            // setter is the only way to choose the key.
            this.RECRUITLISTID = NewID;
            // The column list and the values list are built side by side, and each optional column
            // appends to both, so their order and count always stay the same.
            string strValues=")"+ " VALUES (";
            if(RECRUITLISTID!=null && RECRUITLISTID.Trim().Length !=0)
			{					
				strSQL=strSQL + "recruitlistid";
				strValues=strValues + "'" +  StringConvert.ToSqlString(RECRUITLISTID) + "'";
			}
						
			// These blank checks match Update: the four id, count and age columns are skipped when
			// blank, while the rest are skipped only when null, so an empty string is inserted as
			// ''.
			if(DEPTPOSITIONID!=null && DEPTPOSITIONID.Trim().Length !=0)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "deptpositionid";
				strValues=strValues + "'" +  StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
			}
						
			if(RECRUITCOUNT!=null && RECRUITCOUNT.Trim().Length !=0)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "recruitcount";
				strValues=strValues + "'" +  StringConvert.ToSqlString(RECRUITCOUNT) + "'";
			}
						
			if(RECRUITREASON!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "recruitreason";
				strValues=strValues + "'" +  StringConvert.ToSqlString(RECRUITREASON) + "'";
			}
						
			if(STARTDATE!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "startdate";
				strValues=strValues + "'" +  StringConvert.ToSqlString(STARTDATE) + "'";
			}
						
			if(SEX!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "sex";
				strValues=strValues + "'" +  StringConvert.ToSqlString(SEX) + "'";
			}
						
			if(MARRIAGE!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "marriage";
				strValues=strValues + "'" +  StringConvert.ToSqlString(MARRIAGE) + "'";
			}
						
			if(AGEFROM!=null && AGEFROM.Trim().Length !=0)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "agefrom";
				strValues=strValues + "'" +  StringConvert.ToSqlString(AGEFROM) + "'";
			}
						
			if(AGETO!=null && AGETO.Trim().Length !=0)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "ageto";
				strValues=strValues + "'" +  StringConvert.ToSqlString(AGETO) + "'";
			}
						
			if(DEGREE!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "degree";
				strValues=strValues + "'" +  StringConvert.ToSqlString(DEGREE) + "'";
			}
						
			if(MAJOR!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "major";
				strValues=strValues + "'" +  StringConvert.ToSqlString(MAJOR) + "'";
			}
						
			if(LANGUAGE!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "language";
				strValues=strValues + "'" +  StringConvert.ToSqlString(LANGUAGE) + "'";
			}
						
			if(LANGUAGELEVEL!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "languagelevel";
				strValues=strValues + "'" +  StringConvert.ToSqlString(LANGUAGELEVEL) + "'";
			}
						
			if(COMPUTERLEVEL!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "computerlevel";
				strValues=strValues + "'" +  StringConvert.ToSqlString(COMPUTERLEVEL) + "'";
			}
						
			if(EXPERIENCE!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "experience";
				strValues=strValues + "'" +  StringConvert.ToSqlString(EXPERIENCE) + "'";
			}
						
			if(RELATEDEXPERIENCE!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "relatedexperience";
				strValues=strValues + "'" +  StringConvert.ToSqlString(RELATEDEXPERIENCE) + "'";
			}
						
			if(CHARACTER!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "character";
				strValues=strValues + "'" +  StringConvert.ToSqlString(CHARACTER) + "'";
			}
						
			if(TECHNICAL!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "technical";
				strValues=strValues + "'" +  StringConvert.ToSqlString(TECHNICAL) + "'";
			}
						
			if(OTHERS!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "others";
				strValues=strValues + "'" +  StringConvert.ToSqlString(OTHERS) + "'";
			}
						
			if(VALIDDATE!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "validdate";
				strValues=strValues + "'" +  StringConvert.ToSqlString(VALIDDATE) + "'";
			}
						
			if(NETJOBNO!=null)
			{					
				strSQL+=",";
				strValues+=",";
				strSQL=strSQL + "netjobno";
				strValues=strValues + "'" +  StringConvert.ToSqlString(NETJOBNO) + "'";
			}	
			// Example: with only the id and sex set, this gives INSERT INTO
			// t_recruitlist(recruitlistid,sex) VALUES ('id','sex value').
			strSQL=strSQL+strValues+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bResult=true;
			}
			catch (Exception e)
			{
				this.ProcessException("插入记录失败",e.Message);
			}

			return bResult;
		}
		#endregion

		#region public InsertRows
		public virtual bool InsertRows(DataView dv)
		{
			bool bResult=false;
			try
			{
				ArrayList newColumns=new ArrayList();
				for(int i=0;i<RecruitListEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[RecruitListEnColumn.Columns[i]]!=null)
					{
						newColumns.Add(RecruitListEnColumn.Columns[i]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();

				string strSQL;

				// Every row visible through the view's current RowStateFilter is inserted,
				// whatever its row state, so the caller decides which rows are included by
				// filtering the view first.
				for (int i=0;i<dv.Count;i++)
				{        	
					strSQL="INSERT INTO t_recruitlist (";
					for(int j=0;j<newColumns.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";	
						}
						strSQL+=newColumns[j];
					}
					strSQL+=") VALUES (";
					// Unlike UpdateRows, this also checks for a null cell before using ToString(),
					// and the new id is written back into the row.
					if (dv[i]["recruitlistid"] == null || dv[i]["recruitlistid"].ToString().Length == 0)
						dv[i]["recruitlistid"]=NewID;
					for(int j=0;j<newColumns.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";	
						}	
						if(dv[i][newColumns[j].ToString()].ToString().Trim().Length==0)
						{
							strSQL+="null";
						}
						else
						{
							strSQL=strSQL +"'" +StringConvert.ToSqlString(dv[i][newColumns[j].ToString()].ToString()) + "'";
						}
					}
					strSQL+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
                
				DBAccessFactory.GetDBAccess().EndTransaction(true);

				// Marks all rows of the underlying table as unchanged, including rows the view's
				// filter hid.
				dv.Table.AcceptChanges();
				bResult=true;
			}
			catch(Exception e)
			{
				// Rolls back every insert made in this call, so the table is left as it was before
				// InsertRows began.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("新增多条记录失败",e.Message);
			}
			return bResult;
		}
		#endregion
	}
}
