/*
 * Adds department tree helpers: name lookup by id, and a department's ancestors either as an
 * ArrayList or as one string. It can also refresh the stored parent-department rows for one
 * department or for all of them.
 */
using System.Collections;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DepartmentBI.
	/// </summary>
	public interface DepartmentBI:DefaultDepartmentBI, BusinessInterface,BaseBI
	{
		string GetDeptNameByID(string deptid);
		ArrayList GetParentDepts(string deptid);
		string GetParentDeptString(string deptid);
		bool UpdateAllParentDepts();
		bool UpdateParentDepts(string deptid);
	}
}
