namespace HumanResource.Util
{
	#region 类型定义常量
	/// <summary>
	/// Each member is a const string, so its value, not its identifier, ends up in callers. The
	/// values are Chinese category labels, and a few differ from what the identifier suggests:
	/// RESOURCEUNIT holds 物品单位 and CURRENTSTATE holds 当前状态. Because consts are copied into callers
	/// at compile time, editing a value takes effect only after every referencing assembly is
	/// rebuilt.
	/// </summary>
	public struct KindName
	{
		//职务类型
		public const string POSITION="职务类型";
		//职称类型
		public const string TITLE="职称类型";
		//学历类型
		public const string DEGREE="学历类型";
		//合同类型
		public const string CONTRACT="合同类型";
		//工种类型
		public const string POSITIONTYPE="工种类型";
		//政治面貌
		public const string Politics="政治面貌";
		//来源渠道
		public const string INSOURCE="来源渠道";
		//奖罚类型
		public const string REWARDTYPE="奖罚类型";
		//员工来源：迁入，社会招聘，校园招聘
		public const string SOURCEWORKER="员工来源";
		//调动类型
		public const string TRANSFERTYPE="调动类型";
		//异动名称
		public const string TRANSFERNAME="异动名称";
		//调动申请原由
		public const string TRANSFERAPPLYCAUSE="调动申请原由";
		//试用结束类型
		public const string ENDTRYOUTTYPE="试用结束类型";
		//离职类型
		public const string LEAVETYPE="离职类型";
		//离职原因
		public const string LEAVEREASON="离职原因";
		//复职类型
		public const string RECOVERTYPE="复职类型";
		//计算机水平
		public const string COMPUTERLEVEL="计算机水平";
		//语言
		public const string LANGUAGE="语言";
		//语言程度
		public const string LANGUAGELEVEL="语言程度";
		//增补原因
		public const string RECRUITREASON="增补原因";
		//岗位培训考核分
		public const string TRAININGMARK="岗位培训考核分";
		//岗位培训项目
		public const string TRAININGITEM="岗位培训项目";
		//简历面试等级
		public const string INTERVIEWLEVEL="简历面试等级";
		//面试项目
		public const string INTERVIEWITEM="面试项目";
		//住宿情况
		public const string DORMITORY="住宿情况";
		//性别
		public const string Sex="性别";
		//民族
		public const string Nation="民族";
		//员工类型
		public const string EMPLOYEETYPE="员工类型";
		//婚姻状况
		public const string MARRIAGE="婚姻状况";
		//课程名称
		public const string CoursesName="课程名称";
		//操作类型
		public const string Manipulate="操作类型";
		//项目类型
		public const string ItemType="项目类型";
		//关联文档
		public const string ASSOCIATEDOCUMENT="关联文档";
		//产品规格
		public const string PRODUCTSPEC="产品规格";
		//产品型号
		public const string PRODUCTMODEL="产品型号";
		//物品状态
		public const string CURRENTSTATE="当前状态";
		//无
		public const string NOTHING="无";
		//物品名称
		public const string RESOURCENAME="物品名称";
		//单位
		public const string RESOURCEUNIT="物品单位";
		//提醒类型
		public const string REMINDERTYPE="提醒类型";
		//政策法规文档类型
		public const string RULEDOCUMENTTYPE="政策法规文档类型";
	}	
	#endregion
}
