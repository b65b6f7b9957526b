/*
 * Queries indicator properties, which belong to property groups; an indicator uses the properties
 * of the group named by its propertygroupid. CALCULATE, CONSTANT and SELFEVAL are compared with
 * the propertytype column, and the per-template queries all go through QueryPropertyByType, which
 * optionally narrows to one of them. Results sort by the ordered column.
 */
using System.Data;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 指标属性；propertytype 为属性类型：计算、常量、自评
	/// </summary>
	public class IndicatorpropertyBO : DefaultIndicatorpropertyBO, IndicatorpropertyBI
	{
		/// <summary>
		/// These values must equal the text stored in propertytype for the typed queries to find
		/// rows.
		/// </summary>
		public const string CALCULATE = "计算";
		public const string CONSTANT = "常量";
		public const string SELFEVAL = "自评";

		const string SELECT_PROPERTY = "SELECT indicatorpropertyid,propertygroupid,propertyname,valuetype,propertytype,digit,summaryfunction,description,ordered FROM t_indicatorproperty";

		public DataView ShortQueryByCondition(string strWhere)
		{
			return QueryView("SELECT indicatorpropertyid,propertygroupid,propertyname,valuetype,propertytype,ordered FROM t_indicatorproperty", strWhere, "ordered");
		}

		/// <summary>
		/// 指标所用属性组中的属性，条件可以用 indicatorid
		/// </summary>
		public DataView ShortQueryByConditionindicatorid(string strWhere)
		{
			// The comma join pairs each indicator with every property of its group, so a property
			// appears once per indicator using that group; the caller's condition may refer to
			// indicatorid.
			return QueryView("SELECT i.indicatorid,p.indicatorpropertyid,p.propertygroupid,p.propertyname,p.valuetype,p.propertytype,p.ordered FROM t_indicator i, t_indicatorproperty p WHERE p.propertygroupid=i.propertygroupid", strWhere, "indicatorid,ordered");
		}

		public string GetPropertyType(string propertyid)
		{
			return QueryValue("SELECT propertytype FROM t_indicatorproperty WHERE indicatorpropertyid=@propertyid", Param("propertyid", propertyid));
		}

		public string GetValueType(string propertyid)
		{
			return QueryValue("SELECT valuetype FROM t_indicatorproperty WHERE indicatorpropertyid=@propertyid", Param("propertyid", propertyid));
		}

		/// <summary>
		/// 模板的指标所用属性组中的属性，propertytype 为 null 时不限类型
		/// </summary>
		DataView QueryPropertyByType(string accountid, string propertytype)
		{
			// Properties come from every group used by any indicator of the template, each listed
			// once even when several indicators share a group.
			string strSql = SELECT_PROPERTY + " WHERE propertygroupid IN (SELECT propertygroupid FROM t_indicator WHERE evaluationaccountid=@accountid)";
			// A null type leaves out the type test, so every property of those groups is returned.
			if (propertytype != null)
				strSql += " AND propertytype=@propertytype";
			return QueryView(strSql, null, "ordered", Param("accountid", accountid), Param("propertytype", propertytype));
		}

		public DataView QueryAllProperty(string accountid)
		{
			return QueryPropertyByType(accountid, null);
		}

		public DataView QueryByGroupID(string groupid)
		{
			return QueryView(SELECT_PROPERTY + " WHERE propertygroupid=@groupid", null, "ordered", Param("groupid", groupid));
		}

		public DataView QueryByIndicatorID(string indicatorid)
		{
			// An indicator without a property group matches nothing, since IN against a NULL group
			// id is never true.
			return QueryView(SELECT_PROPERTY + " WHERE propertygroupid IN (SELECT propertygroupid FROM t_indicator WHERE indicatorid=@indicatorid)", null, "ordered", Param("indicatorid", indicatorid));
		}

		public DataView QueryCalculateProperty(string accountid)
		{
			return QueryPropertyByType(accountid, CALCULATE);
		}

		public DataView QueryConstProperty(string accountid)
		{
			return QueryPropertyByType(accountid, CONSTANT);
		}

		public DataView QuerySelfEvalProperty(string accoutnid)
		{
			return QueryPropertyByType(accoutnid, SELFEVAL);
		}
	}
}
