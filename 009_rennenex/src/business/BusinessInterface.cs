/*
 * Declares the record contract that the entity interfaces here build on: an id and a new-id
 * string, a column-name display flag, and filtered queries and counts taking a where string.
 * Insert, update and delete each report success as bool, either for one record or for rows batched
 * in a DataView.
 */
using System.Data;
using rennenex.business.common;

namespace rennenex.business
{
	/// <summary>
	/// Summary description for BusinessInterface.
	/// </summary>
	public interface BusinessInterface: BaseBI
	{
		bool IsShowChineseColumnName{get;set;}
		string NewID{get;set;}
		string IDValue {get;set;}
		DataView QueryByCondition(string strWhere);
		bool Retrieve();
		int GetCountByCondition(string strWhere);
		bool Delete();
		bool DeleteByCondition(string strWhere);
		bool Update();
		bool UpdateRows(DataView dv);
		bool Insert();
		bool InsertRows(DataView dv);
    }
}
