/*
 * Groups string constants into six value-only structs: parameter names for the configuration
 * table, query and statistics tree node names, recruitment state labels, subsystem titles and wage
 * settlement states. None of the structs holds instance state; every member is a const string, so
 * callers use the names directly, for example ParamName.SMTPPORT. C# copies const values into each
 * compiled caller, so a changed text here takes effect in other assemblies only after they are
 * rebuilt. Most values are Chinese display text, but a few are plain identifiers, such as
 * DBVERSION and the custom table entries like t_custometable1.
 */
namespace HumanResource.Util
{
	/// <summary>
	/// 参数配置表参数名称定义 
	/// </summary>
	public struct ParamName
	{
		//企业简称
		public const string SHORTNAME="企业简称";
		//企业名称
		public const string COMPANYNAME="企业名称";
		//企业代码
		public const string COMPANYCODE="企业代码";
		//联系地址
		public const string COMPANYADD="联系地址";
		//法人代表
		public const string CORPORATION="法人代表";
		//企业简介
		public const string COMPANYINTRODUCE="企业简介";
		//电子邮件
		public const string COMPANYEMAIL="电子邮件";
		//企业网址
		public const string COMPANYWEBADD="企业网址";
		//联系电话
		public const string CONTACTTEL="联系电话";
		//创建日期
		public const string FOUNDDATE="创建日期";
		//企业LOGO
		public const string COMPANYLOGO="企业LOGO";
		//计件系数
		public const string PIECEPAYFACTOR="计件工时系数";
		//代理公司图标 
		public const string PROXYCOMPANYICO="代理公司图标"; 
		//代理公司名称
		public const string PROXYCOMPANYNAME="代理公司名称"; 
		//代理电子邮件
		public const string PROXYCOMPANYEMAIL="代理电子邮件"; 
		//代理公司网址
		public const string PROXYCOMPANYURL="代理公司网址"; 
		//代理公司联系电话
		public const string PROXYCONTACTTEL="代理联系电话"; 
		//代理公司服务
		public const string PROXYCONTSERVER="代理服务"; 

		//程序文字图标
		public const string PROXYCONFOLDER="PROXYCON";
		//提示信息
		public const string AlterINFO="提示信息"; 
		//标题信息
		public const string TITLEINFO="标题信息";
		//工龄计算日期
		public const string SERVICEACCOUNT="工龄计算日期";
		//是否工龄年
		public const string ISYEAR="是否工龄年";

		//水费
		public const string WATERPRICE="水费";
		//电费
		public const string ELECPRICE="电费";
		//补贴水
		public const string FREEWATER="补贴水";
		//补贴电
		public const string FREEELEC="补贴电";

		//是否清除工号
		public const string ISCLEAREMPLOYEENO="是否清除工号";
		//是否显示工资序号
		public const string SALARYDIGIT="是否显示工资序号";
		//考勤表名
		public const string ATTENDANCETABLENAME="导入考勤表名";
		//工号字段
		public const string ATTENDANCEEMPLOYEENOFIELD="工号字段";
		//月份字段
		public const string ATTENDANCEMONTHFIELD="月份字段";
		//当前月份
		public const string CURRENTMONTH="当前月份";
		//当前时间
		public const string CURRENTTIME="当前时间";
		//风格文件
		public const string STYLEFILENAME="风格文件";

		//工资表头
		public const string SALARYTITLE="工资打印标题";
		//工资表尾
		public const string SALARYFOOTER="工资打印页脚";
		//工资统计表头
		public const string SALARYSTATTITLE="工资统计打印标题";
		//调令表头
		public const string TRANSFERREPORTTITLE="调令打印标题";

		//考勤帐套
		public const string ATTENDANCEACCOUNT="考勤帐套";
		//用户姓名
		public const string USERNAME="用户姓名";

		//摄像头的宽度
		public const string CAMERAWIDTH="摄像头宽";
		//摄像头的高度
		public const string CAMERAHEIGHT="摄像头高";
		//签名是否横排
		public const string HORIZONTAL="是否横排";
		//照片大小
		public const string PICTURESIZE="照片大小";
		//是否自动人事提醒
		public const string ISAUTOREMIND="是否自动人事提醒";
		//是否在页面上显示照片
		public const string ISSHOWPICTURE="是否显示照片";
		//日历当前显示日期
		public const string CALENDARVIEW="日历视图";

		//员工试用期，默认一个月
		public const string DEFAULTTRYOUTMONTH="默认试用期";
		//备份日期
		public const string BACKUPDATE="备份日期";
		//备份路径
		public const string BACKUPPATH="备份路径";
		//周备份路径
		public const string WEEKBACKUPPATH="周备份路径";
		//日备份路径
		public const string DAYBACKUPPATH="日备份路径";
		//数据版本
		public const string DBVERSION="dbversion";
		//工资计算项允许修改
		public const string SALARYCALCULATEITEMALLOWCHANGE="工资计算项允许修改";

		//工资条页边距
		public const string SALARYTIPHASMARGIN="工资条页边距";
		//工资条空行
		public const string SALARYTIPHASEMPTYROW="工资条空行";
		//工资条列数
		public const string SALARYTIPCOLUMNCOUNT="工资条列数";
		
		//自定义员工页
		public const string CUSTOMTABPAGE="自定义员工页";

		//自定义表1
		public const string CUSTOMTABLE1="t_custometable1";
		//自定义表2
		public const string CUSTOMTABLE2="t_custometable2";
		//自定义表3
		public const string CUSTOMTABLE3="t_custometable3";

		//员工自定义表1
		public const string EMPLOYEECUSTOMTABLE1="t_employeetable1";
		//员工自定义表2
		public const string EMPLOYEECUSTOMTABLE2="t_employeetable2";
		//员工自定义表3
		public const string EMPLOYEECUSTOMTABLE3="t_employeetable3";
		//SMTP邮件服务器
		public const string SMTPSERVER="SMTP服务器";
		//SMTP邮件服务器端口
		public const string SMTPPORT="SMTP端口";
		//发件人邮件地址
		public const string SENDERADDRESS="发件人地址";
		//发件人姓名
		public const string SENDER="发件人";
		//发送邮件用户名
		public const string SMTPACCOUNTNAME="发件用户名";
		//发送邮件密码
		public const string SMTPPASSWORD="发件密码";
		//是否使用SSL加密
		public const string ISUSESSL="是否使用SSL";
		//工资条邮件标题
		public const string SALARYMAILTITLE="工资条邮件标题";
		//工资条邮件内容
		public const string SALARYMAILCONTENT="工资条邮件内容";
		//工资条邮件格式
		public const string SALARYMAILBODYFORMAT="工资条邮件格式";
		//工资条邮件编码
		public const string SALARYMAILCHARSET="工资条邮件编码";

		//离职率公式
		public const string LEAVERATEFOMULAR="离职率公式";

		//报表用户名
		public const string REPORTUSERNAME="报表用户名";
		//报表密码
		public const string REPORTPASSWORD="报表密码";
		//报表服务器
		public const string REPORTIP="报表服务器IP";
		//报表数据库
		public const string REPORTDB="报表数据库名称";
	}
	//查询树图节点名,传递给FormCommonQueryScheme用
	public struct QueryName
	{
		//员工信息查询
		public const string EMPLOYEEINFO="员工信息查询";
		//合同查询
		public const string CONTRACT="员工合同查询";
		//员工领用物品的查询：model code:20000619
		public const string RESQUERY="物品领用明细查询";
		//单据查询
		public const string RESBILLQUERY="物品领用单查询";
		//标准工资查询
		public const string STANDARDWAGE="标准工资查询";
		//计件工资查询
		public const string PIECEPAYWAGE="计件工资查询";
		//计件工资历史查询
		public const string PIECEPAYWAGEMANAGE="计件工资历史查询";
		//员工住宿查询
		public const string DORMITORYQUERY="员工住宿查询";
		//员工住宿历史查询
		public const string DORMITORYHISTORYQUERY="住宿历史查询";
		//离职员工查询
		public const string DIMISSIONEMPLOYEE="离职员工查询";
		//关联文档查询
		public const string ASSOCIATEDOCUMENTQUERY="关联文档查询";
		//员工考勤查询
		public const string ATTENDANCEQUERY="员工考勤查询";
		//考勤历史查询
		public const string ATTENDANCEHISTORYQUERY="考勤历史查询";
		//培训查询
		public const string EMPLOYEETRAINING="员工培训查询";
		//调动查询
		public const string EMPLOYEETRANSFER="员工调动查询";
		//工作历史查询
		public const string WORKEXPERIENCE="工作经历查询";
		//教育历史查询
		public const string EDUCATION="教育经历查询";
		//住宿费用查询
		public const string EMPLOYEEFEES="住宿费用查询";
		//员工奖罚
		public const string EMPLOYEEREWARD="员工奖罚查询";
		//培训计划查询
		public const string TRAININGPLAN="培训计划查询";
		//员工异动查询
		public const string EMPLOYEETRANSFER1="员工异动查询";

        //保险登记查询
        public const string INSURANCEREGISTER = "保险登记查询";
		//投保记录查询
		public const string INSURANCEEFFECT="投保记录查询" ;

		//政策法规查询
		public const string RULEDOCUMENT="政策法规查询";
	}
    
	//招聘参数
	public struct RecruitParams
	{
		//闲置中
		public const string FREESTATE="闲置中";
		//录用中
		public const string INSTATE="已录用";
		//网络招聘法
		public const string INTELNETREC="网络招聘";
	}
	//统计树图节点名,传递给FormCommonStatScheme用
	public struct StatName
	{
		//员工信息统计
		public const string EMPLOYEEINFO="员工信息统计";
		//离职员工统计
		public const string DIMISSIONEMPLOYEE="离职员工统计";
		//客户信息统计
		public const string CUSTOMER="客户信息统计";
	}
	/// <summary>
	/// 模块名称定义
	/// </summary>
	public struct SubSystems
	{
		//人力资源管理系统
		public const string RENNENEXHRMS="人力资源管理系统";
		//主页面
		public const string INDEXPAGE="主页面";
		//社保福利管理
		public const string INSURANCE="社保福利管理";
		//招聘计划管理
		public const string CAREERS="招聘计划管理";
		//人事档案管理
		public const string EMPLOYEEMODULE="人事档案管理";
		//人员薪酬管理
		public const string COMPENSATIONBENEFIT="薪酬管理";
		//后勤管理
		public const string LOGISTICMESSAGE="后勤管理";
		//日常安排
		public const string SCHEDULER="日常事务安排";
		//人事机构管理
		public const string ORGFRAMEWORK="组织结构管理";
		//基础配置管理
		public const string BASEINFOCONFIG="基本信息管理";
		//系统维护管理
		public const string SYSTEMOPERATOR="系统操作管理";
		//员工培训管理
		public const string TRAINING="培训管理";
		//流程管理
		public const string FLOWMANAGER="业务流程管理";			
		//绩效考核管理
		public const string JOBEVALUATION="绩效考核管理";
		//自定义流程管理
		public const string CUSTOMFLOW="审批流程管理"; 
		//考勤管理
		public const string ATTMANAGEMENT="考勤管理";
        //客户关系管理
        public const string CRM = "客户关系管理";
        //消费管理
        public const string CONSUME = "员工消费子系统";
		//系统帮助管理
		public const string SYSTEMHELP="系统帮助";
	}
	/// <summary>
	/// Three wage settlement status texts. The values are all different, so a status string can
	/// equal at most one of these members. Like the other structs in this file it holds only
	/// constants, so a WageStatus instance carries no data and the values are reached through the
	/// type name.
	/// </summary>
	public struct WageStatus
	{
		/// <summary>
		/// Reads as "reverse settlement".
		/// </summary>
		public const string  REBALANCE    ="反结算";
		/// <summary>
		/// Reads as "updated".
		/// </summary>
		public const string  MODIFIED     ="已更新";
		/// <summary>
		/// Reads as "settled".
		/// </summary>
		public const string  COMPLETED    ="已结算";
	}
}
