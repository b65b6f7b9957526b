using System.Data;
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// No description was provided for the model 'WorkProcedure'
	/// </summary>
	public interface WorkProcedureBI : BusinessInterface
	{
		/// <summary>
		/// Each property carries the value of the field with the same name in
		/// WorkProcedureEnColumn.
		/// </summary>
		string WORKPROCEDUREID {get; set;}
		string WORKPROCEDURENO {get; set;}
		string WORKPROCEDURENAME {get; set;}
		string DESCRIPTION {get; set;}
		DataView WorkProcedureDataView {get;}
	}

	/// <summary>
	/// This provides the field names of 'WorkProcedure' in English through getting from 'WorkProcedureEnColumn.cs'.
	/// </summary>
	public struct WorkProcedureEnColumn
	{
		public const string WORKPROCEDUREID = "workprocedureid";
		public const string WORKPROCEDURENO = "workprocedureno";
		public const string WORKPROCEDURENAME = "workprocedurename";
		public const string DESCRIPTION = "description";

		/// <summary>
		/// Four fields, in the same order as WorkProcedureCnColumn.Columns; keep both arrays
		/// aligned.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{"workprocedureid","workprocedureno","workprocedurename","description"};

	}

	/// <summary>
	/// This provides the field names of 'WorkProcedure' in Chienese through getting from 'WorkProcedureCnColumn.cs'.
	/// </summary>
	public struct WorkProcedureCnColumn
	{
		public const string WORKPROCEDUREID = "工序编号";
		public const string WORKPROCEDURENO = "工序号";
		public const string WORKPROCEDURENAME = "工序名称";
		public const string DESCRIPTION = "描述";

		/// <summary>
		/// Index i captions the field at index i of WorkProcedureEnColumn.Columns.
		/// </summary>
		public static readonly string[] Columns = new string[]
			{"工序编号","工序号","工序名称","描述"};
	}
}
