/*
 * Maps one row of t_lodginghistory to sixteen string properties and moves it to and from the
 * database by building SQL text and running it through the data-access object from
 * DBAccessFactory. Single-record work goes through the public properties: Retrieve loads them by
 * LODGINGHISTORYID, Insert and Update write them back, and Update falls through to Insert when the
 * id is blank. Bulk work goes through a DataView: UpdateRows applies modified, added and deleted
 * rows in one transaction, and InsertRows inserts every row, both accepting the changes only after
 * a commit. Database failures in these methods are caught and passed to ProcessException, which
 * raises FireBusinessError (logged by default). The caller then gets false, null or -1 instead of
 * an exception.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using rennenex.db;
using rennenex.business;
using rennenex.business.common;
using rennenex.util;
using humanresource.business.bi;


namespace humanresource.business.bo
{
	/// <summary>
	/// Instance fields hold one record at a time, and the bulk methods reuse them. After UpdateRows
	/// deletes rows, LODGINGHISTORYID holds the id of the last deleted row.
	/// </summary>
	public class DefaultLodginghistoryBO: DefaultLodginghistoryBI
	{
		//实体对应表的字段声明
		private string lodginghistoryid;
		private string dormitoryname;
		private string dormitoryaddress;
		private string roomno;
		private string bedno;
		private string startdate;
		private string enddate;
		private string employeeid;
		private string employeeno;
		private string employeename;
		private string description;
		private string roomid;
		private string bedid;
		private string deductwaterfee;
		private string deductelecprice;
		private string compensate;
		
		/// <summary>
		/// One-shot id supplied by the caller: NewID returns it once and then clears it, so only
		/// the next Insert uses it.
		/// </summary>
		private string newid;//如果调用者有指定新对象的编号，如接下来要调用Insert方法，则需要保存为数据
	
		//业务异常处理
		private BusinessErrorEventHandler bl;
		/// <summary>
		/// Handlers are added and removed under a lock on this instance through
		/// MethodImplOptions.Synchronized, so concurrent subscribers do not lose changes to the
		/// shared delegate bl.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.bl += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.bl -= value;
			}
		}
		/// <summary>
		/// 构造方法
		/// </summary>
		public DefaultLodginghistoryBO()
		{
			// Subscribing the log writer here means bl already has a handler when ProcessException
			// invokes it without a null check.
			this.bl+=new BusinessErrorEventHandler(this.OnFireBusinessError);
		}
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// Every handler receives the message and the operation text. With only the default
			// handler the message is logged and nothing is rethrown, so the calling method goes on
			// to its failure return.
			this.bl(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			//写异常信息到日志文件	
			Log.AddLog(e.ErrMsg);
		}

	
		//实体的属性对应表的字段
		public string LODGINGHISTORYID
		{
			get
			{
				return this.lodginghistoryid;
			}
			set
			{
				this.lodginghistoryid=value;
			}
		}
		
		public string DORMITORYNAME
		{
			get
			{
				return this.dormitoryname;
			}
			set
			{
				this.dormitoryname=value;
			}
		}
		
		public string DORMITORYADDRESS
		{
			get
			{
				return this.dormitoryaddress;
			}
			set
			{
				this.dormitoryaddress=value;
			}
		}
		
		public string ROOMNO
		{
			get
			{
				return this.roomno;
			}
			set
			{
				this.roomno=value;
			}
		}
		
		public string BEDNO
		{
			get
			{
				return this.bedno;
			}
			set
			{
				this.bedno=value;
			}
		}
		
		public string STARTDATE
		{
			get
			{
				return this.startdate;
			}
			set
			{
				this.startdate=value;
			}
		}
		
		public string ENDDATE
		{
			get
			{
				return this.enddate;
			}
			set
			{
				this.enddate=value;
			}
		}
		
		public string EMPLOYEEID
		{
			get
			{
				return this.employeeid;
			}
			set
			{
				this.employeeid=value;
			}
		}
		
		public string EMPLOYEENO
		{
			get
			{
				return this.employeeno;
			}
			set
			{
				this.employeeno=value;
			}
		}
		
		public string EMPLOYEENAME
		{
			get
			{
				return this.employeename;
			}
			set
			{
				this.employeename=value;
			}
		}
		
		public string DESCRIPTION
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description=value;
			}
		}
		
		public string ROOMID
		{
			get
			{
				return this.roomid;
			}
			set
			{
				this.roomid=value;
			}
		}
		
		public string BEDID
		{
			get
			{
				return this.bedid;
			}
			set
			{
				this.bedid=value;
			}
		}
		
		public string DEDUCTWATERFEE
		{
			get
			{
				return this.deductwaterfee;
			}
			set
			{
				this.deductwaterfee=value;
			}
		}
		
		public string DEDUCTELECPRICE
		{
			get
			{
				return this.deductelecprice;
			}
			set
			{
				this.deductelecprice=value;
			}
		}
		
		public string COMPENSATE
		{
			get
			{
				return this.compensate;
			}
			set
			{
				this.compensate=value;
			}
		}
		

		//接口属性的实现			
		private bool bChinese=true;
		/// <summary>
		/// Defaults to true. When true, QueryByCondition gives each column a Chinese caption; when
		/// false, the captions stay equal to the column names.
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get
			{
				return this.bChinese;
			}
			set
			{
				this.bChinese=value;
			}
		}

		/// <summary>
		/// Alias for LODGINGHISTORYID used through the interface; setting it changes the key that
		/// Retrieve, Delete and Update use.
		/// </summary>
		public string IDValue
		{
			get
			{
				return this.lodginghistoryid;
			}
			set
			{
				this.lodginghistoryid=value;
			}
		}

		/// <summary>
		/// Reading consumes the value: a caller-set id is returned once and cleared, otherwise a
		/// fresh id for t_lodginghistory is requested. For example, after NewID = "A1", the first
		/// read returns A1 and the second asks the database for a new id.
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if(this.newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_lodginghistory");
				else
				{
					string strTemp=this.newid;
					// Clearing before returning stops a second Insert from reusing the same id.
					this.newid = null;
					return strTemp;
				}
			}
			set
			{
				this.newid=value;
			}
		}
		
		//接口方法的实现

		/// <summary>
		/// 根据指定条件检索一条以上记录
		/// </summary>
		/// <param name="strWhere">SQL的条件,不含Where</param>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws, so callers get null on failure.
			DataView dv = null;
			try
			{
				string strSql="SELECT lodginghistoryid,dormitoryname,dormitoryaddress,roomno,bedno,startdate,enddate,employeeid,employeeno,employeename,description,roomid,bedid,deductwaterfee,deductelecprice,compensate FROM t_lodginghistory";
				// strWhere is appended verbatim after WHERE; null or empty returns every row.
				if(strWhere != null && strWhere.Length > 0)
				{
					strSql=strSql+" WHERE " + strWhere;				
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_lodginghistory");
				// Captions change only the displayed header, and column names stay as in the
				// SELECT, so code that indexes dv by name is unaffected. An exception while
				// captioning still returns the dv that was already loaded.
				if(this.IsShowChineseColumnName)
				{
					//显示中文列名
					dv.Table.Columns["lodginghistoryid"].Caption = "历史编号";
					dv.Table.Columns["dormitoryname"].Caption = "宿舍名称";
					dv.Table.Columns["dormitoryaddress"].Caption = "宿舍地址";
					dv.Table.Columns["roomno"].Caption = "房号";
					dv.Table.Columns["bedno"].Caption = "床号";
					dv.Table.Columns["startdate"].Caption = "开始日期";
					dv.Table.Columns["enddate"].Caption = "结束日期";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["employeeno"].Caption = "员工工号";
					dv.Table.Columns["employeename"].Caption = "员工姓名";
					dv.Table.Columns["description"].Caption = "描述";
					dv.Table.Columns["roomid"].Caption = "房间编号";
					dv.Table.Columns["bedid"].Caption = "床编号";
					dv.Table.Columns["deductwaterfee"].Caption = "水费扣款";
					dv.Table.Columns["deductelecprice"].Caption = "电费扣款";
					dv.Table.Columns["compensate"].Caption = "赔偿";
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}

		/// <summary>
		/// 某条的记录的值被检索出来后，存入类代理的实例化的对象中
		/// 根据主键检索一条记录，并将该记录存入实例的公开属性中
		/// </summary>
		/// <returns></returns>
		public virtual bool Retrieve()
		{
			// False when no row matches the id or the query fails; when no row matches, the
			// properties are left unchanged.
			bool bDone = false;
			try
			{
				string strSql="SELECT lodginghistoryid,dormitoryname,dormitoryaddress,roomno,bedno,startdate,enddate,employeeid,employeeno,employeename,description,roomid,bedid,deductwaterfee,deductelecprice,compensate FROM t_lodginghistory WHERE lodginghistoryid='"+StringConvert.ToSqlString(this.LODGINGHISTORYID)+"'";
				// The indexes 0 to 15 below follow the column order of this SELECT, so adding or
				// moving a column means changing both.
				object[] obj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(obj!=null)
				{
					// ToString turns a database NULL into an empty string, so after Retrieve no
					// property is null. A following Update therefore includes every column in its
					// SET list, except the three fee columns, which it skips when blank.
					this.LODGINGHISTORYID=obj[0].ToString();
					this.DORMITORYNAME=obj[1].ToString();
					this.DORMITORYADDRESS=obj[2].ToString();
					this.ROOMNO=obj[3].ToString();
					this.BEDNO=obj[4].ToString();
					this.STARTDATE=obj[5].ToString();
					this.ENDDATE=obj[6].ToString();
					this.EMPLOYEEID=obj[7].ToString();
					this.EMPLOYEENO=obj[8].ToString();
					this.EMPLOYEENAME=obj[9].ToString();
					this.DESCRIPTION=obj[10].ToString();
					this.ROOMID=obj[11].ToString();
					this.BEDID=obj[12].ToString();
					this.DEDUCTWATERFEE=obj[13].ToString();
					this.DEDUCTELECPRICE=obj[14].ToString();
					this.COMPENSATE=obj[15].ToString();
					bDone = true;
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("检索单条记录失败",ex.Message);
			}
			return bDone;
		}

		/// <summary>
		/// 取得指定条件下的记录行数
		/// </summary>
		/// <param name="strWhere">SQL的条件,不含Where</param>
		/// <returns></returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			// Returns the count, or -1 when the query fails or no record comes back, so callers
			// can tell a failure from a real count of 0.
			try
			{
				string strSql="SELECT COUNT(*) FROM t_lodginghistory";
				if(strWhere != null && strWhere.Length > 0)
					strSql=strSql+" WHERE " + strWhere;

				object[] obj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(obj!=null)
				{
					// Converting through the string form turns whatever numeric type the provider
					// returns for COUNT(*) into an int.
					return Convert.ToInt32(obj[0].ToString());
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("根据条件查询记录数失败",ex.Message);
			}
			return -1;
		}

		/// <summary>
		/// 根据主键删除一条记录
		/// </summary>
		/// <returns></returns>
		public virtual bool Delete()
		{
			bool bDone = false;
			// A null or empty id deletes nothing and returns false. Unlike Update, a
			// whitespace-only id is not trimmed and is sent to the database as is.
			if(this.LODGINGHISTORYID != null && this.LODGINGHISTORYID.Length > 0)
			{
				try
				{
					String strSql="DELETE FROM t_lodginghistory WHERE lodginghistoryid='"+StringConvert.ToSqlString(this.LODGINGHISTORYID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					// True means only that the statement ran without an exception, whether or not
					// a row had this id.
					bDone = true;
				}
				catch(Exception ex)
				{
					this.ProcessException("删除记录失败",ex.Message);
				}
			}
			return bDone;
		}

		/// <summary>
		/// 根据指定条件删除一条以上记录
		/// </summary>
		/// <param name="strWhere">SQL的条件,不含Where</param>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bDone = false;
			try
			{
				String strSql="DELETE FROM t_lodginghistory";
				// With a null or empty strWhere, the statement has no WHERE and removes every row
				// of t_lodginghistory.
				if(strWhere != null && strWhere.Length > 0)
					strSql=strSql+" WHERE " + strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bDone = true;
			}
			catch(Exception ex)
			{		 	
				this.ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bDone;
		}
			
		/// <summary>
		/// 根据主键来更新记录
		/// </summary>
		/// <returns></returns>
		public virtual bool Update()
		{
			bool bDone = false;
			// A null or whitespace-only id is treated as a new record and sent to Insert, which
			// takes its id from NewID.
			if(this.LODGINGHISTORYID!=null&&this.LODGINGHISTORYID.Trim().Length!=0)
			{
				String strSql="UPDATE t_lodginghistory SET ";
				// Always true inside this branch, so the SET list starts with the key itself and
				// each later column can begin with a comma without leaving a leading one.
				if(LODGINGHISTORYID!=null)
				{
					strSql=strSql+"lodginghistoryid='"+StringConvert.ToSqlString(this.LODGINGHISTORYID)+"'";
				}
				// Only null properties are left out of the SET list. An empty string is still
				// written, so it overwrites the stored value.
				if(DORMITORYNAME!=null)
				{
					strSql+=",";
					strSql=strSql+"dormitoryname='"+StringConvert.ToSqlString(this.DORMITORYNAME)+"'";
				}
				if(DORMITORYADDRESS!=null)
				{
					strSql+=",";
					strSql=strSql+"dormitoryaddress='"+StringConvert.ToSqlString(this.DORMITORYADDRESS)+"'";
				}
				if(ROOMNO!=null)
				{
					strSql+=",";
					strSql=strSql+"roomno='"+StringConvert.ToSqlString(this.ROOMNO)+"'";
				}
				if(BEDNO!=null)
				{
					strSql+=",";
					strSql=strSql+"bedno='"+StringConvert.ToSqlString(this.BEDNO)+"'";
				}
				if(STARTDATE!=null)
				{
					strSql+=",";
					strSql=strSql+"startdate='"+StringConvert.ToSqlString(this.STARTDATE)+"'";
				}
				if(ENDDATE!=null)
				{
					strSql+=",";
					strSql=strSql+"enddate='"+StringConvert.ToSqlString(this.ENDDATE)+"'";
				}
				if(EMPLOYEEID!=null)
				{
					strSql+=",";
					strSql=strSql+"employeeid='"+StringConvert.ToSqlString(this.EMPLOYEEID)+"'";
				}
				if(EMPLOYEENO!=null)
				{
					strSql+=",";
					strSql=strSql+"employeeno='"+StringConvert.ToSqlString(this.EMPLOYEENO)+"'";
				}
				if(EMPLOYEENAME!=null)
				{
					strSql+=",";
					strSql=strSql+"employeename='"+StringConvert.ToSqlString(this.EMPLOYEENAME)+"'";
				}
				if(DESCRIPTION!=null)
				{
					strSql+=",";
					strSql=strSql+"description='"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
				}
				if(ROOMID!=null)
				{
					strSql+=",";
					strSql=strSql+"roomid='"+StringConvert.ToSqlString(this.ROOMID)+"'";
				}
				if(BEDID!=null)
				{
					strSql+=",";
					strSql=strSql+"bedid='"+StringConvert.ToSqlString(this.BEDID)+"'";
				}
				// The three fee columns are trimmed and skipped when blank, so a blank fee never
				// replaces the stored one. Example: DEDUCTWATERFEE = " 12 " sends the trimmed 12,
				// while "  " leaves the column as it is.
				if(DEDUCTWATERFEE!=null && this.DEDUCTWATERFEE.Trim().Length != 0)
				{
					strSql+=",";
					strSql=strSql+"deductwaterfee='"+StringConvert.ToSqlString(this.DEDUCTWATERFEE.Trim())+"'";
				}
				if(DEDUCTELECPRICE!=null && this.DEDUCTELECPRICE.Trim().Length != 0)
				{
					strSql+=",";
					strSql=strSql+"deductelecprice='"+StringConvert.ToSqlString(this.DEDUCTELECPRICE.Trim())+"'";
				}
				if(COMPENSATE!=null && this.COMPENSATE.Trim().Length != 0)
				{
					strSql+=",";
					strSql=strSql+"compensate='"+StringConvert.ToSqlString(this.COMPENSATE.Trim())+"'";
				}
				// The key appears in both SET and WHERE; setting it to its own value leaves the
				// row's id unchanged.
				strSql=strSql+" WHERE lodginghistoryid='"+StringConvert.ToSqlString(this.LODGINGHISTORYID)+"'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bDone=true;
				}
				catch(Exception ex)
				{		 	
					this.ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				// Insert's result becomes Update's result, and LODGINGHISTORYID then holds the id
				// the new row received.
				bDone=this.Insert();
			}
			return bDone;
		}
			
		/// <summary>
		/// 根据DataView来更新数据库，含更新、删除和添加操作
		/// </summary>
		/// <param name="dv">DataView数据源</param>
		public virtual bool UpdateRows(DataView dv)
		{			
			bool bDone=false;
			try
			{
				// The columns to write are those in LodginghistoryEnColumn.Columns that also exist
				// in dv, minus the key. The INSERT writes the key separately, and the UPDATE uses
				// it only in its WHERE.
				ArrayList strColumnList = new ArrayList();
				//取得实体类对应表的字段名称数组
				for(int n = 0; n <LodginghistoryEnColumn.Columns.Length; n++)
				{
					if(LodginghistoryEnColumn.Columns[n] != "lodginghistoryid" 
						&& dv.Table.Columns[LodginghistoryEnColumn.Columns[n]] != null)
					{
						strColumnList.Add(LodginghistoryEnColumn.Columns[n]);
					}
				}
				// Updates, inserts and deletes all run in this one transaction, and any exception
				// below rolls all of them back in the catch.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				//准备更新
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSql;
				// The view now lists only modified rows, and rows whose id is blank are skipped.
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["lodginghistoryid"].ToString().Trim().Length!=0)
					{
						strSql = "UPDATE t_lodginghistory SET ";
						for(int m=0;m<strColumnList.Count;m++)
						{
							if(m>0)
							{
								strSql += ",";
							}

							// Blank or whitespace values are written as SQL null and others are
							// trimmed; for example " A " becomes A and " " becomes null.
							if(dv[i][strColumnList[m].ToString()].ToString().Trim().Length==0)
							{
								strSql=strSql+strColumnList[m]+"=null";
							}
							else
							{
								strSql = strSql + strColumnList[m] 
									+ "='" + StringConvert.ToSqlString(dv[i][strColumnList[m].ToString()].ToString().Trim())+"'";
							}
						}
						// The key is read from the row's current value, so a row whose id was
						// edited updates the record carrying the new id.
						strSql = strSql + " WHERE lodginghistoryid='" + StringConvert.ToSqlString(dv[i]["lodginghistoryid"].ToString()) + "'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}
				
				//执行添加操作
				dv.RowStateFilter=DataViewRowState.Added;
				// Ids are fetched in one call with one id per added row, and arrId[i] pairs with
				// the i-th added row in this filtered view.
				if(dv.Count>0)
				{
					string[] arrId=DBAccessFactory.GetDBAccess().GetNewIds("t_lodginghistory",dv.Count);
					for(int i=0;i<dv.Count;i++)
					{
						strSql="INSERT INTO t_lodginghistory (lodginghistoryid";
						for(int j=0;j<strColumnList.Count;j++)
						{
							strSql+=",";
							strSql = strSql + strColumnList[j];
						}
						// Rows that already carry an id keep it and leave their arrId entry
						// unused. Writing the id into the row also stores it in the caller's
						// table.
						if(dv[i]["lodginghistoryid"].ToString().Length==0)
							dv[i]["lodginghistoryid"] = arrId[i];
						strSql=strSql+") VALUES ('"+StringConvert.ToSqlString(dv[i]["lodginghistoryid"].ToString())+"'";
						for(int j=0;j<strColumnList.Count;j++) 
						{
							strSql+=",";
							// Blank values become null as in the update pass, but non-blank values
							// here are written untrimmed.
							if(dv[i][strColumnList[j].ToString()].ToString().Trim().Length==0)
							{
								strSql += "null";
							}
							else
							{
								strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][strColumnList[j].ToString()].ToString()) + "'";
							}
						}
						strSql=strSql+")";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}

				//执行删除操作
				dv.RowStateFilter=DataViewRowState.Deleted;
				// Under the Deleted filter the row views expose the rows' original values, which
				// is where the id of a deleted row is read from.
				for(int i=0;i<dv.Count;i++)
				{
					this.IDValue =dv[i]["lodginghistoryid"].ToString();
					// Delete reports its own failures through ProcessException and returns false;
					// throwing here turns that into a rollback of the whole batch.
					if(!this.Delete())
						throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after the commit, so on failure the rows keep their
				// Modified, Added and Deleted states and the same view can be submitted again.
				dv.Table.AcceptChanges();
				bDone=true;
			}
			catch(Exception ex)
			{	
				// Rolls back every statement run since BeginTransaction, including the deletes
				// made through Delete.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("更新多条记录失败",ex.Message);
			}
			// Resetting the filter on both success and failure returns the caller's view to
			// showing current rows.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bDone;
		}			

		/// <summary>
		/// 插入一条记录
		/// </summary>
		/// <returns></returns>
		public virtual bool Insert()
		{
			bool bDone = false;
			// Any id already in LODGINGHISTORYID is replaced here, so Insert always uses either
			// the id set through NewID or a freshly allocated one.
			this.LODGINGHISTORYID = NewID;
			String strColumn="INSERT INTO t_lodginghistory(";
			string strValue=") VALUES (";
			// The key goes first with no comma, so each later column can lead with one. The column
			// and value lists grow in step so their positions match.
			if(LODGINGHISTORYID!=null)
			{
				strColumn += "lodginghistoryid";
				strValue = strValue + "'" + StringConvert.ToSqlString(LODGINGHISTORYID) + "'";
			}
			// As in Update, only null properties are left out, and empty strings are inserted as
			// given.
			if(DORMITORYNAME!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "dormitoryname";
				strValue = strValue + "'" + StringConvert.ToSqlString(DORMITORYNAME) + "'";
			}
			if(DORMITORYADDRESS!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "dormitoryaddress";
				strValue = strValue + "'" + StringConvert.ToSqlString(DORMITORYADDRESS) + "'";
			}
			if(ROOMNO!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "roomno";
				strValue = strValue + "'" + StringConvert.ToSqlString(ROOMNO) + "'";
			}
			if(BEDNO!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "bedno";
				strValue = strValue + "'" + StringConvert.ToSqlString(BEDNO) + "'";
			}
			if(STARTDATE!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "startdate";
				strValue = strValue + "'" + StringConvert.ToSqlString(STARTDATE) + "'";
			}
			if(ENDDATE!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "enddate";
				strValue = strValue + "'" + StringConvert.ToSqlString(ENDDATE) + "'";
			}
			if(EMPLOYEEID!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "employeeid";
				strValue = strValue + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}
			if(EMPLOYEENO!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "employeeno";
				strValue = strValue + "'" + StringConvert.ToSqlString(EMPLOYEENO) + "'";
			}
			if(EMPLOYEENAME!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "employeename";
				strValue = strValue + "'" + StringConvert.ToSqlString(EMPLOYEENAME) + "'";
			}
			if(DESCRIPTION!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "description";
				strValue = strValue + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			if(ROOMID!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "roomid";
				strValue = strValue + "'" + StringConvert.ToSqlString(ROOMID) + "'";
			}
			if(BEDID!=null)
			{
				strColumn+=",";
				strValue+=",";
				strColumn += "bedid";
				strValue = strValue + "'" + StringConvert.ToSqlString(BEDID) + "'";
			}
			// Fee columns are trimmed and left out when blank, so the table's handling of an
			// omitted column applies to them.
			if(DEDUCTWATERFEE !=null && this.DEDUCTWATERFEE.Trim().Length != 0)
			{
				strColumn+=",";
				strValue+=",";
				strColumn +="deductwaterfee";
				strValue = strValue + "'" + StringConvert.ToSqlString(this.DEDUCTWATERFEE.Trim()) + "'";
			}
			if(DEDUCTELECPRICE !=null && this.DEDUCTELECPRICE.Trim().Length != 0)
			{
				strColumn+=",";
				strValue+=",";
				strColumn +="deductelecprice";
				strValue = strValue + "'" + StringConvert.ToSqlString(this.DEDUCTELECPRICE.Trim()) + "'";
			}
			if(COMPENSATE !=null && this.COMPENSATE.Trim().Length != 0)
			{
				strColumn+=",";
				strValue+=",";
				strColumn +="compensate";
				strValue = strValue + "'" + StringConvert.ToSqlString(this.COMPENSATE.Trim()) + "'";
			}
			// Joins the two halves. For example, when only ROOMNO is set besides the id, the
			// result is INSERT INTO t_lodginghistory(lodginghistoryid,roomno) VALUES (the id, the
			// room number).
			strColumn=strColumn+strValue +")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strColumn);
				bDone=true;
			}
			catch(Exception ex)
			{		 	
				this.ProcessException("插入记录失败",ex.Message);
			}
			return bDone;
		}

		/// <summary>
		/// 根据DataView来更新数据库的新增操作
		/// </summary>
		/// <param name="dv">DataView数据源</param>
		/// <returns></returns>
		public virtual bool InsertRows(DataView dv)
		{	
			bool bDone = false;
			// Null or empty input returns false before any id is requested or any transaction is
			// begun.
			if(dv == null ||  dv.Count == 0)
			{
				return false;
			}
			
			try
			{
				// One new id is requested per row before the loop, whether or not the row already
				// has an id, and arrId[i] pairs with dv[i].
				ArrayList strColumnList = new ArrayList();
				//准备插入前的工作
				string[] arrId=DBAccessFactory.GetDBAccess().GetNewIds("t_lodginghistory",dv.Count);

				//取得实体类对应表的字段名称数组
				for(int n = 0; n <LodginghistoryEnColumn.Columns.Length; n++)
				{
					// Unlike UpdateRows, the key stays in the column list when dv has it. dv needs
					// a lodginghistoryid column, because each row's id is read and filled below.
					if(dv.Table.Columns[LodginghistoryEnColumn.Columns[n]] != null)
					{
						strColumnList.Add(LodginghistoryEnColumn.Columns[n]);
					}
				}

				// All inserts share one transaction and are rolled back together if any one fails.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;
				//执行添加操作
				for(int i=0;i<dv.Count;i++)
				{
					strSql = "INSERT INTO t_lodginghistory (";
					for(int j=0;j<strColumnList.Count;j++)
					{
						if(j>0)
						{
							strSql += ",";
						}
						strSql = strSql + strColumnList[j];
					}
					strSql += ") VALUES (";
					// A missing id is filled from arrId before the values are read, so the VALUES
					// list carries the new id.
					if(dv[i]["lodginghistoryid"]==null || dv[i]["lodginghistoryid"].ToString().Length==0)
						dv[i]["lodginghistoryid"] = arrId[i];

					for(int j=0;j<strColumnList.Count;j++)
					{
						if(j>0)
						{
							strSql += ",";
						}
						// Blank values become SQL null, and non-blank values are written
						// untrimmed.
						if(dv[i][strColumnList[j].ToString()].ToString().Trim().Length==0)
						{
							strSql += "null";
						}
						else
						{
							strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][strColumnList[j].ToString()].ToString()) + "'";
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Clears the rows' Added state only once the commit has run.
				dv.Table.AcceptChanges();
				bDone=true;
			}
			catch(Exception ex)
			{	
				// After a rollback, ids already written into dv rows stay there, since
				// AcceptChanges and no reject step were reached.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("新增多条记录失败",ex.Message);
			}
			return bDone;
		}	
	}
}
