/*
 * Extends the stored indicator property value contract with five members. One returns a single
 * value for evaluation, object, indicator and property ids, one returns detail rows, and
 * RecalculateItem reports a bool.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface IndicatorpropertyvalueBI :DefaultIndicatorpropertyvalueBI
	{
      /// <summary>
      /// ExecuteSQLFormular returns a string for its testformular argument, while TestSQLFormular
      /// takes the same kind of argument and returns nothing.
      /// </summary>
      string ExecuteSQLFormular(string testformular);
      string GetPropertyValue(string evaluationid, string objecctid, string indicatorid, string propertyid);
      System.Data.DataView QueryIndicatorPropertyDetail(string objectid, string evaluationid);
      bool RecalculateItem(string evaluationid, string objectid, string indicatorid, string propertyid);
      void TestSQLFormular(string testformular);
	}
}
