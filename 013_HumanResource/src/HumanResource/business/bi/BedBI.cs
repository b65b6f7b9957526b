using System.Data;
namespace humanresource.business.bi
{
	using rennenex.business.bi;

	#region En,Cn,Column

	/// <summary>
	/// Bed业务处理逻辑接口的英文列名
	/// </summary>
	public struct BedEnColumn
	{
		/// <summary>
		/// bedid
		/// </summary>
		public const string BEDID="bedid";
		/// <summary>
		/// roomid
		/// </summary>
		public const string ROOMID="roomid";
		/// <summary>
		/// bedno
		/// </summary>
		public const string BEDNO="bedno";
		/// <summary>
		/// bedstatus
		/// </summary>
		public const string BEDSTATUS="bedstatus";
		/// <summary>
		/// employeeid
		/// </summary>
		public const string EMPLOYEEID="employeeid";
		/// <summary>
		/// startdate
		/// </summary>
		public const string STARTDATE="startdate";
		/// <summary>
		/// description
		/// </summary>
		public const string DESCRIPTION="description";

		/// <summary>
		/// bed 表全部列名
		/// </summary>
		public static readonly string[] Columns = new string[]{
															BEDID,
															ROOMID,
															BEDNO,
															BEDSTATUS,
															EMPLOYEEID,
															STARTDATE,
															DESCRIPTION
														}; 
	}

	/// <summary>
	/// Bed业务处理逻辑接口的中文列名
	/// </summary>
	public struct BedCnColumn
	{
		/// <summary>
		/// 床铺编号
		/// </summary>
		public const string BEDID="床铺编号";
		/// <summary>
		/// 房间编号
		/// </summary>
		public const string ROOMID="房间编号";
		/// <summary>
		/// 床号
		/// </summary>
		public const string BEDNO="床号";
		/// <summary>
		/// 状态
		/// </summary>
		public const string BEDSTATUS="状态";
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMPLOYEEID="员工编号";
		/// <summary>
		/// 开始日期
		/// </summary>
		public const string STARTDATE="开始日期";
		/// <summary>
		/// 备注
		/// </summary>
		public const string DESCRIPTION="备注";

		/// <summary>
		/// bed 表全部列名
		/// </summary>
		public static readonly string[] Columns = new string[]{
															BEDID,
															ROOMID,
															BEDNO,
															BEDSTATUS,
															EMPLOYEEID,
															STARTDATE,
															DESCRIPTION
														}; 
	}
	#endregion

	/// <summary>
	/// Bed 业务处理逻辑接口
	/// </summary>
	public interface BedBI : DefaultBedBI
	{
		/// <summary>
		/// The interface only requires a getter, so callers cannot replace the view through it.
		/// </summary>
		DataView BedDataView {get;}
		/// <summary>
		/// Both the argument and the result are plain strings, so nothing at this level checks the
		/// format of the value passed in.
		/// </summary>
		string comparativelydate(string bedbi);
	}
}
