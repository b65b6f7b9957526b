/*
 * Concrete business object for the base salary factor table; all behaviour is inherited from
 * DefaultBaseSalaryFactorRefBO.
 */
using hr.business.bi;

namespace hr.business.bo
{
	public class BaseSalaryFactorRefBO : DefaultBaseSalaryFactorRefBO, BaseSalaryFactorRefBI
	{
		public BaseSalaryFactorRefBO()
		{
		}
	}
}
