/*
 * Keeps one row of the t_website table in string properties. It reads or writes that row, or whole
 * DataView batches, through SQL text built by concatenation and run on
 * DBAccessFactory.GetDBAccess(null). Key and property values pass through
 * StringConvert.ToSqlString before being quoted, while WHERE conditions supplied by callers are
 * appended as they stand. Each database method catches its own exceptions, sends the message
 * through ProcessException to the FireBusinessError event, which the constructor wires to a
 * logging handler, and reports failure by its return value instead of throwing. Update chooses
 * between an UPDATE and Insert by whether WEBSITEID is set, and Insert and the batch methods draw
 * new keys from the one-shot NewID property.
 */
using System;
using System.Collections;

using System.Data;
using rennenex.db;
using humanresource.business.bi;
using rennenex.util;
using rennenex.business;

namespace humanresource.business.bo
{
	public class DefaultWebsiteBO : DefaultWebsiteBI
	{
		private string websiteid;
		private string websitename;
		private string loginpage;
		private string resumepage;
		private string proxyname;
		private string getuserstatuspage;
		private string publishjobpage;
		private string publishjobsuccesspage;
		private string checkregisterpage;
		private string registerpage;
		private string getnewresumecountpage;
		private string getnewresumelistpage;
		private string getallresumelistpage;
		private string welcomeform;
		private string intervalsecondpage;
		private string picturefolder;
		private string description;
		/// <summary>
		/// When null, the next read of NewID asks the database for a fresh key; a value set here is
		/// handed out once and then cleared.
		/// </summary>
		private string newid=null;

		#region 标准化事件定义
 
		/// <summary>
		/// 业务异常事件
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		#endregion
		
		/// <summary>
		/// Defaults to true, so QueryByCondition sets the display captions unless a caller turns
		/// this off.
		/// </summary>
		private bool bChinese=true;

		public DefaultWebsiteBO()
		{

			// This subscription gives FireBusinessError a handler when ProcessException raises it
			// without a null check.
			this.FireBusinessError +=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		#region 标准化事件处理
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// The error message goes first and the operation description second, the reverse of
			// this method's parameters.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the error message is logged; the operation description carried in the event
			// args is not written.
			rennenex.business.Log.AddLog(e.ErrMsg);

		}

		#endregion

		#region 类成员
		public string WEBSITEID
		{
		
			get
			{
				return websiteid;
			}
			set
			{
				websiteid=value;
				
			}
		}

		public string WEBSITENAME
		{
		
			get
			{
				return websitename;
			}
			set
			{
				websitename=value;
				
			}
		}

		public string LOGINPAGE
		{
		
			get
			{
				return loginpage;
			}
			set
			{
				loginpage=value;
				
			}
		}

		public string RESUMEPAGE
		{
		
			get
			{
				return resumepage;
			}
			set
			{
				resumepage=value;
				
			}
		}

		public string PROXYNAME
		{
		
			get
			{
				return proxyname;
			}
			set
			{
				proxyname=value;
				
			}
		}

		public string GETUSERSTATUSPAGE
		{
		
			get
			{
				return getuserstatuspage;
			}
			set
			{
				getuserstatuspage=value;
				
			}
		}

		public string PUBLISHJOBPAGE
		{
		
			get
			{
				return publishjobpage;
			}
			set
			{
				publishjobpage=value;
				
			}
		}

		public string PUBLISHJOBSUCCESSPAGE
		{
		
			get
			{
				return publishjobsuccesspage;
			}
			set
			{
				publishjobsuccesspage=value;
				
			}
		}

		public string CHECKREGISTERPAGE
		{
		
			get
			{
				return checkregisterpage;
			}
			set
			{
				checkregisterpage=value;
				
			}
		}

		public string REGISTERPAGE
		{
		
			get
			{
				return registerpage;
			}
			set
			{
				registerpage=value;
				
			}
		}

		public string GETNEWRESUMECOUNTPAGE
		{
		
			get
			{
				return getnewresumecountpage;
			}
			set
			{
				getnewresumecountpage=value;
				
			}
		}

		public string GETNEWRESUMELISTPAGE
		{
		
			get
			{
				return getnewresumelistpage;
			}
			set
			{
				getnewresumelistpage=value;
				
			}
		}

		public string GETALLRESUMELISTPAGE
		{
		
			get
			{
				return getallresumelistpage;
			}
			set
			{
				getallresumelistpage=value;
				
			}
		}

		public string WELCOMEFORM
		{
		
			get
			{
				return welcomeform;
			}
			set
			{
				welcomeform=value;
				
			}
		}

		public string INTERVALSECONDPAGE
		{
		
			get
			{
				return intervalsecondpage;
			}
			set
			{
				intervalsecondpage=value;
				
			}
		}

		public string PICTUREFOLDER
		{
		
			get
			{
				return picturefolder;
			}
			set
			{
				picturefolder=value;
				
			}
		}

		public string DESCRIPTION
		{
		
			get
			{
				return description;
			}
			set
			{
				description=value;
				
			}
		}


		#endregion
		#region 附加属性
		/// <summary>
		/// 是否使用中文列名
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get {return bChinese;}
			set {bChinese=value;}
		}
		/// <summary>
		/// 业务ID
		/// </summary>
		public  string IDValue
		{
			// Alias of WEBSITEID; UpdateRows sets the key through it before calling Delete.
			get {return WEBSITEID;}
			set {WEBSITEID=value;}
		}
		public virtual string NewID
		{
			get
			{
				// Example: after NewID = "A", the first read returns "A" and clears the field, and
				// the second read asks GetNewId("t_website") for a fresh key.
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_website");
				string tmpid=newid;
				newid=null;
				return tmpid; 
			}
			set
			{
				newid=value;
			}
		}
		#endregion
		#region 标准数据库操作
		/// <summary>
	    /// 根据传入的条件参数获取查询到的数据集
	    /// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView itemDataView=null;
			try
			{
				string strSql="SELECT websiteid,websitename,loginpage,resumepage,proxyname,getuserstatuspage,publishjobpage,publishjobsuccesspage,checkregisterpage,registerpage,getnewresumecountpage,getnewresumelistpage,getallresumelistpage,welcomeform,intervalsecondpage,picturefolder,description FROM t_website";
				// A null or empty condition leaves off the WHERE clause, so every row is returned;
				// any other text is appended as it stands and must be a valid SQL condition.
				if(strWhere!=null && strWhere.Length>0)
				{
					strSql=strSql + " WHERE " + strWhere;
				}
				itemDataView=DBAccessFactory.GetDBAccess(null).QueryDataView(strSql,"t_website");
				// Only Caption changes; ColumnName stays as in the SELECT list, so code that
				// indexes the view by column name is unaffected.
				if(IsShowChineseColumnName)
				{
   				   itemDataView.Table.Columns["websiteid"].Caption="招聘网编号";
				   itemDataView.Table.Columns["websitename"].Caption="招聘网名称";
				   itemDataView.Table.Columns["loginpage"].Caption="登陆页";
				   itemDataView.Table.Columns["resumepage"].Caption="简历页";
				   itemDataView.Table.Columns["proxyname"].Caption="代理代码";
				   itemDataView.Table.Columns["getuserstatuspage"].Caption="用户状态页";
				   itemDataView.Table.Columns["publishjobpage"].Caption="发布工作页";
				   itemDataView.Table.Columns["publishjobsuccesspage"].Caption="发布成功页";
				   itemDataView.Table.Columns["checkregisterpage"].Caption="检测注册页";
				   itemDataView.Table.Columns["registerpage"].Caption="注册页";
				   itemDataView.Table.Columns["getnewresumecountpage"].Caption="未读数量页";
				   itemDataView.Table.Columns["getnewresumelistpage"].Caption="新简历列表页";
				   itemDataView.Table.Columns["getallresumelistpage"].Caption="所有简历页";
				   itemDataView.Table.Columns["welcomeform"].Caption="欢迎页";
				   itemDataView.Table.Columns["intervalsecondpage"].Caption="查收简历间隔页";
				   itemDataView.Table.Columns["picturefolder"].Caption="照片路径";
				   itemDataView.Table.Columns["description"].Caption="备注";

				}
			}
			catch (Exception e)
			{
        		// The view returned is whatever was assigned before the failure: null if the query
        		// failed, the uncaptioned view if only the caption step threw.
        		ProcessException("检索数据集失败",e.Message);
			}
			return itemDataView;
		}

		/// <summary>
		/// 在类成员里保存所有数据
		/// </summary>
		public virtual bool Retrieve()
		{
 			bool bRet=false;
			try
			{
				// The lookup uses the current WEBSITEID, so it must be set before calling; the
				// column order of this SELECT fixes the indexes read below.
				string strSql="SELECT websiteid,websitename,loginpage,resumepage,proxyname,getuserstatuspage,publishjobpage,publishjobsuccesspage,checkregisterpage,registerpage,getnewresumecountpage,getnewresumelistpage,getallresumelistpage,welcomeform,intervalsecondpage,picturefolder,description FROM t_website WHERE websiteid='" + StringConvert.ToSqlString(WEBSITEID) + "'";
				object[] objs=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				// A null record means no matching row: the method returns false and leaves every
				// property as it was.
				if(objs!=null)
				{
					
						// Each value goes through ToString, so a DBNull column would come back as
						// an empty string rather than null.
						WEBSITEID=objs[0].ToString();
						WEBSITENAME=objs[1].ToString();
						LOGINPAGE=objs[2].ToString();
						RESUMEPAGE=objs[3].ToString();
						PROXYNAME=objs[4].ToString();
						GETUSERSTATUSPAGE=objs[5].ToString();
						PUBLISHJOBPAGE=objs[6].ToString();
						PUBLISHJOBSUCCESSPAGE=objs[7].ToString();
						CHECKREGISTERPAGE=objs[8].ToString();
						REGISTERPAGE=objs[9].ToString();
						GETNEWRESUMECOUNTPAGE=objs[10].ToString();
						GETNEWRESUMELISTPAGE=objs[11].ToString();
						GETALLRESUMELISTPAGE=objs[12].ToString();
						WELCOMEFORM=objs[13].ToString();
						INTERVALSECONDPAGE=objs[14].ToString();
						PICTUREFOLDER=objs[15].ToString();
						DESCRIPTION=objs[16].ToString();
						bRet=true;
					
				}
			}
			catch (Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
				bRet=false;
			}
			return bRet;
		}

		/// <summary>
		/// 根据传入的条件参数获取记录数
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql="SELECT COUNT(*) FROM t_website";
				if(strWhere!=null && strWhere.Length>0)
					strSql += " WHERE " + strWhere;
				object[] objs=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				if(objs!=null)
				{
					return Convert.ToInt32(objs[0].ToString());
				}
			}   
			catch(Exception e)
			{
				ProcessException("根据条件查询记录数失败",e.Message);
			}
			// -1 stands for a failure or a missing result row, which keeps it apart from a real
			// count of 0.
			return -1;
		}
   
		/// <summary>
		/// 在数据库里删除类成员中保存的记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bRet=false;
			// A null or empty key returns false without touching the database.
			if(WEBSITEID!=null && WEBSITEID.Length>0)
			{
				try
				{
					string strSql="DELETE FROM t_website WHERE websiteid='" + StringConvert.ToSqlString(WEBSITEID) + "'";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					// True means the statement ran, not that a row existed; a key with no matching
					// row still returns true.
					bRet=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}	
			}
			return bRet;
		}

		/// <summary>
		/// 在数据库里根据条件删除记录
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet=false;
			try
			{
				string strSql="DELETE FROM t_website";
				// With a null or empty condition no WHERE is added and every row in t_website is
				// deleted.
				if(strWhere!=null && strWhere.Length>0)
					strSql += " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				bRet=true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 更新类成员中包含主键值的记录,如果没有主键值则插入记录
		/// </summary>
		public virtual bool Update()
		{
			bool bRet=false;
			// A non-blank key selects an UPDATE of that row; a null or blank key falls through to
			// Insert, which assigns a new key.
			if(WEBSITEID!=null && WEBSITEID.Trim().Length!=0)
			{
				string strSql="UPDATE t_website SET ";

				if(WEBSITEID!=null && WEBSITEID.Trim().Length!=0)
					{
						// The key is written first so that each following column can start with a
						// comma. Null properties are skipped and leave those columns unchanged,
						// while empty strings are written as ''. Example: WEBSITEID "7" and
						// WEBSITENAME "Jobs" with the rest null gives UPDATE t_website SET
						// websiteid='7',websitename='Jobs' WHERE websiteid='7'.
						strSql+="websiteid='" + StringConvert.ToSqlString(WEBSITEID) + "'";
					}
				if(WEBSITENAME!=null)
					{
						strSql+=",";
						strSql+="websitename='" + StringConvert.ToSqlString(WEBSITENAME) +"'";
					}
				if(LOGINPAGE!=null)
					{
						strSql+=",";
						strSql+="loginpage='" + StringConvert.ToSqlString(LOGINPAGE) +"'";
					}
				if(RESUMEPAGE!=null)
					{
						strSql+=",";
						strSql+="resumepage='" + StringConvert.ToSqlString(RESUMEPAGE) +"'";
					}
				if(PROXYNAME!=null)
					{
						strSql+=",";
						strSql+="proxyname='" + StringConvert.ToSqlString(PROXYNAME) +"'";
					}
				if(GETUSERSTATUSPAGE!=null)
					{
						strSql+=",";
						strSql+="getuserstatuspage='" + StringConvert.ToSqlString(GETUSERSTATUSPAGE) +"'";
					}
				if(PUBLISHJOBPAGE!=null)
					{
						strSql+=",";
						strSql+="publishjobpage='" + StringConvert.ToSqlString(PUBLISHJOBPAGE) +"'";
					}
				if(PUBLISHJOBSUCCESSPAGE!=null)
					{
						strSql+=",";
						strSql+="publishjobsuccesspage='" + StringConvert.ToSqlString(PUBLISHJOBSUCCESSPAGE) +"'";
					}
				if(CHECKREGISTERPAGE!=null)
					{
						strSql+=",";
						strSql+="checkregisterpage='" + StringConvert.ToSqlString(CHECKREGISTERPAGE) +"'";
					}
				if(REGISTERPAGE!=null)
					{
						strSql+=",";
						strSql+="registerpage='" + StringConvert.ToSqlString(REGISTERPAGE) +"'";
					}
				if(GETNEWRESUMECOUNTPAGE!=null)
					{
						strSql+=",";
						strSql+="getnewresumecountpage='" + StringConvert.ToSqlString(GETNEWRESUMECOUNTPAGE) +"'";
					}
				if(GETNEWRESUMELISTPAGE!=null)
					{
						strSql+=",";
						strSql+="getnewresumelistpage='" + StringConvert.ToSqlString(GETNEWRESUMELISTPAGE) +"'";
					}
				if(GETALLRESUMELISTPAGE!=null)
					{
						strSql+=",";
						strSql+="getallresumelistpage='" + StringConvert.ToSqlString(GETALLRESUMELISTPAGE) +"'";
					}
				if(WELCOMEFORM!=null)
					{
						strSql+=",";
						strSql+="welcomeform='" + StringConvert.ToSqlString(WELCOMEFORM) +"'";
					}
				if(INTERVALSECONDPAGE!=null)
					{
						strSql+=",";
						strSql+="intervalsecondpage='" + StringConvert.ToSqlString(INTERVALSECONDPAGE) +"'";
					}
				if(PICTUREFOLDER!=null)
					{
						strSql+=",";
						strSql+="picturefolder='" + StringConvert.ToSqlString(PICTUREFOLDER) +"'";
					}
				if(DESCRIPTION!=null)
					{
						strSql+=",";
						strSql+="description='" + StringConvert.ToSqlString(DESCRIPTION) +"'";
					}


				strSql+=" WHERE websiteid='" + StringConvert.ToSqlString(WEBSITEID) + "'";
				
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					// Success is reported even if no row has this key; that case does not fall
					// back to Insert.
					bRet=true;
				}	
				catch(Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				bRet=Insert();
			}
			return bRet;
		}
   
		/// <summary>
		/// 更新数据集中的有变化数据到数据库
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet=false;
			try
			{
			   //处理字段属性集
			   ArrayList alColumns=new ArrayList();
			   // Collects the non-key columns named in WebsiteEnColumn.Columns that the view's
			   // table also has; the string indexer of DataColumnCollection returns null for an
			   // absent name, which is what filters them. The key is left out because it serves
			   // only as the WHERE target or the first INSERT column.
			   for (int i=0;i<WebsiteEnColumn.Columns.Length;i++)
			   {
					//排除主键更新
					if (WebsiteEnColumn.Columns[i]!="websiteid" && dv.Table.Columns[WebsiteEnColumn.Columns[i]]!=null)
					{
					    alColumns.Add(WebsiteEnColumn.Columns[i]);
					}
			   }

				// Every statement below runs inside this one transaction. It is closed with true
				// only after modified, added and deleted rows have all been written; any exception
				// closes it with false in the catch.
				DBAccessFactory.GetDBAccess(null).BeginTransaction();

				//处理修改的记录
				dv.RowStateFilter= DataViewRowState.ModifiedCurrent;
				string strSql;
				for (int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank key are skipped. In the SET list a blank or
					// whitespace value becomes SQL null, and other values are trimmed before
					// quoting.
					if(dv[i]["websiteid"].ToString().Trim().Length!=0)
					{
   					   strSql="UPDATE t_website SET ";
					   for(int j=0;j<alColumns.Count;j++)
					   {
						   if(j>0)
						   {
							   strSql+=",";
						   }
						   if(dv[i][alColumns[j].ToString()].ToString().Trim().Length==0)
						   {
							strSql+=alColumns[j] + "=null";
						   }
						   else
						   {
							  strSql+=alColumns[j] + "='" + StringConvert.ToSqlString(dv[i][alColumns[j].ToString()].ToString().Trim()) + "'";
						   }
					   }
					   strSql+=" WHERE websiteid='" + StringConvert.ToSqlString(dv[i]["websiteid"].ToString()) +"'";
					   DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					}
				}

				//处理插入的记录
				dv.RowStateFilter= DataViewRowState.Added;
				for (int i=0;i<dv.Count;i++)
				{
				   	// Each insert names the key column first, followed by the non-key columns
				   	// gathered above.
				   	strSql="INSERT INTO t_website (websiteid";
					for(int j=0;j<alColumns.Count;j++)
					{
						strSql+=",";
						strSql+=alColumns[j];
					}
					if (dv[i]["websiteid"].ToString().Length==0)
						dv[i]["websiteid"] = NewID;
					strSql+=") VALUES ('" + StringConvert.ToSqlString(dv[i]["websiteid"].ToString()) +"'";
					for(int j=0;j<alColumns.Count;j++)
					{
						strSql+=",";
						// Blank values become null; other values are quoted without the trimming
						// used for modified rows.
						if(dv[i][alColumns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
						   strSql+="'" + StringConvert.ToSqlString(dv[i][alColumns[j].ToString()].ToString()) + "'";
						}
						}
					strSql+=")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}

				//处理删除的记录
				dv.RowStateFilter= DataViewRowState.Deleted;
				for (int i=0;i<dv.Count;i++)
				{
					// Under the Deleted filter the view exposes each row's original values, so the
					// key can still be read. Reusing Delete overwrites this object's WEBSITEID. A
					// blank key makes Delete return false, which is tolerated, while a failed
					// delete of a real key throws and aborts the whole batch.
					IDValue=dv[i]["websiteid"].ToString();
					if(!Delete() && IDValue.Length>0)
						throw new Exception("删除记录失败");
				}

				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// Changes are accepted only after success, so on failure the row states stay
				// intact and the same view can be submitted again.
				dv.Table.AcceptChanges();
				bRet=true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			//恢复原始状态
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bRet;
		}

		/// <summary>
		/// 在数据库里插入类成员中保存的记录
		/// </summary>
		public virtual bool Insert()
		{
			bool bRet=false;
			// Any key already in WEBSITEID is replaced by NewID, either the value set into NewID
			// beforehand or a fresh one from the database. To insert with a chosen key, set NewID
			// rather than WEBSITEID.
			WEBSITEID=NewID;

			string strSql1="INSERT INTO t_website(";
			string strSql2=") VALUES (";
			if(WEBSITEID!=null && WEBSITEID.Trim().Length!=0)
			{
				strSql1+="websiteid";
				strSql2+="'" + StringConvert.ToSqlString(WEBSITEID) + "'";
			}
			// Null properties are left out of both the column list and the value list, so the
			// database default or null applies. Each included column adds a comma to both halves,
			// which keeps them aligned.
			if(WEBSITENAME!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="websitename";
				strSql2+="'" + StringConvert.ToSqlString(WEBSITENAME) +"'";
			}
			if(LOGINPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="loginpage";
				strSql2+="'" + StringConvert.ToSqlString(LOGINPAGE) +"'";
			}
			if(RESUMEPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="resumepage";
				strSql2+="'" + StringConvert.ToSqlString(RESUMEPAGE) +"'";
			}
			if(PROXYNAME!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="proxyname";
				strSql2+="'" + StringConvert.ToSqlString(PROXYNAME) +"'";
			}
			if(GETUSERSTATUSPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="getuserstatuspage";
				strSql2+="'" + StringConvert.ToSqlString(GETUSERSTATUSPAGE) +"'";
			}
			if(PUBLISHJOBPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="publishjobpage";
				strSql2+="'" + StringConvert.ToSqlString(PUBLISHJOBPAGE) +"'";
			}
			if(PUBLISHJOBSUCCESSPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="publishjobsuccesspage";
				strSql2+="'" + StringConvert.ToSqlString(PUBLISHJOBSUCCESSPAGE) +"'";
			}
			if(CHECKREGISTERPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="checkregisterpage";
				strSql2+="'" + StringConvert.ToSqlString(CHECKREGISTERPAGE) +"'";
			}
			if(REGISTERPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="registerpage";
				strSql2+="'" + StringConvert.ToSqlString(REGISTERPAGE) +"'";
			}
			if(GETNEWRESUMECOUNTPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="getnewresumecountpage";
				strSql2+="'" + StringConvert.ToSqlString(GETNEWRESUMECOUNTPAGE) +"'";
			}
			if(GETNEWRESUMELISTPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="getnewresumelistpage";
				strSql2+="'" + StringConvert.ToSqlString(GETNEWRESUMELISTPAGE) +"'";
			}
			if(GETALLRESUMELISTPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="getallresumelistpage";
				strSql2+="'" + StringConvert.ToSqlString(GETALLRESUMELISTPAGE) +"'";
			}
			if(WELCOMEFORM!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="welcomeform";
				strSql2+="'" + StringConvert.ToSqlString(WELCOMEFORM) +"'";
			}
			if(INTERVALSECONDPAGE!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="intervalsecondpage";
				strSql2+="'" + StringConvert.ToSqlString(INTERVALSECONDPAGE) +"'";
			}
			if(PICTUREFOLDER!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="picturefolder";
				strSql2+="'" + StringConvert.ToSqlString(PICTUREFOLDER) +"'";
			}
			if(DESCRIPTION!=null)
			{
				strSql1+=",";
				strSql2+=",";
				strSql1+="description";
				strSql2+="'" + StringConvert.ToSqlString(DESCRIPTION) +"'";
			}
			
			string strSql=strSql1 + strSql2 + ")";
			try
			{
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				bRet=true;
			}	
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bRet;
		}
     
		/// <summary>
		/// 将数据集中的所有数据插入到数据库里
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet=false;
			try
			{  //处理字段属性集
				ArrayList alColumns=new ArrayList();
				// Unlike UpdateRows, this keeps the key column when the table has it, so it
				// appears in the column list like any other.
				for (int i=0;i<WebsiteEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[WebsiteEnColumn.Columns[i]]!=null)
					{
						alColumns.Add(WebsiteEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
                        
				// Every row visible under the view's current RowStateFilter is inserted, whatever
				// its row state, and the filter is not reset afterwards.
				for(int i=0;i<dv.Count;i++)
				{
					string strSql="INSERT INTO t_website (";
					for (int j=0;j<alColumns.Count ;j++ )
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=alColumns[j];
					}
					strSql+=") VALUES (";
					//如果提交的主键值为空 则读取主键序列生成新的主键
					if (dv[i]["websiteid"]==null || dv[i]["websiteid"].ToString().Length==0)
						dv[i]["websiteid"]=NewID;

					for(int j=0;j<alColumns.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						// Blank or whitespace values become SQL null; others are quoted as they
						// are.
						if(dv[i][alColumns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+="'" + StringConvert.ToSqlString(dv[i][alColumns[j].ToString()].ToString()) +"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// After the commit every row becomes Unchanged, so a later UpdateRows on the same
				// table will not see them as added.
				dv.Table.AcceptChanges();
				bRet=true;
			}	
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return bRet;
		}
		#endregion
	}
}
