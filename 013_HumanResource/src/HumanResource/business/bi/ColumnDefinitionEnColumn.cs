/*
 * Pairs the lowercase column names of the column definition table with Chinese display labels.
 * Both structs declare the same ten fields, and each Columns array lists them in the same order,
 * so entry i in one array matches entry i in the other.
 */
namespace humanresource.business.bi
{
	public struct ColumnDefinitionEnColumn
	{
		public const string COLUMNDEFINITIONID="columndefinitionid";
        public const string DBOBJECTNAME = "dbobjectname";
        public const string DBCOLUMNNAME = "dbcolumnname";
        public const string DATATYPE = "datatype";
        public const string DATALENGTH = "datalength";
        public const string KINDNAME = "kindname";
        public const string DEFAULTVALUE = "defaultvalue";
        public const string ISKEY = "iskey";
        public const string DESCRIPTION = "description";
        public const string CHINESENAME = "chinesename";
        /// <summary>
        /// Keep this array in the same order as ColumnDefinitionCnColumn.Columns so that matching
        /// indexes stay paired.
        /// </summary>
        public static readonly string[] Columns = new string[] {COLUMNDEFINITIONID,DBOBJECTNAME,DBCOLUMNNAME,DATATYPE,DATALENGTH,KINDNAME,DEFAULTVALUE,ISKEY,DESCRIPTION,CHINESENAME};
	}

	public struct ColumnDefinitionCnColumn
	{
        public const string COLUMNDEFINITIONID = "列定义编号";
        public const string DBOBJECTNAME = "所属对象名";
        public const string DBCOLUMNNAME = "列名";
        public const string DATATYPE = "数据类型";
        public const string DATALENGTH = "数据长度";
        public const string KINDNAME = "大类名称";
        public const string DEFAULTVALUE = "默认值或者公式";
        public const string ISKEY = "是否主键";
        public const string DESCRIPTION = "备注";
        public const string CHINESENAME = "中文名称";
        /// <summary>
        /// Same order as ColumnDefinitionEnColumn.Columns: index i here is the label for index i
        /// there.
        /// </summary>
        public static readonly string[] Columns = new string[] { COLUMNDEFINITIONID, DBOBJECTNAME, DBCOLUMNNAME, DATATYPE, DATALENGTH, KINDNAME, DEFAULTVALUE, ISKEY, DESCRIPTION, CHINESENAME };
	}
}
