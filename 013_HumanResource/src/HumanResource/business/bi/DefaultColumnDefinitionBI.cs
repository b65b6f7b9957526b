/*
 * Declares the ColumnDefinition columns as string get/set properties over BusinessInterface,
 * including DATALENGTH and ISKEY. ColumnDefinitionBI extends it with a query by table name.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// ColumnDefinition 表的列属性和基本操作
	/// </summary>
	public interface DefaultColumnDefinitionBI : BusinessInterface
	{
		string COLUMNDEFINITIONID {get; set;}
		string DBOBJECTNAME {get; set;}
		string DBCOLUMNNAME {get; set;}
		string DATATYPE {get; set;}
		string DATALENGTH {get; set;}
		string KINDNAME {get; set;}
		string DEFAULTVALUE {get; set;}
		string ISKEY {get; set;}
		string DESCRIPTION {get; set;}
		string CHINESENAME {get; set;}
	}
}
