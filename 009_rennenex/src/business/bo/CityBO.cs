/*
 * Lists one city's counties from s_county by matching the code prefix. It sets display captions
 * when IsShowChineseColumnName is on.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 市（四位区域码）。
	/// </summary>
	public class CityBO : DefaultCityBO, CityBI
	{
		/// <summary>
		/// 本市（CITYID）的县：六位区域码以本市区域码开头。
		/// </summary>
		public DataView GetCounties()
		{
			DataView rDv = null;
			try
			{
				// Each '_' matches exactly one character. CITYID "3301" gives "3301__", which
				// matches "330102" but not "33010" or "3301023".
				rDv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT countyid,countyname FROM s_county WHERE countyid LIKE @cityid", new IDataParameter[]{CreateParameter("@cityid", CITYID + "__")}, "s_county");
				if (IsShowChineseColumnName)
				{
					rDv.Table.Columns["countyid"].Caption = "县市编号";
					rDv.Table.Columns["countyname"].Caption = "县市名称";
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索县市失败", ex.Message);
			}
			return rDv;
		}
	}
}
