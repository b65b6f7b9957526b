/*
 * Reads, evaluates and recalculates indicator property values, each identified by evaluation,
 * object, indicator and property. Formulas are SQL expressions run through RunFormular as SELECT
 * (formula), with the four item parameters bound so a formula can refer to the item it computes.
 * RecalculateItem fetches the database formula from the default-value business object, runs it for
 * one item, and writes the result back to propertyvalue.
 */
using System;
using System.Data;
using rennenex.db;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 指标属性值；公式是SQL表达式，可以用 @evaluationid、@objectid、@indicatorid、@propertyid
	/// 引用所计算的考核表、对象、指标和属性
	/// </summary>
	public class IndicatorpropertyvalueBO : DefaultIndicatorpropertyvalueBO, IndicatorpropertyvalueBI
	{
		const string WHERE_ITEM = " WHERE evaluationid=@evaluationid AND objectid=@objectid AND indicatorid=@indicatorid AND indicatorpropertyid=@propertyid";

		/// <summary>
		/// Builds a new array on each call, in the order evaluationid, objectid, indicatorid,
		/// propertyid, matching WHERE_ITEM.
		/// </summary>
		IDataParameter[] ItemParams(string evaluationid, string objectid, string indicatorid, string propertyid)
		{
			return new IDataParameter[] { Param("evaluationid", evaluationid), Param("objectid", objectid), Param("indicatorid", indicatorid), Param("propertyid", propertyid) };
		}

		string RunFormular(string formular, IDataParameter[] parameters)
		{
			// The formula is wrapped in parentheses, so it must be a single scalar expression or
			// subquery; for example 1+2 runs as SELECT (1+2) and returns "3". Only the first
			// column is read, and a null record gives an empty string.
			object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT (" + formular + ")", parameters);
			return objs == null ? "" : objs[0].ToString();
		}

		/// <summary>
		/// 执行公式，返回结果
		/// </summary>
		public string ExecuteSQLFormular(string testformular)
		{
			try
			{
				// All four item parameters are bound with null so a formula naming them can still
				// run; unless ProcessException throws, a failure ends in an empty string.
				return RunFormular(testformular, ItemParams(null, null, null, null));
			}
			catch (Exception e)
			{
				ProcessException("执行公式失败", e.Message);
			}
			return "";
		}

		/// <summary>
		/// 试算公式，公式有错时异常交给调用者
		/// </summary>
		public void TestSQLFormular(string testformular)
		{
			// Unlike ExecuteSQLFormular, errors are not caught, so a caller can use the exception
			// to reject a bad formula; the result is discarded.
			RunFormular(testformular, ItemParams(null, null, null, null));
		}

		/// <summary>
		/// 取值：数值为空时取文本值
		/// </summary>
		public string GetPropertyValue(string evaluationid, string objecctid, string indicatorid, string propertyid)
		{
			try
			{
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT propertyvalue,textvalue FROM t_indicatorpropertyvalue" + WHERE_ITEM, ItemParams(evaluationid, objecctid, indicatorid, propertyid));
				// An empty propertyvalue string yields textvalue, so propertyvalue "" with
				// textvalue "B" returns "B"; no row yields an empty string.
				if (objs != null)
					return objs[0].ToString().Length > 0 ? objs[0].ToString() : objs[1].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索属性值失败", e.Message);
			}
			return "";
		}

		/// <summary>
		/// 对象在一次考核中的各指标属性值，带指标和属性名称
		/// </summary>
		public DataView QueryIndicatorPropertyDetail(string objectid, string evaluationid)
		{
			return QueryView("SELECT a.indicatorpropertyvalueid,a.evaluationid,a.objectid,a.indicatorid,i.indicatorname,i.orderid,a.indicatorpropertyid,p.propertyname,p.ordered,a.propertyvalue,a.textvalue,a.assessor,a.evaluationdate,a.status,a.description"
				+ " FROM t_indicatorpropertyvalue a LEFT JOIN t_indicator i ON i.indicatorid=a.indicatorid LEFT JOIN t_indicatorproperty p ON p.indicatorpropertyid=a.indicatorpropertyid"
				+ " WHERE a.objectid=@objectid AND a.evaluationid=@evaluationid", null, "orderid,indicatorid,ordered", Param("objectid", objectid), Param("evaluationid", evaluationid));
		}

		/// <summary>
		/// 按缺省值中的数据库公式重新计算并保存一个值
		/// </summary>
		public bool RecalculateItem(string evaluationid, string objectid, string indicatorid, string propertyid)
		{
			bool bCalculate = false;
			try
			{
				string formular = ABOFactory.BOFactory.GetDefaultvalueBI().GetDBFormular(indicatorid, propertyid);
				// A null or blank formula skips both the calculation and the update and returns
				// false.
				if (formular != null && formular.Trim().Length > 0)
				{
					string value = RunFormular(formular, ItemParams(evaluationid, objectid, indicatorid, propertyid));
					// A second parameter set is built for the UPDATE rather than reusing the one
					// given to RunFormular; @value goes at index 4, after the four item
					// parameters.
					IDataParameter[] parameters = ItemParams(evaluationid, objectid, indicatorid, propertyid);
					IDataParameter[] all = new IDataParameter[parameters.Length + 1];
					parameters.CopyTo(all, 0);
					all[parameters.Length] = Param("value", value);
					// The computed string is written into propertyvalue; the affected row count is
					// not checked, so true is returned even when no value row matches.
					DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_indicatorpropertyvalue SET propertyvalue=@value" + WHERE_ITEM, all);
					bCalculate = true;
				}
			}
			catch (Exception e)
			{
				ProcessException("重新计算失败", e.Message);
			}
			return bCalculate;
		}
	}
}
