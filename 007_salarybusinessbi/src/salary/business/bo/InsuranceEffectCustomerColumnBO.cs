/*
 * Binds the shared custom-column logic to insurance effect records.
 */
namespace salary.business.bo
{
	/// <summary>
	/// 保险生效记录的自定义列（表t_customercolumn_insuranceeffect，按customercolumn_insuranceeffectid对应生效记录）
	/// </summary>
	public class InsuranceEffectCustomerColumnBO : InsuranceCustomerColumnBO
	{
		/// <summary>
		/// The custom table and its key come first, then the main table and its key.
		/// </summary>
		public InsuranceEffectCustomerColumnBO() : base("t_customercolumn_insuranceeffect", "customercolumn_insuranceeffectid", "t_insuranceeffect", "insuranceeffectid")
		{
		}
	}
}
