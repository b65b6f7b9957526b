/*
 * Abstract factory that hands out the business objects of the HR program: every property and
 * Create method returns an interface, and a concrete subclass decides which class stands behind
 * it. Callers reach it through the static BusinessFactory property, which falls back to
 * DBBusinessFactory when nothing has been assigned, so a different subclass can replace the whole
 * set of implementations by being assigned before first use. The getter properties and the Create
 * methods differ only in form; whether an object is shared or fresh is decided by the subclass.
 */
using rennenex.db;
using rennenex.business.bi;
using rennenex.business.bo;
using humanresource.business.bo;
using humanresource.business.bi;
using hr.business.bo;
using hr.business.bi;
using rennenex.business;

namespace humanresource.business
{
    public abstract class ABusinessFactory
    {
        /// <summary>
        /// Active factory; stays null until the getter first runs or a value is assigned.
        /// </summary>
        private static ABusinessFactory businessfactory = null;

        /// <summary>
        /// Creates DBBusinessFactory on the first read when none was assigned. Assigning null makes
        /// the next read create a fresh DBBusinessFactory, and assigning later does not change
        /// objects already handed out.
        /// </summary>
        public static ABusinessFactory BusinessFactory
        {
            get
            {
                if (businessfactory == null)
                {
                    businessfactory = new DBBusinessFactory();
                }
                return businessfactory;
            }
            set
            {
                businessfactory = value;
            }
        }
        /// <summary>
        /// Getter-style accessors: in DBBusinessFactory each read builds a new object except
        /// LoginBI, which is cached, and DepartmentBI and EmployeeBI pick their class from the
        /// attendance type setting.
        /// </summary>
        public abstract LoginBI LoginBI { get; }
        public abstract TypeBI TypeBI { get; }
        public abstract KindBI KindBI { get; }
        public abstract QueryNodeBI QueryNodeBI { get; }
        public abstract DepartmentBI DepartmentBI { get; }
        public abstract ContractBI ContractBI { get; }
        public abstract EducationBI EducationBI { get; }
        public abstract EmployeeBI EmployeeBI { get; }
        public abstract TrainingBI TrainingBI { get; }
        public abstract TransferBI TransferBI { get; }
        public abstract WorkExperienceBI WorkExperienceBI { get; }
        public abstract IDCardParserBI IDCardParserBI { get; }
        public abstract ImportExportBI ImportExportBI { get; }
        public abstract WorkProcedureBI WorkProcedureBI { get; }
        public abstract ProvinceBI ProvinceBI { get; }
        public abstract CityBI CityBI { get; }
        public abstract CountyBI CountyBI { get; }
        public abstract RecommendBI RecommendBI { get; }
        public abstract DeptPositionBI DeptPositionBI { get; }
        public abstract LocationConfigBI LocationConfigBI { get; }
        public abstract BorrowBI BorrowBI { get; }
        public abstract BorrowDetailBI BorrowDetailBI { get; }
        public abstract SystemParamBI SystemParamBI { get; }
        public abstract Transfer1BI Transfer1BI { get; }
        public abstract Transfer1DetailBI Transfer1DetailBI { get; }
        public abstract DormitoryBI DormitoryBI { get; }
        public abstract RoomBI RoomBI { get; }
        public abstract BedBI BedBI { get; }
        public abstract LodgingBI LodgingBI { get; }
        /// <summary>
        /// The property is spelled LodginghistoryBI while its type is LodgingHistoryBI; overrides
        /// must use the same spelling.
        /// </summary>
        public abstract LodgingHistoryBI LodginghistoryBI { get; }
        public abstract EmployeeHistoryBI EmployeeHistoryBI { get; }
        public abstract DocumentBI DocumentBI { get; }
        public abstract ReminderBI ReminderBI { get; }
        public abstract ProductBI ProductBI { get; }
        public abstract ProductProcedureBI ProductProcedureBI { get; }
        public abstract RewardBI RewardBI { get; }
        public abstract RewardTypeBI RewardTypeBI { get; }

        /// <summary>
        /// Factory methods: the DB implementation returns a new object per call, and
        /// CreatePrivilegeBI picks its class from the IsUserPrivilege setting.
        /// </summary>
        public abstract MarryBI CreateMarryBI();
        public abstract EmprecruitBI CreateEmprecruitBI();
        public abstract WantProgramBI CreateWantProgramBI();
        public abstract DeptPrefixBI CreateDeptPrefixBI();
        /// <summary>
        /// Both of these return the same CustomerColumnBI interface; the subclass decides which
        /// class serves employee columns and which serves training columns.
        /// </summary>
        public abstract CustomerColumnBI CreateEmployeeCustomerColumnBI();
        public abstract CustomerColumnBI CreateTrainingCustomerColumnBI();
        public abstract RoomFeesBI CreateRoomFeesBI();
        public abstract EmployeeFeesBI CreateEmployeeFeesBI();
        public abstract SalaryLevelBI CreateSalaryLevelBI();
        public abstract SalaryLevelRefBI CreateSalaryLevelRefBI();
        public abstract PositionLevelBI CreatePositionLevelBI();
        public abstract PrivilegeBI CreatePrivilegeBI();

        public abstract UserInfoBI CreateUserInfoBI();
        public abstract TryoutApplyBI CreateTryoutApplyBI();
        public abstract EndTryoutApplyBI CreateEndTryoutApplyBI();
        public abstract LeaveApplyBI CreateLeaveApplyBI();
        public abstract RecoverApplyBI CreateRecoverApplyBI();
        public abstract TransferApplyBI CreateTransferApplyBI();
        public abstract RecruitApplyBI CreateRecruitApplyBI();
        public abstract RecruitAuditBI CreateRecruitAuditBI();
        public abstract RecruitListBI CreateRecruitListBI();
        public abstract RecruitPlanBI CreateRecruitPlanBI();
        public abstract RecruitPlanDetailBI CreateRecruitPlanDetailBI();
        public abstract RecruitAuditDetailBI CreateRecruitAuditDetailBI();
        public abstract BankAccountBI CreateBankAccountBI();
        public abstract FlowlogBI CreateFlowlogBI();

        public abstract PositionFactorRefBI CreatePositionFactorRefBI();
        public abstract BaseSalaryFactorRefBI CreateBaseSalaryFactorRefBI();
        public abstract FamilyMemberBI CreateFamilyMemberBI();
        public abstract ColumnDefinitionBI CreateColumnDefinitionBI();
        public abstract TrainingPlanBI CreateTrainingPlanBI();
        public abstract Trainingplan_employeeBI CreateTrainingplan_employeeBI();
        public abstract DeptChangeBI CreateDeptChangeBI();
        public abstract TransferDetailBI CreateTransferDetailBI();
        public abstract WebsiteBI CreateWebsiteBI();
        public abstract ResumeDetailBI CreateResumeDetailBI();
        public abstract ResBI CreateResBI();
        public abstract EmployeeCustomTableBI CreateEmployeeCustomTableBI();//人事档案自定条件表
        public abstract CustomTableBI CreateCustomTableBI();//通用自定义表
        public abstract ParttimejobBI CreateParttimejobBI(); //兼职表
        public abstract Position_salesmanBI CreatePosition_salesmanBI();//岗位销售关系
        public abstract RuleDocumentBI CreateRuleDocumentBI();//规章制度
        public abstract WaterelecfeesBI CreateWaterelecfeesBI();//水电费信息表


    }
}
