/*
 * Lists the cities belonging to one province from s_city.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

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
			try
			{
				// Each _ in LIKE matches exactly one character, so for province 12 the pattern
				// 12__ matches 1201 but not 120 or 120101.
				return DBAccessFactory.GetDBAccess().QueryDataView("SELECT cityid,cityname FROM s_city WHERE cityid LIKE @provinceid", new IDataParameter[]{CreateParameter("@provinceid", PROVINCEID + "__")}, "s_city");
			}
			catch (Exception ex)
			{
				ProcessException("检索市失败", ex.Message);
			}
			return null;
		}
	}
}
