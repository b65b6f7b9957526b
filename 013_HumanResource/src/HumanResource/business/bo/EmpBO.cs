/*
 * Exposes the inherited DefaultEmpBO behaviour under the EmpBI interface, adding no members.
 */
using humanresource.business.bi;
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bo
{
	/// <summary>
	/// EmpBO 的摘要说明。
	/// </summary>
	public class EmpBO : DefaultEmpBO,EmpBI
	{
		public EmpBO()
		{
		}
	}
}
