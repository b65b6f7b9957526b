/*
 * Declares the DeptChange columns as string get/set properties over BusinessInterface. Each record
 * carries department id, name, parent, managers and telephone beside the change date, type,
 * operator and status.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// DeptChange 表的列属性和基本操作
	/// </summary>
	public interface DefaultDeptChangeBI : BusinessInterface
	{
		string DEPTCHANGEID {get; set;}
		string CHANGEDATE {get; set;}
		string CHANGETYPE {get; set;}
		string OPERATOR {get; set;}
		string DEPTID {get; set;}
		string DEPTNAME {get; set;}
		string PARENTDEPTID {get; set;}
		string MANAGER {get; set;}
		string PARENTMANAGER {get; set;}
		string TELEPHONE {get; set;}
		string DESCRIPTION {get; set;}
		string STATUS {get; set;}
	}
}
