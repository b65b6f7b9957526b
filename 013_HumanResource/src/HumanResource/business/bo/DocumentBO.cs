/*
 * Extends the document business object with queries over the document view, storage and retrieval
 * of each document's file bytes, lookup of documents attached to other records, and expiry
 * reminders. A document attached to another record is found by the pair of document type and
 * associated id. It is then handled through DOCUMENTID, which the file methods read from the
 * instance, so that value must be set first. File bytes go into the sourcefile column through a
 * provider-specific command: positional question-mark parameters for OLE DB and ODBC, and a named
 * parameter through the shared data access layer for SQL Server. Failures are passed to
 * ProcessException and returned as null, false or -1 rather than thrown.
 */
using rennenex.db;
using rennenex.business.common;
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace humanresource.business.bo
{
	/// <summary>
	/// DocumentBO 的摘要说明。
	/// </summary>
	public class DocumentBO:humanresource.business.bo.DefaultDocumentBO, humanresource.business.bi.DocumentBI
	{
		/// <summary>
		/// 根据条件检索数据集
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>数据集</returns>
		
		public override DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws, so callers get null on failure.
			DataView dv=null;
			try
			{
				string strSQL="SELECT documentid,deptname,employeeid,employeeno,employeename,documentname,documenttype,filename,reminderdate,createdate,changedate,description FROM v_document";
				// The caller's text is appended verbatim after WHERE, so it must be a complete SQL
				// predicate on v_document columns; a null or empty condition returns every row.
				if(strWhere != null && strWhere.Length>0)
				{
					strSQL+=" WHERE "+strWhere;
				}

				dv=(DataView) DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_document");
				// Captions change only the display labels; code still refers to the columns by
				// their English names.
				if(this.IsShowChineseColumnName)
				{
					dv.Table.Columns["documentid"].Caption="关联文档编号";
					dv.Table.Columns["deptname"].Caption="部门名称";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["documentname"].Caption="关联文档名称";
					dv.Table.Columns["documenttype"].Caption="文档类型";
					dv.Table.Columns["filename"].Caption="文件名";
					dv.Table.Columns["createdate"].Caption="创建日期";
					dv.Table.Columns["changedate"].Caption="修改日期";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["reminderdate"].Caption="提醒日期";
				}
			}
			catch(Exception e)
			{
				this.ProcessException("检索数据集失败", e.Message);
			}

			return dv;
		}


		/// <summary>
		/// 获取 记录数
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>记录数</returns>	
		public override int GetCountByCondition(string strWhere)
		{
			try
			{
				// Counts from the same view as QueryByCondition, so for the same condition the
				// count matches the number of rows that method returns.
				string strSQL="SELECT COUNT(*) FROM v_document";
				if(strWhere != null && strWhere.Length>0)
					strSQL+=" WHERE "+strWhere;

				object[] oValue =DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if(oValue != null)
				{
					// The single COUNT(*) value comes back as the first field of the record.
					return Convert.ToInt32(oValue[0].ToString());
				}
			}
			catch(Exception e)
			{
				this.ProcessException("根据条件取得记录数失败", e.Message);
			}
			// -1 signals a failure or an empty result, which keeps it distinct from a real count
			// of zero.
			return -1;
		}


        public override bool Update()
        {
            // The directory is stripped only when ISCOPIED is "1", so dir\sub\a.doc is saved as
            // a.doc; other records keep FILENAME exactly as given.
            if (this.ISCOPIED != null && this.FILENAME != null && this.ISCOPIED.Equals("1"))
            {
                int intPos = this.FILENAME.LastIndexOf('\\');
                // With no backslash, LastIndexOf returns -1 and the name is left unchanged.
                if (intPos != -1)
                {
                    this.FILENAME = this.FILENAME.Substring(intPos + 1);
                }
            }
            return base.Update();
        }

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		/// <param name="value">原始值</param>
		/// <returns>转义后的值</returns>
		private static string EscapeSql(string value)
		{
			// Doubling each single quote lets a value such as it's sit inside a quoted SQL literal
			// as it''s. Null stays null, and string concatenation turns it into an empty literal.
			if (value == null)
				return null;
			return value.Replace("'", "''");
		}

		/// <summary>
		/// 更新关联文件
		/// </summary>
		/// <param name="strPath">打开文件的路径</param>
		/// <returns>成功:true;失败: false</returns>
		public bool UpdateFromFile(string strPath)
		{
			// The document number must be set and must exist in the table: Retrieve has to succeed
			// before the file is read.
			bool ret = false;
			if(this.DOCUMENTID == null || this.DOCUMENTID.Length==0)
			{
				this.ProcessException("更新关联文件失败", "文档编号不能为空！");
				ret = false;

			}
			else
			{
				// Retrieve loads the stored record, which also supplies FILENAME when no path is
				// passed.
				if(this.Retrieve())
				{
                    if (strPath == null)
                    {
                        // With a null path, the stored FILENAME is used as the path to open, so a
                        // bare name is resolved against the process's current directory.
                        strPath = this.FILENAME;
                    }

                    try
                    {
                        // 如果存在路径信息，则分离出路径信息
                        int intPos = strPath.LastIndexOf('\\');
                        // Only the last backslash-separated segment is stored as FILENAME, while
                        // the full path is still used to open the file.
                        if (intPos > -1)
                        {
                            this.FILENAME = strPath.Substring(intPos + 1);
                        }
                        else
                        {
                            this.FILENAME = strPath;
                        }

                        // The whole file is read into one buffer in memory, so the file size sets
                        // the memory used.
                        FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                        byte[] buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, (int)fs.Length);
                        fs.Close();

                        string strConn = ABusinessParams.BusinessParams.ConnectionString;
                        // Writes the file name, today's date as yyyy-MM-dd and the file bytes in
                        // one statement. Only the bytes are passed as a parameter; the text values
                        // are quoted inline after escaping.
                        string strSQL = "update t_document set filename='" + EscapeSql(this.FILENAME) + "',changedate='" + DateTime.Now.ToString("yyyy-MM-dd") + "', sourcefile=@sourcefile where documentid='" + EscapeSql(this.DOCUMENTID) + "'";
                        // OLE DB binds parameters by position rather than by name, so the named
                        // placeholder is replaced with ? before the command is built.
                        if (ABusinessParams.BusinessParams.DBType.Equals(DBType.DBSourceType.OleDBSource))
                        {
                            OleDbConnection oleDBConn = new OleDbConnection(strConn);
                            oleDBConn.Open();
                            OleDbCommand oleDBCommand = new OleDbCommand(strSQL.Replace("sourcefile=@sourcefile", "sourcefile=?"), oleDBConn);
                            {
                                oleDBCommand.Parameters.Add(@"@sourcefile", buffer);
                            }

                            oleDBCommand.ExecuteNonQuery();
                            oleDBConn.Close();


                        }
                        else if (ABusinessParams.BusinessParams.DBType.Equals(DBType.DBSourceType.MSSqlSource))
                        {

                            // For SQL Server, the named @sourcefile placeholder in the text is
                            // bound through the shared data access layer.
                            IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
                            param.ParameterName = "@sourcefile";
                            param.Value = buffer;
                            DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL, new IDataParameter[]{param});
                        }
                        else if (ABusinessParams.BusinessParams.DBType.Equals(DBType.DBSourceType.OdbcSource))
                        {
                            OdbcConnection odbcConn = new OdbcConnection(strConn);
                            odbcConn.Open();
                            // ODBC also binds by position, so the named placeholder is swapped for
                            // ?.
                            OdbcCommand odbcCommand = new OdbcCommand(strSQL.Replace("sourcefile=@sourcefile", "sourcefile=?"), odbcConn);
                            odbcCommand.Parameters.Add(@"@sourcefile", buffer);
                            odbcCommand.ExecuteNonQuery();
                            odbcConn.Close();
                        }
                        ret = true;
                    }
                    catch (Exception e)
                    {
                        // Every I/O or database error ends up here, and the method returns false
                        // instead of throwing.
                        this.ProcessException("更新关联文件失败", e.Message);
                        ret = false;
                    }
				}
				else
				{
					// A false result from Retrieve is reported as an unknown document number.
					this.ProcessException("更新关联文件失败", "此文档编号不存在，请确认！");
					ret = false;
				}
			}
			return ret;
		}

		/// <summary>
		/// Saves a file for the document attached to a record, keyed by document type and
		/// associated id. If a document row exists, its file is replaced; otherwise a row is
		/// inserted first and then given the file.
		/// </summary>
		public bool UpdateAssociatedFile(string documenttype,string associatedid,string employeeid,string strpath)
		{
			try
			{
				string strSQL;

				strSQL="SELECT documentid from t_document WHERE documenttype='"+EscapeSql(documenttype)+"' and associatedid='"+EscapeSql(associatedid)+"'";

				// If several rows share the type and id, only the one row that QueryOneRecord
				// returns is updated.
				object[] oValue =DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if(oValue !=null)
				{
					this.DOCUMENTID=oValue[0].ToString();
					return this.UpdateFromFile(strpath);
				}
				else
				{
					// DOCUMENTID is cleared before Insert; afterwards UpdateFromFile rejects the
					// call unless Insert leaves DOCUMENTID non-empty.
					this.DOCUMENTID=null;
					this.EMPLOYEEID=employeeid;
					this.ASSOCIATEDID=associatedid;

					this.DOCUMENTTYPE=documenttype;
					this.CREATEDATE=DateTime.Now.ToString("yyyy-MM-dd");
					// Marking the new row as copied makes Update strip directory parts from
					// FILENAME for this record.
					this.ISCOPIED="1";

					if(this.Insert())
					{
						return this.UpdateFromFile(strpath);
					}
					else
					{
						this.ProcessException("更新关联文档失败", "插入记录失败！");
						return false;
					}
				}
			}
			catch(Exception e)
			{
				this.ProcessException("更新关联文档失败",e.Message);
				return false;
			}
		}

        /// <summary>
        /// Returns the temporary-directory path that OpenFile writes for the attached document, or
        /// null if no document is attached or any step fails.
        /// </summary>
        public string OpenAssociatedFile(string documenttype, string associatedid)
        {
            try
            {
                string strSQL;

                strSQL = "SELECT documentid from t_document WHERE documenttype='" + EscapeSql(documenttype) + "' and associatedid='" + EscapeSql(associatedid) + "'";

                object[] oValue = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                if (oValue != null)
                {
                    this.DOCUMENTID = oValue[0].ToString();
                    return this.OpenFile();
                }
                else
                {
                    this.ProcessException("打开关联文档失败", "关联文档为空！");
                }
            }
            catch (Exception e)
            {
                this.ProcessException("打开关联文档失败" , e.Message);

                return null;
            }
            return null;
        }

		/// <summary>
		/// Deletes every document row with this type and associated id, and returns true even when
		/// nothing matched, because the affected row count is not checked.
		/// </summary>
		public bool DeleteAssociatedFile(string documenttype,string associatedid)
		{
			try
			{
				string strSQL;
		        strSQL="delete from t_document WHERE documenttype='"+EscapeSql(documenttype)+"' and associatedid='"+EscapeSql(associatedid)+"'";
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                return true;
			}
			catch(Exception e)
			{
				this.ProcessException("删除关联文档失败" , e.Message);
				return false;
			}

		}

        /// <summary>
        /// 获取文档关联文件名
        /// </summary>
        /// <param name="documenttype">文档类型</param>
        /// <param name="associatedid">文档ID</param>
        /// <returns>文档关联文件名</returns>
        public string GetAssociatedFileName(string documenttype, string associatedid)
        {
            try
            {
                string strSQL;
                strSQL = "SELECT filename,documentname from t_document WHERE documenttype='" + EscapeSql(documenttype) + "' and associatedid='" + EscapeSql(associatedid) + "'";
                object[] oValue = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);

                if (oValue != null)
                {
                    // The document name is preferred. With filename a.doc and documentname
                    // Contract the result is Contract; with an empty documentname it is a.doc.
                    if (oValue[1].ToString().Length > 0)
                    {
                        return oValue[1].ToString();
                    }
                    return oValue[0].ToString();
                }                    
            }
            catch (Exception e)
            {
                this.ProcessException("获取关联文档失败", e.Message);
            }
            return null;
        }

        private void Copy(Stream source, Stream target)
        {
            // Copies in 4095-byte chunks until Read returns 0; a 10000-byte stream is written as
            // 4095, 4095 and 1810 bytes.
            byte[] data = new byte[4095];
            int size = source.Read(data, 0, data.Length);
            while (size > 0)
            {
                target.Write(data, 0, size);
                size = source.Read(data, 0, data.Length);
            }
        }
        /// <summary>
        /// Writes the stored file bytes of DOCUMENTID into folderpath under the stored file name
        /// and returns the full path written, or null after reporting a failure.
        /// </summary>
        public string SaveFileTo(string folderpath)
        {
            try
            {
                if (this.DOCUMENTID != null && this.DOCUMENTID.Length > 0)
                {
                    string strSQL = "select filename,sourcefile from t_document where documentid='" + EscapeSql(this.DOCUMENTID) + "'";

                    object[] oValue = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                    byte[] buffer = null;

                    if (oValue != null && oValue.Length > 0)
                    {

                        try
                        {
                            // A byte array's ToString gives its type name, which is never empty,
                            // so this test mainly rejects DBNull, whose ToString is empty. Any
                            // other value that is not a byte array makes the cast throw, and the
                            // catch below reports it.
                            if (oValue[1] != null && oValue[1].ToString().Length > 0)
                            {
                                buffer = (byte[])oValue[1];
                            }
                            else
                            {
                                this.ProcessException("打开关联文件失败", "关联文件不存在！");
                                return null;
                            }
                        }
                        catch (Exception ee)
                        {
                            this.ProcessException("打开关联文件失败", ee.Message);
                            return null;
                        }

                        Stream source = new MemoryStream(buffer);
                        // GetFileName drops any directory left in the stored name, so the file
                        // lands directly in folderpath.
                        string fileName = Path.GetFileName(oValue[0].ToString());
                        string tempFileName = folderpath + @"\" + fileName;
                        // An existing file with the same name is deleted and replaced without
                        // prompting.
                        if (File.Exists(tempFileName))
                            File.Delete(tempFileName);
                        Stream target = File.Create(tempFileName);
                        Copy(source, target);
                        source.Close();
                        target.Close();
                        return tempFileName;
                    }
                    else
                    {
                        this.ProcessException("打开关联文件失败", "关联文件不存在！");
                        return null;
                    } 
                }
                else
                {
                    this.ProcessException("打开关联文件失败", "没有设定文档编号！");
                    return null;


                }
            }
            catch (Exception e)
            {
                this.ProcessException("打开关联文件失败" , e.Message);

                return null;
            }
        }
		//打开文件
		public string OpenFile()
		{
			try
			{
				if(this.DOCUMENTID != null && this.DOCUMENTID.Length > 0)
				{

				// Follows the same steps as SaveFileTo, but writes to the configured temporary
				// directory, so two documents with the same file name overwrite each other's
				// temporary copy.
				string strSQL = "select filename,sourcefile from t_document where documentid='"+EscapeSql(this.DOCUMENTID)+"'";

				object[] oValue =DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				byte[] buffer = null;

				if(oValue != null && oValue.Length>0)
                {

                    try
                    {

                        if (oValue[1] != null && oValue[1].ToString().Length > 0)
                        {
                            buffer = (byte[])oValue[1];
                        }
                        else
                        {
                            this.ProcessException("打开关联文件失败", "关联文件不存在！");
                            return null;
                        }
                    }
                    catch (Exception ee)
                    {
                        this.ProcessException("打开关联文件失败" , ee.Message);

                        return null;
                        
                    }

                    Stream source = new MemoryStream(buffer);
                    string fileName = Path.GetFileName(oValue[0].ToString());
					string tempFileName = ABusinessParams.BusinessParams.TempDirectory + @"\" + fileName;
					if (File.Exists(tempFileName)) File.Delete(tempFileName);
					Stream target = File.Create(tempFileName);
					Copy(source, target);
					source.Close();
					target.Close();

                    return tempFileName;

				}
				else
				{
					this.ProcessException("打开关联文件失败", "关联文件不存在！");
					return null;
				}
				}
				else
				{
					this.ProcessException("打开关联文件失败", "没有设定文档编号！");
					return null;


				}
			}
			catch(Exception e)
			{
				this.ProcessException("打开关联文件失败" , e.Message);

				return null;
			}
		}

		/// <summary>
		/// 获取照片的字节数组
		/// </summary>
		/// <returns>照片的字节数组</returns>
		public byte[] OpenImge()
		{
			try
			{

				// Unlike OpenFile, this does not check DOCUMENTID first, and it returns the raw
				// bytes without writing to disk; a missing row or a DBNull column both give null.
				string strSQL = "select filename,sourcefile from t_document where documentid='"+EscapeSql(this.DOCUMENTID)+"'";

				object[] oValue =DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);

                if (oValue != null && oValue.Length > 0)
                {
                    if (oValue[1] != null && oValue[1].ToString().Length > 0)
                    {
                        byte[] b = new byte[oValue[1].ToString().Length];
                        b = (byte[])oValue[1];
                        return b;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
			}
			catch(Exception e)
			{
				this.ProcessException("打开关联文件失败" , e.Message);

				return null;
			}
}


		/// <summary>
		/// 设置照片
		/// </summary>
		/// <param name="imgarray">图像的字节数组</param>
		/// <returns><b>true</b>: 设置照片成功; <b>false</b>: 设置照片失败</returns>
		public bool SetEmployeeImage(byte[] imgarray)
		{
			// Stores the given bytes as the file content of DOCUMENTID; only sourcefile changes,
			// and filename and changedate stay as they are.
			bool ret = false;
			try
			{
				string strConn = ABusinessParams.BusinessParams.ConnectionString;

				string strSQL = "update t_document set sourcefile=@photo where documentid='"+EscapeSql(this.DOCUMENTID)+"'";

		
				if(ABusinessParams.BusinessParams.DBType.Equals(DBType.DBSourceType.OleDBSource))
				{
					OleDbConnection oleDBConn = new OleDbConnection(strConn);
					oleDBConn.Open();
					OleDbCommand oleDBCommand = new OleDbCommand(strSQL.Replace("sourcefile=@photo", "sourcefile=?"),oleDBConn);					
					{
						oleDBCommand.Parameters.Add(@"@photo", imgarray);
					}

					oleDBCommand.ExecuteNonQuery();
					oleDBConn.Close();


				}
				else if(ABusinessParams.BusinessParams.DBType.Equals(DBType.DBSourceType.MSSqlSource))
				{

					IDataParameter sqlParameter = DBAccessFactory.GetDBAccess().CreateParameter(0);
					sqlParameter.ParameterName = "@photo";
					// Only this branch turns a null array into DBNull.
					sqlParameter.Value = imgarray != null ? (object)imgarray : System.DBNull.Value;
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL, new IDataParameter[]{sqlParameter});
				}
				else if(ABusinessParams.BusinessParams.DBType.Equals(DBType.DBSourceType.OdbcSource))
				{
					OdbcConnection odbcConn = new OdbcConnection(strConn);
					odbcConn.Open();
					OdbcCommand odbcCommand = new OdbcCommand(strSQL.Replace("sourcefile=@photo", "sourcefile=?"), odbcConn);
					odbcCommand.Parameters.Add(@"@photo", imgarray);
					odbcCommand.ExecuteNonQuery();
					odbcConn.Close();
				}
				ret = true;
			}
			catch(Exception e)
			{
				this.ProcessException("设置照片失败", e.Message);
			}
			return ret;
		}

		/// <summary>
		/// 根据员工编号获得该员工的文档列表
		/// </summary>
		/// <param name="employeeid">员工编号</param>
		/// <returns>文档信息数据集</returns>
		public DataView QueryByEmployeeID(string employeeid)
		{
			// A null or empty id returns null without querying.
			if(null==employeeid || 0==employeeid.Length)
				return null;
			// Calls the base implementation directly, so this lookup bypasses the v_document query
			// and captions defined in this class.
			return base.QueryByCondition("employeeid='"+EscapeSql(employeeid)+"'");
		}

		/// <summary>
		/// 设置文档到期提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns><b>true</b>: 提醒设置成功; <b>false</b>: 提醒设置失败</returns>
		public bool SetReminderDateAlert(string userid)
		{
			// IDValue, an inherited member, identifies the document and becomes the reminder's
			// associated id.
			if(null==IDValue || 0==IDValue.Length)
			{
				this.ProcessException("设置文档提醒失败","文档编号不能为空！");
				return false;
			}
			else
			{
				// Because of this check, calling twice for the same user creates only one
				// reminder.
				if (this.IsReminderDateAlert(userid) ) // 如已存在提醒直接返回
					return true;

				Retrieve();

				ReminderBO reminder = new ReminderBO();	
				try
				{
					DateTime dt;
					// DateTime.Parse throws on an empty or unparseable REMINDERDATE; the catch
					// below handles it and reports failure.
					dt=DateTime.Parse(this.REMINDERDATE);
					// The alert starts DefaultCommonAlertDay days before the reminder date, and
					// the reminder ends one day after it. With the reminder on day D and a setting
					// of 7, ALERTDATE is D-7 and ENDDATE is D+1.
					dt=dt.AddDays(-(double)ABusinessParams.BusinessParams.DefaultCommonAlertDay);
					reminder.ALERTDATE=dt.ToString("yyyy-MM-dd");
					reminder.ASSOCIATEDID=this.IDValue;
					reminder.DESCRIPTION="《"+DOCUMENTNAME+"》到期提醒";
					reminder.REMINDERDATE=DateTime.Parse(this.REMINDERDATE).ToString("yyyy-MM-dd");
					reminder.REMINDERNAME="《"+DOCUMENTNAME+"》到期提醒";
					reminder.REMINDERTYPE="文档到期提醒";
					reminder.REPEATTYPE="不重复";
					reminder.ENDDATE=DateTime.Parse(this.REMINDERDATE).AddDays(1).ToString("yyyy-MM-dd");
					reminder.USERID=userid;
					reminder.ISALERT="是";
			
					// Returns Insert's own result.
					return reminder.Insert();
				}
				catch(Exception e)
				{
					this.ProcessException("设置文档提醒失败" , e.Message);
					return false;
				}
			}
		}
		/// <summary>
		/// 取消文档提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns><b>true</b>: 取消提醒成功; <b>false</b>: 取消提醒失败</returns>
		public bool CancelReminderDateAlert(string userid)
		{
			if(null==IDValue || 0==IDValue.Length)
			{
				this.ProcessException("取消文档提醒失败","文档编号不能为空！");				
				return false;
			}
			else
			{
				try
				{
					string strWhere;
					string strSQL;
					// Matches the same three fields that IsReminderDateAlert checks, so only this
					// user's expiry reminders for this document are removed; returns true even if
					// none existed.
					strWhere = "remindertype='文档到期提醒' AND associatedid='" + EscapeSql(this.IDValue) + "' AND userid='" + EscapeSql(userid) + "'";
					strSQL = "DELETE FROM t_reminder WHERE " + strWhere;
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					return true;
				}
				catch(Exception e)
				{
					this.ProcessException("取消文档提醒失败" , e.Message);
					return false;
				}
			}
		}
		/// <summary>
		/// 检查文档是否已生成了提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns><b>true</b>: 已生成提醒; <b>false</b>: 未生成提醒</returns>
		public bool IsReminderDateAlert(string userid)
		{
			if(null==IDValue || 0==IDValue.Length)
			{
				this.ProcessException("获取文档提醒失败","文档编号不能为空！");				
				return false;
			}
			else
			{
				ReminderBO reminder = new ReminderBO();	
				string strWhere;
				DataView dv;
				// These are the conditions CancelReminderDateAlert deletes by, so a reminder found
				// here is one that a cancel call would remove.
				strWhere = "remindertype='文档到期提醒' AND associatedid='" + EscapeSql(this.IDValue) + "' AND userid='" + EscapeSql(userid) + "'";
					dv=reminder.QueryByCondition(strWhere);
				// A null view is treated the same as an empty one, meaning no reminder exists.
				if(dv!=null && dv.Count!=0)
					return true;
				else 
					return false;	
			}
		}
	}
}
