/*
 * Extends the indicator property contract with ten lookups. Eight return a DataView, and two,
 * GetPropertyType and GetValueType, return one string for a property id.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface IndicatorpropertyBI :DefaultIndicatorpropertyBI
	{
      System.Data.DataView ShortQueryByCondition(string strWhere);
      System.Data.DataView ShortQueryByConditionindicatorid(string strWhere);
      string GetPropertyType(string propertyid);
      string GetValueType(string propertyid);
      /// <summary>
      /// QueryAllProperty, QueryCalculateProperty, QueryConstProperty and QuerySelfEvalProperty
      /// each take an account id string and return a DataView.
      /// </summary>
      System.Data.DataView QueryAllProperty(string accountid);
      System.Data.DataView QueryByGroupID(string groupid);
      System.Data.DataView QueryByIndicatorID(string indicatorid);
      System.Data.DataView QueryCalculateProperty(string accountid);
      System.Data.DataView QueryConstProperty(string accountid);
      System.Data.DataView QuerySelfEvalProperty(string accoutnid);
	}
}
