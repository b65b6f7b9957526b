
/*
 * Adds four string-keyed operations to the HRDept contract: two return an ID string and two return
 * a success flag.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// HRDept 业务处理逻辑接口
	/// </summary>
	public interface HRDeptBI : DefaultHRDeptBI
	{
		string GetHRDeptIDByID(string deptid);

		string GetMaxSonDeptIDByID(string deptid);

		bool UpdateName(string rennenexid, string name);

		bool UpdateIDs(string oldid, string newid);
	}
}
