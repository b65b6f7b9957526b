/// <summary>
/// 模块名称定义
/// </summary>
namespace HumanResource.Util
{
	/// <summary>
	/// 子模块名称
	/// </summary>
	public struct ModuleNames
	{
		//招聘计划
		public const string RECRUITMENT="招聘计划";
		//招聘网站
		public const string RECRUITMENTDITCH="招聘网站";
		//简历储备
		public const string TALENTRESERVE="简历储备";
		//人员信息
		public const string EMPLOYEEINFO="人员信息";
		//合同管理
		public const string CONTRACT="合同管理";
		//统计分析
		public const string EMPLOYEEANALYSIS="统计分析";
		//教育经历
		public const string EDUCATION="教育经历";
		//离职档案
		public const string DIMISSIONEMPLOYEE="离职档案";
		//关联文档
		public const string ASSOCIATEDOCUMENT="附件文档";
		//员工培训
		public const string TRAINING="培训档案";
		//工作经历
		public const string EMPLOYMENTRECORD="工作经历";
		//人事异动
		public const string TRANSFER="人事异动";
		//奖惩管理
		public const string EMPLOYEEREWARD="奖惩管理";
		//兼职信息
		public const string PARTTIMEJOB="兼职信息";
		//事件提醒
		public const string CHANGEREMIND="事件提醒";
		//历史数据
		public const string HISTORYDATA="历史数据";
		//选择人员信息
		public const string SELECTEMPLOYEEINFO="选择人员信息";
		//自定义功能一
		public const string EMPLOYEECUSTOMTABLE1="自定义功能一";
		//自定义功能二
		public const string EMPLOYEECUSTOMTABLE2="自定义功能二";
		//自定义功能三
		public const string EMPLOYEECUSTOMTABLE3="自定义功能三";
        //保险登记
        public const string INSURANCEREGISTER = "保险登记管理";
		//投保记录
		public const string INSURANCEEFFECT="投保记录管理" ;
		//帐套建立
		public const string CREATEACCOUNT="薪酬帐套建立";
		//人员账套配置
		public const string EMPLOYEEACCOUNT="人员账套配置";
		//人员薪酬管理
		public const string COMPENSATIONMESSAGE="人员薪酬管理";
		//薪酬历史查询
		public const string COMPENSATIONHISTORY="薪酬历史查询";
		//计件工资
		public const string PIECEPAY="计件工资";
		//考勤管理
		public const string ATTENDANCE="考勤管理";
		//住宿查询
		public const string BEDQUERY="住宿查询";
		//物品领用
		public const string RESDRAWORDER="物品领用";
		//领用记录
		public const string RESDRAW="领用记录";
		//住宿费用
		public const string LIVEFEES="住宿费用";
		//宿舍管理
		public const string BEDMANAGER="宿舍管理";
		//住宿历史
		public const string BEDHISTORY="住宿历史";	
		//费用录入
		public const string EmployeeBedSMANAGEMENTInput="费用录入";
		//费用明细
		public const string EmployeeBedSMANAGEMENTDetail="费用明细";
		//日程安排
		public const string SCHEDULE="日程安排";
		//培训计划
		public const string TRAININGPLAN="培训计划";
		//计划执行
		public const string TRAININGEXECUTE="计划执行";
		//培训记录
		public const string TRAININGRECORD="培训记录";
		//考核模板
		public const string PEITEMMESSAGE="考核模板管理";
		//考核指标管理（员工）
		public const string JOBEVALUATIONEMPLOYEE="考核指标管理";
		//考核关系管理
		public const string RELATION="考核关系管理";
		//绩效考核表管理
		public const string EVALUATION="绩效考核表管理";
		//考核级别定义
		public const string PELEVEL="考核级别定义";
		//考核记录管理
		public const string PERFORMANCEDETAIL="考核记录管理";
		//考核规则管理
		public const string PERFORMANCERULE="考核规则管理";
		//审批流程定义
		public const string CUSTOMFLOWDEFINE="审批流程定义";
		//审批权限配置
		public const string CUSTOMFLOWPRIVILEGE="审批权限配置";
		//审批管理中心
		public const string CUSTOMFLOWCENTER="审批管理中心";
		//用人计划
		public const string RECRUITPLAN="用人计划";
		//申请招人
		public const string RECRUITAPPLY="申请招人";
		//人才库
		public const string RESUMELIBRARY="人才库";
		//简历审核
		public const string PEITEMMESSAGES="简历审核";
		//申请试用
		public const string TRYOUTAPPLY="申请试用";
		//试用员工
		public const string TRYOUTEMPLOYEE="试用员工";
		//结束试用
		public const string ENDTRYAPPLY="结束试用";
		//正式员工
		public const string CURRENTEMPLOYEE="正式员工";
		//离职申请
		public const string DISMISSAPPLY="离职申请";
		//异动申请
		public const string TRANSFERAPPLY="异动申请";
		//复职申请
		public const string RECOVERAPPLY="复职申请";
		//离职员工
		public const string EMPLOYEEFLOWDISMISS="离职员工";
		//流程配置
		public const string FLOWCONFIG="流程配置";
		//企业信息
		public const string COMPANYINFO="企业基本信息";
		//部门信息
		public const string DEPTINFO="部门结构信息";
		//岗薪级别配置
		public const string POSITIONSALARYLEVEL="岗薪级别配置";
		//职务信息
		public const string DUTYINFO="企业职务配置";
		//产品种类
		public const string PRODUCTCONFIG="产品种类配置";
		//生产工序
		public const string PROCEDURECONFIG="生产工序配置";
		//产品工序
		public const string PRODUCTPROCEDURECONFIG="产品工序配置";
		//学历类型
		public const string EDUCONFIG="学历类型配置";
		//工种类型
		public const string EMPLOYEETYPE="工种类型配置";
		//职称类型
		public const string TITLECONFIG="职称类型配置";
		//民族类型
		public const string PEOPLESCONFIG="民族类型配置";
		//合同类型
		public const string CONTRACTCONFIG="合同类型配置";
		//区域信息
		public const string AREACONFIG="区域信息配置";
		//培训课程
		public const string COURSECONFIG="培训课程配置";

		//自定义功能1
		public const string CUSTOMTABLE1="自定义功能1";
		//自定义功能2
		public const string CUSTOMTABLE2="自定义功能2";
		//自定义功能3
		public const string CUSTOMTABLE3="自定义功能3";

		//数据操作
		public const string DATAOPERATION="数据库操作";
		//数据导入
		public const string IMPORTDATA="数据导入";
		//系统初始化
		public const string DELETETESTDATA="系统初始化";
		//权限管理
		public const string PRIVILEGEMANAGER="权限管理";
		//流程权限
		public const string FLOWPRIVILEGEMANAGER="流程权限";
		//权限范围
		public const string DEPTPRIVILEGEMANAGER="权限范围";
		//操作日志
		public const string OPERATORLOG="操作日志";
		//用户角色
		public const string USERROLEMANAGER="用户角色";
		//修改密码
		public const string PASSWORDSET="修改密码";

		//收款记录管理
        public const string SALES = "收款记录管理";
        //销售合同管理
        public const string SALESCONTRACT = "销售合同管理";


		//考勤设备
		public const string ATTMACHINE="考勤设备管理";
		//节假日管理
		public const string ATTHOLIDAY="节假日管理";
		//考勤参数
		public const string ATTPARAM="考勤参数管理";
		//考勤月份配置
		public const string ATTMONTHRCOLLOCATE="考勤月份配置";
		//班次管理
		public const string ATTSHIFT="班次管理";
		//时间段管理
		public const string ATTCLASSTIME="时间段管理";
		//员工排班管理
		public const string ATTEMPLOYEESHIFT="员工排班管理";
		//考勤用户管理
		public const string ATTUSERINFO="考勤用户管理";
		//指纹信息管理
		public const string ATTFINGERPRINT="指纹信息管理";
		//签卡记录管理
		public const string ATTRECORD="签卡记录管理";
		//日报表管理
		public const string ATTDAILYREPORT="日报表管理";
		//月报表管理
		public const string ATTMONTHREPORT="月报表管理";
		//补签登记管理
		public const string ATTADDCHECKBILL="补签登记管理";
		//调班登记管理
		public const string ATTCHANGEBILL="调班登记管理";
		//请假登记管理
		public const string ATTLEAVEBILL="请假登记管理";
		//加班登记管理
		public const string ATTOVERTIMEBILL="加班登记管理";
        //自动采集管理
        public const string ATTAUTORETRIEVE = "自动采集管理";
        //发卡机管理
        public const string ISSUEMACHINE = "发卡机设置";
        //消费机管理
        public const string CONSUMEMACHINE = "消费机设置";
        //消费用户管理
        public const string CONSUMEUSER = "消费用户管理";
        //充值退款管理
        public const string CONSUMECHARGE = "充值退款管理";
        //挂失解挂管理
        public const string CONSUMELOSE = "挂失解挂管理";
        //消费记录管理
        public const string CONSUMERECORD = "消费记录管理";
        //消费统计管理
        public const string CONSUMESTAT = "消费统计管理";

	}
}
