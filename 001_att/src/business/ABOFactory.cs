using att.model;
using att.business.bi;
using att.business.function;
using att.common.function;



namespace att.business
{
	/// <summary>
	///		简单工厂，用于提供所有的BO层对象
	/// </summary>
	public abstract class ABOFactory
	{
        #region 单件模式
        /// <summary>
        /// Process-wide shared instance. It stays null until the first read or an explicit
        /// assignment.
        /// </summary>
        private static ABOFactory bofactory = null;

        /// <summary>
        /// Callers reach all business objects through this property, so swapping the factory here
        /// changes what every later Get call returns.
        /// </summary>
        public static ABOFactory BOFactory
        {
            get
            {
                // Lazy creation means nothing is built until the first read. If a factory is
                // assigned through the setter before that, DBBOFactory is never constructed.
                if (bofactory == null)
                {
                    // DBBOFactory is the default whenever no factory has been assigned, or after
                    // null was assigned.
                    bofactory = new DBBOFactory();
                }
                return bofactory;
            }
            set
            {
                // Every later read of BOFactory returns the assigned factory. Business objects
                // already handed out by the previous factory stay with their holders. Assigning
                // null makes the next read build a new DBBOFactory.
                bofactory = value;
            }
        }
        #endregion

        #region 基础数据
        /// <summary>
        /// 多月循环设置
        /// </summary>
        public abstract MonthConfigBI GetMonthConfigBI();

		/// <summary>
		/// 考勤机管理
		/// </summary>
		public abstract AttMachineBI GetAttMachineBI();
        
        /// <summary>
        /// 考勤分类
        /// </summary>
        public abstract AttClassBI GetAttClassBI();

		/// <summary>
		/// 考勤参数管理
		/// </summary>
		public abstract AttParamBI GetAttParamBI();

        /// <summary>
        /// 班次
        /// </summary>
        public abstract ShiftBI GetShiftBI();

        /// <summary>
        /// 班次明细
        /// </summary>
        public abstract ShiftDetailBI GetShiftDetailBI();

        /// <summary>
        /// 排班
        /// </summary>
        public abstract EmployeeShiftBI GetEmployeeShiftBI();

        /// <summary>
        /// 临时排班
        /// </summary>
        public abstract TempShiftBI GetTempShiftBI();
        #endregion

        #region 考勤系统

        /// <summary>
        /// 考勤流水记录
        /// </summary>
        public abstract AttRecordBI GetAttRecordBI();

        /// <summary>
        /// 原始考勤记录
        /// </summary>
        public abstract AttRawRecordBI GetAttRawRecordBI();

        /// <summary>
        /// 考勤日报
        /// </summary>
        public abstract AttDailyReportBI GetAttDailyReportBI();

        /// <summary>
        /// 考勤原始日报
        /// </summary>
        public abstract DailyReportItemBI GetDailyReportItemBI();

        /// <summary>
        /// 考勤月报
        /// </summary>
        public abstract AttMonthReportBI GetAttMonthReportBI();

        /// <summary>
        /// 考勤原始月报
        /// </summary>
        public abstract MonthReportItemBI GetMonthReportItemBI();

        /// <summary>
        /// 补签卡单
        /// </summary>
        public abstract AddCheckBillBI GetAddCheckBillBI();

        /// <summary>
        /// 请假单
        /// </summary>
        public abstract AttLeaveBillBI GetAttLeaveBillBI();
        
        /// <summary>
        /// 请假类型管理
        /// </summary>
        public abstract AttLeaveTypeBI GetAttLeaveTypeBI();

        /// <summary>
        /// 调班单
        /// </summary>
        public abstract AttChangeBillBI GetAttChangeBillBI();

        /// <summary>
        /// 调班后排班
        /// </summary>
        public abstract ChangeAfterDetailBI GetChangeAfterDetailBI();

        /// <summary>
        /// 调班前排班
        /// </summary>
        public abstract ChangeBeforeDetailBI GetChangeBeforeDetailBI();

        /// <summary>
        /// 调班人员
        /// </summary>
        public abstract AttChangeEmployeeBI GetAttChangeEmployeeBI();

        /// <summary>
        /// 加班单
        /// </summary>
        public abstract AttOvertimeBillBI GetAttOvertimeBillBI();

        /// <summary>
        /// 加班类型管理
        /// </summary>
        public abstract OvertimeTypeBI GetOvertimeTypeBI();

        /// <summary>
        /// 法定假日
        /// </summary>
        public abstract HolidayBI GetHolidayBI();

        #endregion

        #region 卡与人员
        /// <summary>
        /// 人员
        /// </summary>
        public abstract AttUserInfoBI GetAttUserInfoBI();

        /// <summary>
        /// 指纹
        /// </summary>
        public abstract AttFingerPrintBI GetAttFingerPrintBI();

        /// <summary>
        /// 人脸信息
        /// </summary>
        public abstract AttFacialFeatureBI GetFacialFeatureBI();
        #endregion

        #region 消费系统
        /// <summary>
        /// 消费机
        /// </summary>
        public abstract ConsumeMachineBI GetConsumeMachineBI();

        /// <summary>
        /// 充值记录
        /// </summary>
        public abstract ChargeRecordBI GetChargeRecordBI();

        /// <summary>
        /// 消费记录
        /// </summary>
        public abstract ConsumeRecordBI GetConsumeRecordBI();

        /// <summary>
        /// 挂失记录
        /// </summary>
        public abstract LostCardBI GetLostCardBI();

        /// <summary>
        /// 发卡器
        /// </summary>
        public abstract IssueMachineBI GetIssueMachineBI();
        #endregion 

        #region 函数库
        /// <summary>
        /// 考勤函数
        /// </summary>
        /// <returns></returns>
        public abstract IMachineControl GetMachineControl();
        /// <summary>
        /// This overload picks the device by its machine id.
        /// </summary>
        public abstract IMachineControl GetMachineControl(string machineid);
        /// <summary>
        /// This overload takes the device settings and machine number directly instead of a machine
        /// id.
        /// </summary>
        public abstract IMachineControl GetMachineControl(string spec, string sdktype, string connecttype, string ipaddress,
                    string commpwd, int machineno);

        /// <summary>
        /// 发卡控制函数
        /// </summary>
        /// <param name="machineid"></param>
        /// <returns></returns>
        public abstract IIssueControl GetIssueControl(string machineid);

        /// <summary>
        /// 消费函数
        /// </summary>
        /// <returns></returns>
        public abstract IConsumeControl GetConsumeControl(string machineid);
        #endregion
	}
}
