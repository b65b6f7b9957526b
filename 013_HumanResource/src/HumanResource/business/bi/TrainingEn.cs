/*
 * Pairs the database column names of a training record with their Chinese display names.
 * TrainingEnColumn holds the lowercase field names and TrainingCnColumn the captions under the
 * same member names, so TrainingEnColumn.RESULT and TrainingCnColumn.RESULT describe the same
 * field. Each struct also exposes its 24 names as a Columns array, and both arrays use the same
 * order.
 */
namespace humanresource.business.bi
{
	#region  字段常量定义

	public struct TrainingEnColumn
	{
		// 培训记录编号
		public const string TRAININGID="trainingid";
		// 员工编号
		public const string EMPLOYEEID="employeeid";
		// 培训计划编号
		public const string TRAININGPLANID="trainingplanid";
		// 开始日期
		public const string STARTDATE="startdate";
		// 结束日期
		public const string ENDDATE="enddate";
		// 开始时间
		public const string STARTTIME="starttime";
		// 结束时间
		public const string ENDTIME="endtime";
		// 课程名称
		public const string COURSENAME="coursename";
		// 培训类型
		public const string TRAININGTYPE="trainingtype";
		// 培训形式
		public const string TRAININGMODE="trainingmode";
		// 培训机构
		public const string TRAININGORG="trainingorg";
		// 培训导师
		public const string TEACHER="teacher";
		// 地址
		public const string TRAININGPLACE="trainingplace";
		// 培训目的
		public const string PURPOSE="purpose";
		// 培训内容
		public const string DESCRIPTION="description";
		// 培训费用
		public const string TRAININGFEES="trainingfees";
		// 公司支付
		public const string COMPANYPAID="companypaid";
		// 培训成绩
		public const string RESULT="result";
		// 是否通过
		public const string ISPASSED="ispassed";
		// 导师评语
		public const string COMMENT="comment";
		// 证书
		public const string CERTIFICATION="certification";
		// 自己支付
		public const string SELFPAID="selfpaid";
		// 需要服务
		public const string ISSTAY="isstay";
		// 服务期限
		public const string STAYDATE="staydate";
		
		/// <summary>
		/// Lists the 24 field names in the same order as TrainingCnColumn.Columns, so index 7 gives
		/// coursename here and its caption there. Adding or moving a field means editing both
		/// arrays in the same way. Readonly fixes only the array reference, so writing into an
		/// element changes it for every user.
		/// </summary>
		public static readonly string[] Columns={TRAININGID,EMPLOYEEID,TRAININGPLANID,STARTDATE,ENDDATE,STARTTIME,ENDTIME,COURSENAME,TRAININGTYPE,TRAININGMODE,TRAININGORG,TEACHER,TRAININGPLACE,PURPOSE,DESCRIPTION,TRAININGFEES,COMPANYPAID,RESULT,ISPASSED,COMMENT,CERTIFICATION,SELFPAID,ISSTAY,STAYDATE};
	}

	public struct TrainingCnColumn
	{
		// 培训记录编号
		public const string TRAININGID="培训记录编号";
		// 员工编号
		public const string EMPLOYEEID="员工编号";
		// 培训计划编号
		public const string TRAININGPLANID="培训计划编号";
		// 开始日期
		public const string STARTDATE="开始日期";
		// 结束日期
		public const string ENDDATE="结束日期";
		// 开始时间
		public const string STARTTIME="开始时间";
		// 结束时间
		public const string ENDTIME="结束时间";
		// 课程名称
		public const string COURSENAME="课程名称";
		// 培训类型
		public const string TRAININGTYPE="培训类型";
		// 培训形式
		public const string TRAININGMODE="培训形式";
		// 培训机构
		public const string TRAININGORG="培训机构";
		// 培训导师
		public const string TEACHER="培训导师";
		// 地址
		public const string TRAININGPLACE="地址";
		// 培训目的
		public const string PURPOSE="培训目的";
		// 培训内容
		public const string DESCRIPTION="培训内容";
		// 培训费用
		public const string TRAININGFEES="培训费用";
		// 公司支付
		public const string COMPANYPAID="公司支付";
		// 培训成绩
		public const string RESULT="培训成绩";
		// 是否通过
		public const string ISPASSED="是否通过";
		// 导师评语
		public const string COMMENT="导师评语";
		// 证书
		public const string CERTIFICATION="证书";
		// 自己支付
		public const string SELFPAID="自己支付";
		// 需要服务
		public const string ISSTAY="需要服务";
		// 服务期限
		public const string STAYDATE="服务期限";

		/// <summary>
		/// Caption counterpart of TrainingEnColumn.Columns; for example, entry 18 is 是否通过, which
		/// matches ispassed at the same index there.
		/// </summary>
		public static readonly string[] Columns={TRAININGID,EMPLOYEEID,TRAININGPLANID,STARTDATE,ENDDATE,STARTTIME,ENDTIME,COURSENAME,TRAININGTYPE,TRAININGMODE,TRAININGORG,TEACHER,TRAININGPLACE,PURPOSE,DESCRIPTION,TRAININGFEES,COMPANYPAID,RESULT,ISPASSED,COMMENT,CERTIFICATION,SELFPAID,ISSTAY,STAYDATE};
	}
	#endregion
}
