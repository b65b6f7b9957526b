/*
 * Declares SQL-style access to Excel workbooks. Its query methods mirror the database access
 * interface, and it adds table listing and file validation.
 */
using System.Data;

namespace rennenex.report
{
	public interface IExcelAccess
	{
		void ExecNonQuery(string strSql);
		void FillDataSet(DataSet ds, string strSql, string strTableName);
		DataView QueryDataView(string strSql, string strName);
		DataView QueryFieldDataView(string strTable);
		object[] QueryOneRecord(string strSql);
		DataView QueryTables();
		void ValidateExcelFile(string filepath);
		string ConnectionString {get;set;}
		/// <summary>
		/// FilePath is write-only.
		/// </summary>
		string FilePath{set;}
	}
}
