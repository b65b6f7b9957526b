/*
 * Stores, clears and reads a desktop background image and its position on the u_user row of the
 * inherited USERID. The write and clear methods choose a provider by comparing
 * BusinessParams.DBType with the OleDb, SQL Server and ODBC values. OleDb and ODBC open their own
 * connection from the configured string, while SQL Server goes through the shared DBAccessFactory
 * access. The path overload only loads the file's bytes and passes them to the byte overload.
 */
using System;
using rennenex.business.bi;
using rennenex.business.bo;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using System.IO;

using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// UserExpandBO 的摘要说明。
	/// </summary>
	public class UserExpandBO : rennenex.business.bo.UserBO,UserExpandBI
	{
		#region UserExpandBI 成员

		public bool SetAppDeskBackground(string filePath, string position)
		{
			// The whole file is read in one Read call into a buffer sized from its length, which
			// must fit in an int. Exceptions here are not caught.
			FileStream fileStream = new FileStream(filePath,FileMode.OpenOrCreate,FileAccess.Read);
			byte[] MyData = new byte[fileStream.Length];
			fileStream.Read(MyData,0,(int)fileStream.Length);

			fileStream.Close();

			return SetAppDeskBackground(MyData, position);
		}

		public bool SetAppDeskBackground(Byte[] MyData,string position)
		{
			bool bRet=false;

			// A missing user id is logged and returns false before any database work.
			if(USERID==null || USERID.Trim().Length<=0)
			{
				ProcessException("更新背景失败","用户编号为空！");
				bRet=false;
			}
			else
			{
				try
				{
					string strConn=humanresource.business.ABusinessParams.BusinessParams.ConnectionString;
					// The image travels as a parameter, while position and userid are inlined
					// after ToSqlString. A null position is stored as an empty string.
					string strSQL="update u_user set deskposition='"+StringConvert.ToSqlString(position ?? "")+"', userdesk=@sourcefile where userid='"+StringConvert.ToSqlString(USERID)+"'";


					//1. 声明 SqlConnection 和 SqlCommand 对象实例

					if(humanresource.business.ABusinessParams.BusinessParams.DBType.Equals(CommandGlobalVarStringValue.OLEDB)){
						OleDbConnection conn=new OleDbConnection(strConn);
						conn.Open();

						// OleDb and ODBC bind parameters by position, so the named marker is
						// rewritten to ? and the parameter name serves only as a label.
						OleDbCommand cmd=new OleDbCommand(strSQL.Replace("@sourcefile","?"),conn);

						cmd.Parameters.Add("@sourcefile",MyData);
						cmd.ExecuteNonQuery();

						conn.Close();
					}else if(humanresource.business.ABusinessParams.BusinessParams.DBType.Equals(CommandGlobalVarStringValue.SQLSERVER)){
						// SQL Server keeps the named @sourcefile marker and binds the bytes
						// through a parameter created by the shared access object.
						System.Data.IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
						param.ParameterName = "@sourcefile";
						param.Value = MyData;
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL, new System.Data.IDataParameter[]{param});
					}else if(humanresource.business.ABusinessParams.BusinessParams.DBType.Equals(CommandGlobalVarStringValue.ODBC)){
						OdbcConnection conn=new OdbcConnection(strConn);
						conn.Open();

						OdbcCommand cmd=new OdbcCommand(strSQL.Replace("@sourcefile","?"),conn);

						cmd.Parameters.Add("@sourcefile",MyData);
						cmd.ExecuteNonQuery();

						conn.Close();
					}



					bRet=true;
				}
				catch( Exception e )
				{
					ProcessException("更新背景失败",e.Message);
					bRet=false;
				}
			}

			return bRet;
		}

		public bool DelAppDeskBackground()
		{
			bool bRet=false;

			if(USERID==null || USERID.Trim().Length<=0)
			{
				ProcessException("删除背景失败","用户编号为空！");
				bRet=false;
			}
			else
			{
				try
				{
					string strConn=humanresource.business.ABusinessParams.BusinessParams.ConnectionString;

					string strSQL;

					// Both columns are cleared: the position becomes an empty string and the image
					// becomes null.
					strSQL="update u_user set deskposition='',userdesk=null where userid='"+StringConvert.ToSqlString(USERID)+"'";


					//1. 声明 SqlConnection 和 SqlCommand 对象实例

					if(humanresource.business.ABusinessParams.BusinessParams.DBType.Equals(CommandGlobalVarStringValue.OLEDB)){
						OleDbConnection conn=new OleDbConnection(strConn);
						conn.Open();

						OleDbCommand cmd=new OleDbCommand(strSQL,conn);

						cmd.ExecuteNonQuery();

						conn.Close();
					}else if(humanresource.business.ABusinessParams.BusinessParams.DBType.Equals(CommandGlobalVarStringValue.SQLSERVER)){
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					}else if(humanresource.business.ABusinessParams.BusinessParams.DBType.Equals(CommandGlobalVarStringValue.ODBC)){
						OdbcConnection conn=new OdbcConnection(strConn);
						conn.Open();

						OdbcCommand cmd=new OdbcCommand(strSQL,conn);

						cmd.ExecuteNonQuery();

						conn.Close();
					}

					bRet=true;
				}
				catch( Exception e )
				{
					ProcessException("删除背景失败",e.Message);
					bRet=false;
				}
			}

			return bRet;
		}

		public byte[] GetAppDeskBackground()
		{
			try
			{
				string strSQL;

				strSQL="select userdesk from u_user  where userid='"+StringConvert.ToSqlString(USERID ?? "")+"'";
				object[] tmp=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);

				if(tmp!=null && tmp.Length>0)
				{
					// A database null prints as an empty string and yields null, while a byte
					// array prints its type name and passes this check.
					if(tmp[0]!=null && tmp[0].ToString().Length>0)
					{
						byte[] MyData=new byte[tmp[0].ToString().Length];
						// The buffer allocated above is replaced by the stored array. A value that
						// is not a byte array makes the cast throw, and the catch logs it and
						// returns null.
						MyData=(byte[])tmp[0];
						return MyData;
					}
					else
						return null;
				}
				else
					return null;
				
			}
			catch(Exception e)
			{
				ProcessException("获取背景失败",e.Message);

				return null;
			}
		}

		#endregion


	}
}
