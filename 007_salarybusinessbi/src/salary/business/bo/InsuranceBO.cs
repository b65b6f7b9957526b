/*
 * Loads an insurance type by its name instead of its id.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_insurance表的业务对象
	/// </summary>
	public class InsuranceBO : DefaultInsuranceBO, InsuranceBI
	{
		/// <summary>
		/// 按保险名称读取险种
		/// </summary>
		public bool RetrieveByName(string insurancename)
		{
			INSURANCEID = QueryValue("SELECT insuranceid FROM t_insurance WHERE insurancename=@insurancename", Param("insurancename", insurancename));
			// An empty id short-circuits the &&, so Retrieve is skipped and false is returned.
			return INSURANCEID.Length > 0 && Retrieve();
		}
	}
}
