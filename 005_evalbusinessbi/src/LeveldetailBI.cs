/*
 * Adds one DataView query, driven by a strWhere string, to the level detail record contract.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface LeveldetailBI :DefaultLeveldetailBI
	{
      System.Data.DataView ShortQueryByCondition(string strWhere);
	}
}
