/*
 * Reads one groupname from t_propertygroup, filtered either by raw WHERE text or by a bound id.
 */
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 属性组
	/// </summary>
	public class PropertygroupBO : DefaultPropertygroupBO, PropertygroupBI
	{
		public string QueryGroupname(string strWhere)
		{
			string strSql = "SELECT groupname FROM t_propertygroup";
			if (strWhere != null && strWhere.Length > 0)
				strSql += " WHERE " + strWhere;
			return QueryValue(strSql);
		}

		public string GetNameByID(string groupid)
		{
			// groupid is passed as the parameter @groupid rather than being spliced into the SQL
			// text.
			return QueryValue("SELECT groupname FROM t_propertygroup WHERE propertygroupid=@groupid", Param("groupid", groupid));
		}
	}
}
