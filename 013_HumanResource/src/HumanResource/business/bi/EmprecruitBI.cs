/*
 * Defines the column vocabulary for recruit records and the operations on them. EmprecruitEnColumn
 * holds lowercase field keys and EmprecruitCnColumn holds Chinese captions under the same constant
 * names. Each has a Columns array of 28 entries in one shared order, so an index into one array
 * names the same field in the other. The EmprecruitBI interface adds query-key, photo, enrolment
 * and net-number lookup operations on top of whatever DefaultEmprecruitBI declares. Those
 * operations take identifiers and dates as plain strings.
 */
using System;
 
  
namespace humanresource.business.bi
{
	#region 字段列表
 	/// <summary>
 	/// Each constant is a lowercase key string, so code that refers to recruit fields can use these
 	/// names instead of repeating the literals.
 	/// </summary>
 	public struct EmprecruitEnColumn
	{										
		public const string  RECRUITID ="recruitid";
		public const string  EMPLOYEENAME ="employeename";
		public const string  IDCARDNO ="idcardno";
		public const string  SEX ="sex";
		public const string  PEOPLE="people";
		public const string  BIRTHDAY="birthday";
		public const string  BIRTHPLACE="birthplace";
		public const string  TEMPIDCARDNO="tempidcardno";
		public const string  POLITICS="politics";
		public const string  DEGREE="degree";
		public const string  POSITIONNAME="positionname";
		public const string  SOURCENAME="sourcename";
		public const string  TELEPHONE="telephone";
		public const string  MOBILE="mobile";
		public const string  EMAIL="email";
		public const string  OTHERCONTACT="othercontact";
		public const string  ADDRESS="address";
		public const string  CONTACTADDRESS="contactaddress";
		public const string  RESUME="resume";
		public const string  INDATE="indate";
		public const string  CURRENTSTATE="currentstate";
		public const string  MARRIAGE="marriage";
		public const string  LASTSCHOOL="lastschool";
		public const string  MAJOR="major";
		public const string  REMARK="remark";
		public const string  DEPTID="deptid";
		public const string  EMPLOYEEID="employeeid";
		public const string  NETRESUMENO="netresumeno";
		/// <summary>
		/// Lists all 28 keys in declaration order, and that order must match
		/// EmprecruitCnColumn.Columns entry for entry. For example, index 0 is "recruitid" here and
		/// "编号" there, and index 27 is "netresumeno" here and "网络编号" there.
		/// </summary>
		public static readonly String[] Columns={RECRUITID,EMPLOYEENAME,IDCARDNO,SEX,PEOPLE,BIRTHDAY,BIRTHPLACE,TEMPIDCARDNO,POLITICS,DEGREE,POSITIONNAME,
				SOURCENAME,TELEPHONE,MOBILE,EMAIL,OTHERCONTACT,ADDRESS,CONTACTADDRESS,RESUME,INDATE,CURRENTSTATE,MARRIAGE,LASTSCHOOL,MAJOR,REMARK,
				DEPTID,EMPLOYEEID,NETRESUMENO};
	}
	
	/// <summary>
	/// Holds the captions for the same 28 fields under the same constant names as
	/// EmprecruitEnColumn, so NAME in either struct refers to one field.
	/// </summary>
	public struct EmprecruitCnColumn
	{
		public const string  RECRUITID="编号";
		public const string  EMPLOYEENAME="姓名";
		public const string  IDCARDNO="身份证号";
		public const string  SEX="性别";
		public const string  PEOPLE="民族";
		public const string  BIRTHDAY="出生年月";
		public const string  BIRTHPLACE="籍贯";
		public const string  TEMPIDCARDNO="暂住证号";
		public const string  POLITICS="政治面貌";
		public const string  DEGREE="文化程度";
		public const string  POSITIONNAME="应聘职务";
		public const string  SOURCENAME="渠道来源";
		public const string  TELEPHONE="联系电话";
		public const string  MOBILE="手机";
		public const string  EMAIL="电子邮件";
		public const string  OTHERCONTACT="其他联系";
		public const string  ADDRESS="家庭地址";
		public const string  CONTACTADDRESS="联系地址";
		public const string  RESUME="简历";
		public const string  INDATE="登记日期";
		public const string  CURRENTSTATE="当前状态";
		public const string  MARRIAGE="婚姻状况";
		public const string  LASTSCHOOL="毕业院校";
		public const string  MAJOR="专业";
		public const string  REMARK="备注";
		public const string  DEPTID="部门编号";
		public const string  EMPLOYEEID="员工编号";
		public const string  NETRESUMENO="网络编号";
		/// <summary>
		/// Keeps the same order as the English array. A new field must be added to both arrays at
		/// the same position, or pairing by index would match a key with the wrong caption.
		/// </summary>
		public static readonly String[] Columns={RECRUITID,EMPLOYEENAME,IDCARDNO,SEX,PEOPLE,BIRTHDAY,BIRTHPLACE,TEMPIDCARDNO,POLITICS,DEGREE,POSITIONNAME,
				SOURCENAME,TELEPHONE,MOBILE,EMAIL,OTHERCONTACT,ADDRESS,CONTACTADDRESS,RESUME,INDATE,CURRENTSTATE,MARRIAGE,LASTSCHOOL,MAJOR,REMARK,
				DEPTID,EMPLOYEEID,NETRESUMENO};
	}
	#endregion

	/// <summary>
	/// Emprecruit 业务处理逻辑接口
	/// </summary>
	public interface EmprecruitBI : DefaultEmprecruitBI
	{
		/// <summary>
		/// Query Key String
		/// </summary>
		/// <param name="txtstring"></param>
		/// <param name="isEnglish"></param>
		/// <returns></returns>
		string GetQueryKeyString(string txtstring,bool isEnglish);

		/// <summary>
		/// 获取照片
		/// </summary>
		/// <returns></returns>
		byte[] GetImage();

		/// <summary>
		/// 设置照片
		/// </summary>
		/// <param name="imgarray"></param>
		/// <returns></returns>
		bool SetImage(byte[] imgarray);

		/// <summary>
		/// 更新照片从文件
		/// </summary>
		/// <param name="strPath"></param>
		/// <returns></returns>
		bool UpdateImageFromFile(string strPath);

		/// <summary>
		/// 编入员工
		/// </summary>
		/// <param name="recruitID"></param>
		/// <param name="deptpositionid"></param>
		/// <param name="startdate"></param>
		/// <param name="deptid"></param>
		/// <returns></returns>
		string InEmployee(string recruitID,string deptpositionid,string startdate,string deptid);

		/// <summary>
		/// 通过网络编号检索
		/// </summary>
		/// <param name="netno"></param>
		/// <returns></returns>
		bool RetrieveByNetNo(string netno);
	}
}
