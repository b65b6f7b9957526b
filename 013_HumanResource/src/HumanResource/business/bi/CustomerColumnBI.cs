/*
 * Declares column changes on a table (add, rename, delete, retype) plus DataView-based reads,
 * batch inserts and updates, view refresh and recalculation. Most operations return bool to report
 * success. FillCustomColumn returns nothing.
 */
using System.Data;
using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// 自定义列业务处理逻辑接口
	/// </summary>
	public interface CustomerColumnBI : BaseBI
	{
		/// <summary>
		/// Only a getter is declared, so callers cannot retarget the table through this interface,
		/// unlike CustomTableBI's settable TableName.
		/// </summary>
		string TableName {get;}
		bool ADDColumn(string colnames,string defaultvalue);
		bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue);
		bool RenameColumn(string oldName,string newName);
		bool DeleteColumn(string colnames);
		bool ChangeColumnType(string columnname,string rennenexdatatype);
		bool DeleteByIDs(string[] ids);
		bool UpdateValue(DataView dv);
		DataView GatTableStructure();
		DataView GetTableValue(string idvalue);
		bool InsertRows(DataView dv);
		bool UpdateRows(DataView dv);
		bool UpdateSalaryView();
		void FillCustomColumn();
		bool RecalculateByCondition(string condition);
	}
}
