/*
 * Keeps per-user parameters in u_userparam, keyed by user and name. RetrieveBy finds the row id
 * and fills this object through Retrieve. QueryValueByName and UpdateValue build on RetrieveBy,
 * and UpdateValue inserts a row when none exists.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 用户参数（每个用户自己的参数）。
	/// </summary>
	public class UserParamBO : DefaultUserParamBO, UserParamBI
	{
		/// <summary>
		/// 用户的参数值；没有该参数时返回 null。
		/// </summary>
		public string QueryValueByName(string userid, string strParamName)
		{
			if (RetrieveBy(userid, strParamName))
			{
				return PARAMVALUE;
			}
			return null;
		}

		public bool RetrieveBy(string userid, string paramname)
		{
			try
			{
				// If one user has several rows with the same name, only the first is loaded.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT userparamid FROM u_userparam WHERE userid=@userid AND paramname=@paramname", new IDataParameter[]{CreateParameter("@userid", userid), CreateParameter("@paramname", paramname)});
				if (rObj != null)
				{
					USERPARAMID = rObj[0].ToString();
					return Retrieve();
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索用户参数失败", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// 设置用户的参数值；没有该参数时新增。
		/// </summary>
		public bool UpdateValue(string userid, string strParamName, string strValue)
		{
			if (RetrieveBy(userid, strParamName))
			{
				PARAMVALUE = strValue;
				return Update();
			}
			// After a failed lookup the fields are overwritten with the new values, and an empty
			// USERPARAMID goes to the inherited Insert.
			USERPARAMID = "";
			USERID = userid;
			PARAMNAME = strParamName;
			PARAMVALUE = strValue;
			DESCRIPTION = null;
			return Insert();
		}
	}
}
