using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// No description was provided for the model 'Document'
	/// </summary>
	public interface DocumentBI : DefaultDocumentBI
	{
		/// <summary>
		/// 把文件保存为当前文档
		/// </summary>
		bool UpdateFromFile(string strPath);
		/// <summary>
		/// 取出当前文档，返回临时文件路径
		/// </summary>
		string OpenFile();
	}

	/// <summary>
	/// This provides the field names of 'Document' in English through getting from 'DocumentEnColumn.cs'.
	/// </summary>
	public struct DocumentEnColumn
	{
		/// <summary>
		/// These constants name the Document fields as stored in the database; the Columns array
		/// lists the same names in the same order.
		/// </summary>
		public const string DOCUMENTID = "documentid";
		public const string EMPLOYEEID = "employeeid";
		public const string DOCUMENTNAME = "documentname";
		public const string DOCUMENTTYPE = "documenttype";
		public const string FILENAME = "filename";
		public const string ISCOPIED = "iscopied";
		public const string REMINDERDATE = "reminderdate";
		public const string CREATEDATE = "createdate";
		public const string CHANGEDATE = "changedate";
		public const string DESCRIPTION = "description";
		public const string ASSOCIATEDID = "associatedid";

		/// <summary>
		/// Keep this array the same length and order as DocumentCnColumn.Columns, so that index i
		/// names the same field in both languages.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{"documentid","employeeid","documentname","documenttype","filename","iscopied","reminderdate","createdate","changedate","description","associatedid"};

	}

	/// <summary>
	/// This provides the field names of 'Document' in Chienese through getting from 'DocumentCnColumn.cs'.
	/// </summary>
	public struct DocumentCnColumn
	{
		/// <summary>
		/// These are display captions; each one pairs with the constant of the same name in
		/// DocumentEnColumn.
		/// </summary>
		public const string DOCUMENTID = "关联文档编号";
		public const string EMPLOYEEID = "员工编号";
		public const string DOCUMENTNAME = "关联文档名称";
		public const string DOCUMENTTYPE = "文档类型";
		public const string FILENAME = "文件名";
		public const string ISCOPIED = "是否拷贝";
		public const string REMINDERDATE = "提醒日期";
		public const string CREATEDATE = "创建日期";
		public const string CHANGEDATE = "修改日期";
		public const string DESCRIPTION = "备注";
		public const string ASSOCIATEDID = "关联编号";

		/// <summary>
		/// Eleven captions, in the same order as DocumentEnColumn.Columns; add or remove an entry
		/// in both arrays together.
		/// </summary>
		public static readonly string[] Columns = new string[]
			{"关联文档编号","员工编号","关联文档名称","文档类型","文件名","是否拷贝","提醒日期","创建日期","修改日期","备注","关联编号"};
	}
}
