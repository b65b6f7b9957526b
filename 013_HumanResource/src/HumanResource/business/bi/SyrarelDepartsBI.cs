
/*
 * Adds to the SyrarelDeparts contract string-keyed ID lookups by dept ID, plus name and ID updates
 * that return bool.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// SyrarelDeparts 业务处理逻辑接口
	/// </summary>
	public interface SyrarelDepartsBI : DefaultSyrarelDepartsBI
	{
		string GetSyrarelDeptIDByID(string deptid);
		bool UpdateName(string rennenexid,string name);
		string GetMaxSonDeptIDByID(string deptid);
		bool UpdateIDs(string oldid , string newid);
	}
}
