using System.Data;

using rennenex.business.bi;

namespace rennenex.business.bo
{
	/// <summary>
	/// 省（两位区域码）。
	/// </summary>
	public class ProvinceBO : DefaultProvinceBO, ProvinceBI
	{
		/// <summary>
		/// 本省（PROVINCEID）的市：四位区域码以本省区域码开头。
		/// </summary>
		public DataView GetCities()
		{
			CityBO citybo = new CityBO();
			citybo.IsShowChineseColumnName = IsShowChineseColumnName;
			return citybo.QueryByCondition("cityid LIKE '" + rennenex.util.StringConvert.ToSqlString(PROVINCEID) + "__'");
		}
	}
}
