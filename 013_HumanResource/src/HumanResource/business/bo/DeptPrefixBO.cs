/*
 * Concrete department-prefix business object that takes all behaviour from DefaultDeptPrefixBO and
 * implements DeptPrefixBI.
 */
namespace humanresource.business.bo
{
	public class DeptPrefixBO : DefaultDeptPrefixBO, humanresource.business.bi.DeptPrefixBI
	{
		public DeptPrefixBO()
		{
		}
	}
}
