/*
 * Declares the nine marriage-record fields twice: as lowercase keys in MarryEnColumn and as
 * Chinese captions in MarryCnColumn, with Columns arrays in matching order. The MarryBI interface
 * adds a query by employee id that returns a DataView, and a cancel operation that takes a user
 * id.
 */
using System.Data;
using System;
   
namespace humanresource.business.bi
{
	#region 字段列表	
 	public struct MarryEnColumn
	{										
		public const string  MARRYID ="marryid";
		public const string  EMPLOYEEID ="employeeid";
		public const string  ISMARRY ="ismarry";
		public const string  MARRYNUMBER="marrynumber";
		public const string  GOODLENGTH="goodlength";
		public const string  CHECKUPDATE="checkupdate";
		public const string  BEARDETAILS="beardetails";
		public const string  BIRTHSTEP="birthstep";
		public const string  DESCRIPTION="description";
		/// <summary>
		/// Index i here and index i in MarryCnColumn.Columns name the same field; for example,
		/// index 1 is "employeeid" here and "员工编号" there.
		/// </summary>
		public static readonly String[] Columns={MARRYID,EMPLOYEEID,ISMARRY,MARRYNUMBER,GOODLENGTH,CHECKUPDATE,BEARDETAILS,BIRTHSTEP,DESCRIPTION};
	}
	
	public struct MarryCnColumn
	{
		public const string  MARRYID="婚育信息编号";
		public const string  EMPLOYEEID="员工编号";
		public const string  ISMARRY="婚否";
		public const string  MARRYNUMBER="婚育证编号";
		public const string  GOODLENGTH="有效期";
		public const string  CHECKUPDATE="鉴定日期";
		public const string  BEARDETAILS="生育情况";
		public const string  BIRTHSTEP="节育措施";
		public const string  DESCRIPTION="备注";
		public static readonly String[] Columns={MARRYID,EMPLOYEEID,ISMARRY,MARRYNUMBER,GOODLENGTH,CHECKUPDATE,BEARDETAILS,BIRTHSTEP,DESCRIPTION};
	}
	#endregion

	/// <summary>
	/// Marry 业务处理逻辑接口
	/// </summary>
	public interface MarryBI : DefaultMarryBI
	{
		/// <summary>
		/// 按员工编号检索记录
		/// </summary>
		/// <param name="Employeeid">员工编号</param>
		/// <returns></returns>
		DataView QueryByEmployeeID(string Employeeid);
		/// <summary>
		/// Takes a user id string and reports its outcome only as a bool.
		/// </summary>
		bool CancelMarryAlter(string userid);
	}
}
