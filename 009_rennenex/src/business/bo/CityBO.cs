using System.Data;

using rennenex.business.bi;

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
			CountyBO countybo = new CountyBO();
			countybo.IsShowChineseColumnName = IsShowChineseColumnName;
			return countybo.QueryByCondition("countyid LIKE '" + rennenex.util.StringConvert.ToSqlString(CITYID) + "__'");
		}
	}
}
