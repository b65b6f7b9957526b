/*
 * Reads role-to-module access rows from the v_rolemodule view, with an optional WHERE clause taken
 * from the caller. Failures are not thrown: they are raised through the static FireBusinessError
 * event, and the method then returns null.
 */
using System;
using System.Data;

using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace humanresource.business
{
	/// <summary>
	/// AccessModule, 环境初始化模块
	/// </summary>
	public class AccessModule
	{

		/// <summary>
		/// 错误event 
		/// </summary>
		public static event BusinessErrorEventHandler FireBusinessError;

		public static DataView GetAccessModules(string strWhere)
		{
			DataView dv=null;
		
			try
			{
				string strSql="select * from v_rolemodule";
				// The clause is appended as raw SQL text; a null or empty strWhere selects every
				// row.
				if(strWhere!=null && strWhere.Length != 0 )
				{
					strSql = strSql + " WHERE " + strWhere ;
				}

                dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strSql, "v_rolemodule");

			}
			catch(Exception e)
			{
				OnFireError("读取模块访问权限失败",e);
			}
			return dv;
		}

	
		/// <summary>
		/// Sender is null because the event and its raiser are static.
		/// </summary>
		protected static void OnFireError(string strOperateInfo, Exception ex)
		{
			//IBF 业务类产生的错误
			FireBusinessError(null, new BusinessErrorEventArgs(ex.Message,strOperateInfo));
		}
	}
}
