/*
 * Exposes the default t_deptchange data access through the DeptChangeBI interface and adds no
 * behavior of its own.
 */
using humanresource.business.bi;

namespace humanresource.business.bo
{
	public class DeptChangeBO : DefaultDeptChangeBO, DeptChangeBI
	{
		public DeptChangeBO()
		{
		}
	}
}
