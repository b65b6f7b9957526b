/*
 * Reads default values, database formulas and scoring-level groups for indicator properties from
 * t_defaultvalue. Single-item lookups are keyed by the indicator and property pair in WHERE_ITEM
 * and bind both as parameters, while the condition-based queries take a raw SQL condition string
 * from the caller. GetDefaultValue prefers the numeric column and falls back to the text column,
 * and QueryLevels follows levelgroupid into t_leveldetail.
 */
using System;
using System.Data;
using rennenex.db;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 指标属性的缺省值、公式和评分标准组
	/// </summary>
	public class DefaultvalueBO : DefaultDefaultvalueBO, DefaultvalueBI
	{
		const string WHERE_ITEM = " WHERE indicatorid=@indicatorid AND indicatorpropertyid=@propertyid";

		public DataView ShortQueryByCondition(string strWhere)
		{
			return QueryView("SELECT defaultvalueid,indicatorid,indicatorpropertyid,defaultvalue,defaulttextvalue,levelgroupid FROM t_defaultvalue", strWhere, null);
		}

		/// <summary>
		/// 缺省值，带属性名称、值类型和评分标准组名称
		/// </summary>
		public DataView GetDefaultValueByCondition(string strWhere)
		{
			// Left joins keep a default value row even when its property or level group is
			// missing; propertyname, valuetype, ordered and levelgroupname then come back null.
			return QueryView("SELECT d.defaultvalueid,d.indicatorid,d.indicatorpropertyid,p.propertyname,p.valuetype,p.ordered,d.defaultvalue,d.defaulttextvalue,d.displayformular,d.dbformular,d.levelgroupid,g.levelgroupname,d.description"
				+ " FROM t_defaultvalue d LEFT JOIN t_indicatorproperty p ON p.indicatorpropertyid=d.indicatorpropertyid LEFT JOIN t_levelgroup g ON g.levelgroupid=d.levelgroupid", strWhere, "indicatorid,ordered");
		}

		public string Querylevelgroupid(string strWhere)
		{
			string strSql = "SELECT levelgroupid FROM t_defaultvalue";
			// strWhere is appended after WHERE as raw SQL; null or empty leaves the query over the
			// whole table.
			if (strWhere != null && strWhere.Length > 0)
				strSql += " WHERE " + strWhere;
			return QueryValue(strSql);
		}

		public string GetDBFormular(string indicatorid, string propertyid)
		{
			return QueryValue("SELECT dbformular FROM t_defaultvalue" + WHERE_ITEM, Param("indicatorid", indicatorid), Param("propertyid", propertyid));
		}

		/// <summary>
		/// 缺省值：数值为空时取文本值
		/// </summary>
		public string GetDefaultValue(string indicatorid, string propertyid)
		{
			try
			{
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT defaultvalue,defaulttextvalue FROM t_defaultvalue" + WHERE_ITEM, new IDataParameter[] { Param("indicatorid", indicatorid), Param("propertyid", propertyid) });
				// No matching row gives null and falls through to the empty result; when
				// defaultvalue reads as an empty string the text column is used, so defaultvalue
				// "" with defaulttextvalue "good" returns "good".
				if (objs != null)
					return objs[0].ToString().Length > 0 ? objs[0].ToString() : objs[1].ToString();
			}
			catch (Exception e)
			{
				// Unless ProcessException throws, a failed query ends in an empty string, the same
				// result as no row.
				ProcessException("检索缺省值失败", e.Message);
			}
			return "";
		}

		/// <summary>
		/// 指标属性所用评分标准组中的评分标准
		/// </summary>
		public DataView QueryLevels(string indicatorid, string propertyid)
		{
			// The IN subquery returns the levels of every level group referenced by rows for this
			// pair, sorted by levevalue.
			return QueryView("SELECT leveldetailid,levelgroupid,leveldetailname,levevalue,description FROM t_leveldetail WHERE levelgroupid IN (SELECT levelgroupid FROM t_defaultvalue" + WHERE_ITEM + ")", null, "levevalue", Param("indicatorid", indicatorid), Param("propertyid", propertyid));
		}
	}
}
