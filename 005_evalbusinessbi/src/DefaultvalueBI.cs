/*
 * Extends the default-value record contract with six lookups. Three take a strWhere string, and
 * three take an indicator id and a property id.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultvalueBI :DefaultDefaultvalueBI
	{
      System.Data.DataView ShortQueryByCondition(string strWhere);
      System.Data.DataView GetDefaultValueByCondition(string strWhere);
      string Querylevelgroupid(string strWhere);
      /// <summary>
      /// GetDBFormular and GetDefaultValue each return a single string, while QueryLevels returns a
      /// DataView for the same id pair.
      /// </summary>
      string GetDBFormular(string indicatorid, string propertyid);
      string GetDefaultValue(string indicatorid, string propertyid);
      System.Data.DataView QueryLevels(string indicatorid, string propertyid);
	}
}
