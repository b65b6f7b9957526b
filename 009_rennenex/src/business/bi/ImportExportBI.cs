/*
 * Declares Excel import and export, with the file, table and key set through properties rather
 * than arguments. ErrMsg is read-only, and the FireBusinessError event offers a second way to
 * report errors.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data;


namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for ImportExportBI.
	/// </summary>
	public interface ImportExportBI
	{
		event BusinessErrorEventHandler FireBusinessError;

		string FileName {get;set;}
		string TableName {get;set;}
		ArrayList ExportColumns {get;set;}
		string KeyField {get;set;}
		string ErrMsg {get;}
		DataView ImportFieldDataView {get;}
		DataView DataSource {get;set;}
		string DBTableName {get;set;}

		/// <summary>
		/// Each of these takes the field map as its only argument, while the file, table and key
		/// come from the properties.
		/// </summary>
		bool InsertFromExcel(DataView fieldMap);
		bool UpdateFromExcel(DataView fieldMap);
		bool ExportToExcel();
		void AddFixColumn(string columnname,string datatype,string fixvalue);
	}
}
