/*
 * Concrete factory used by default through ABusinessFactory.BusinessFactory, mapping each business
 * interface to a database-backed business object class. Almost every accessor creates a new object
 * on each call, so state set on one instance is not seen through the next; the exception is
 * LoginBI, kept in AppGlobalParams.loginBI and shared. Some choices depend on settings read from
 * ABusinessParams.BusinessParams at call time: AttType selects the department and employee
 * classes, and IsUserPrivilege selects the privilege class. The two custom-table factories also
 * preset the table name before returning.
 */
using rennenex.db;
using rennenex.util;
using rennenex.business.bi;
using rennenex.business.bo;
using rennenex.business.common;
using humanresource.business.bo;
using humanresource.business.bi;
using rennenex.util.system;
using hr.business.bo;
using hr.business.bi;

namespace humanresource.business
{
    public class DBBusinessFactory : ABusinessFactory
    {
        /// <summary>
        /// Returns one shared login object: the first read stores a new LoginBO in
        /// AppGlobalParams.loginBI and later reads return that same instance, so any state kept on
        /// it is visible to every caller. If AppGlobalParams.loginBI is cleared elsewhere, the next
        /// read creates a new one.
        /// </summary>
        public override LoginBI LoginBI
        {
            get
            {
                if (AppGlobalParams.loginBI == null)
                {
                    AppGlobalParams.loginBI = new LoginBO();
                }
                return AppGlobalParams.loginBI;
            }
        }
        public override TypeBI TypeBI
        {
            get
            {
                // A new TypeBO per read; two reads of the property give two distinct objects.
                return new TypeBO();
            }
        }
        public override KindBI KindBI
        {
            get
            {
                return new KindBO();
            }
        }
        public override QueryNodeBI QueryNodeBI
        {
            get
            {
                return new QueryNodeBO();
            }
        }
        /// <summary>
        /// Chooses the department implementation on every read, comparing AttType with the same
        /// literals as AttTypeName.EASTRIVER, COMET and SYRAREL. AttTypeName.JINDIE, NONE and any
        /// other or null value fall through to the plain DepartmentBO, since only the employee
        /// accessor has a JINDIE branch.
        /// </summary>
        public override DepartmentBI DepartmentBI
        {
            get
            {
                // AttType is read anew on each call, so a change in that setting affects only
                // objects created afterwards.
                if (ABusinessParams.BusinessParams.AttType == "依时利")
                {
                    return new E2DeptBO();
                }
                else if (ABusinessParams.BusinessParams.AttType == "科密")
                {
                    return new C2DeptBO();
                }
                else if (ABusinessParams.BusinessParams.AttType == "西可")
                {
                    return new I2DeptBO();
                }
                else
                {
                    return new DepartmentBO();
                }
            }
        }
        /// <summary>
        /// The classes behind Transfer1BI and Transfer1DetailBI are spelled in lower case,
        /// transfer1BO and transfer1detailBO.
        /// </summary>
        public override Transfer1BI Transfer1BI
        {
            get
            {
                return new transfer1BO();
            }
        }
        public override Transfer1DetailBI Transfer1DetailBI
        {
            get
            {
                return new transfer1detailBO();
            }
        }
        public override ContractBI ContractBI
        {
            get
            {
                return new ContractBO();
            }
        }
        public override EducationBI EducationBI
        {
            get
            {
                return new EducationBO();
            }
        }
        /// <summary>
        /// Same AttType switch as DepartmentBI with a fourth branch for the AttTypeName.JINDIE
        /// value. For example, AttType equal to AttTypeName.COMET yields C2EmployeeBO here and
        /// C2DeptBO from DepartmentBI, while AttTypeName.JINDIE yields Jindie2EmployeeBO here but
        /// the plain DepartmentBO there. The comparison is exact, so a value with extra spaces
        /// lands in the default EmployeeBO branch.
        /// </summary>
        public override EmployeeBI EmployeeBI
        {
            get
            {
                if (ABusinessParams.BusinessParams.AttType == "依时利")
                {
                    return new E2EmployeeBO();

                }
                else if (ABusinessParams.BusinessParams.AttType == "科密")
                {
                    return new C2EmployeeBO();
                }
                else if (ABusinessParams.BusinessParams.AttType == "西可")
                {
                    return new I2EmployeeBO();
                }
                else if (ABusinessParams.BusinessParams.AttType == "金蝶")
                {
                    return new Jindie2EmployeeBO();
                }
                else
                {
                    return new EmployeeBO();
                }

            }

        }


        public override TrainingBI TrainingBI
        {
            get
            {
                return new TrainingBO();
            }
        }
        public override TransferBI TransferBI
        {
            get
            {
                return new TransferBO();
            }
        }
        public override WorkExperienceBI WorkExperienceBI
        {
            get
            {
                return new WorkExperienceBO();
            }
        }
        public override IDCardParserBI IDCardParserBI
        {
            get
            {
                return new IDCardParserBO();
            }
        }
        public override ImportExportBI ImportExportBI
        {
            get
            {
                return new ImportExportBO();
            }
        }
        /// <summary>
        /// The work-procedure interface is served by DefaultWorkProcedureBO itself; ProductBI below
        /// likewise returns DefaultProductBO.
        /// </summary>
        public override WorkProcedureBI WorkProcedureBI
        {
            get
            {
                return new DefaultWorkProcedureBO();
            }
        }
        public override CityBI CityBI
        {
            get
            {
                return new CityBO();
            }
        }
        public override CountyBI CountyBI
        {
            get { return new CountyBO(); }
        }
        public override ProvinceBI ProvinceBI
        {
            get
            {
                return new ProvinceBO();
            }
        }
        public override RecommendBI RecommendBI
        {
            get
            {
                return new RecommendBO();
            }
        }
        public override DeptPositionBI DeptPositionBI
        {
            get
            {
                return new DeptPositionBO();
            }
        }
        public override LocationConfigBI LocationConfigBI
        {
            get
            {
                return new LocationConfigBO();
            }
        }
        public override BorrowBI BorrowBI
        {
            get
            {
                return new BorrowBO();
            }
        }
        public override BorrowDetailBI BorrowDetailBI
        {
            get
            {
                return new BorrowDetailBO();
            }
        }
        public override SystemParamBI SystemParamBI
        {
            get
            {
                return new SystemParamBO();
            }
        }

        public override DormitoryBI DormitoryBI
        {
            get
            {
                return new DormitoryBO();
            }
        }
        public override RoomBI RoomBI
        {
            get
            {
                return new RoomBO();
            }
        }
        public override BedBI BedBI
        {
            get
            {
                return new BedBO();
            }
        }
        public override LodgingBI LodgingBI
        {
            get
            {
                return new LodgingBO();
            }
        }
        /// <summary>
        /// Matches the abstract declaration's spelling LodginghistoryBI and returns
        /// LodgingHistoryBO.
        /// </summary>
        public override LodgingHistoryBI LodginghistoryBI
        {
            get
            {
                return new LodgingHistoryBO();
            }
        }
        public override EmployeeHistoryBI EmployeeHistoryBI
        {
            get
            {
                return new EmployeeHistoryBO();
            }
        }
        public override DocumentBI DocumentBI
        {
            get
            {
                return new DocumentBO();
            }
        }
        public override ReminderBI ReminderBI
        {
            get
            {
                return new ReminderBO();
            }
        }
        public override ProductBI ProductBI
        {
            get
            {
                return new DefaultProductBO();
            }
        }
        public override ProductProcedureBI ProductProcedureBI
        {
            get
            {
                return new ProductProcedureBO();
            }
        }
        public override RewardBI RewardBI
        {
            get
            {
                return new RewardBO();
            }
        }
        public override RewardTypeBI RewardTypeBI
        {
            get { return new RewardTypeBO(); }
        }



        public override MarryBI CreateMarryBI()
        {
            return new MarryBO();
        }
        public override EmprecruitBI CreateEmprecruitBI()
        {
            return new EmprecruitBO();
        }
        public override WantProgramBI CreateWantProgramBI()
        {
            return new WantProgramBO();
        }
        public override DeptPrefixBI CreateDeptPrefixBI()
        {
            return new DeptPrefixBO();
        }
        /// <summary>
        /// Employee custom columns use the general CustomerColumnBO, while the training variant
        /// below returns TrainingCustomerColumnBO through the same interface, so callers must pick
        /// the method that matches the records they edit.
        /// </summary>
        public override CustomerColumnBI CreateEmployeeCustomerColumnBI()
        {
            return new CustomerColumnBO();
        }

        public override CustomerColumnBI CreateTrainingCustomerColumnBI()
        {
            return new TrainingCustomerColumnBO();
        }
        public override RoomFeesBI CreateRoomFeesBI()
        {
            return new RoomFeesBO();
        }

        public override EmployeeFeesBI CreateEmployeeFeesBI()
        {
            return new EmployeeFeesBO();
        }

        public override SalaryLevelBI CreateSalaryLevelBI()
        {
            return new SalaryLevelBO();
        }
        public override SalaryLevelRefBI CreateSalaryLevelRefBI()
        {
            return new SalaryLevelRefBO();
        }
        public override PositionLevelBI CreatePositionLevelBI()
        {
            return new PositionLevelBO();
        }
        /// <summary>
        /// Decided on every call from IsUserPrivilege: true returns UserPrivilegeBO, false returns
        /// PrivilegeBO. Objects created before the flag changes keep their old class.
        /// </summary>
        public override PrivilegeBI CreatePrivilegeBI()
        {
            if (ABusinessParams.BusinessParams.IsUserPrivilege)
            {
                return new UserPrivilegeBO();
            }
            else
            {
                return new PrivilegeBO();
            }
        }

        public override UserInfoBI CreateUserInfoBI()
        {
            return new UserInfoBO();
        }
        public override TryoutApplyBI CreateTryoutApplyBI()
        {
            return new TryoutApplyBO();
        }
        public override EndTryoutApplyBI CreateEndTryoutApplyBI()
        {
            return new EndTryoutApplyBO();
        }
        public override LeaveApplyBI CreateLeaveApplyBI()
        {
            return new LeaveApplyBO();
        }
        public override RecoverApplyBI CreateRecoverApplyBI()
        {
            return new RecoverApplyBO();
        }
        public override TransferApplyBI CreateTransferApplyBI()
        {
            return new TransferApplyBO();
        }
        public override RecruitApplyBI CreateRecruitApplyBI()
        {
            return new RecruitApplyBO();
        }
        public override RecruitAuditBI CreateRecruitAuditBI()
        {
            return new RecruitAuditBO();
        }
        public override RecruitListBI CreateRecruitListBI()
        {
            return new RecruitListBO();
        }
        public override RecruitPlanBI CreateRecruitPlanBI()
        {
            return new RecruitPlanBO();
        }
        public override RecruitPlanDetailBI CreateRecruitPlanDetailBI()
        {
            return new RecruitPlanDetailBO();
        }
        public override RecruitAuditDetailBI CreateRecruitAuditDetailBI()
        {
            return new RecruitAuditDetailBO();
        }
        public override BankAccountBI CreateBankAccountBI()
        {
            return new BankAccountBO();
        }
        /// <summary>
        /// The interface spelled FlowlogBI is served by the class spelled FlowLogBO.
        /// </summary>
        public override FlowlogBI CreateFlowlogBI()
        {
            return new FlowLogBO();
        }
        public override PositionFactorRefBI CreatePositionFactorRefBI()
        {
            return new PositionFactorRefBO();
        }

        public override BaseSalaryFactorRefBI CreateBaseSalaryFactorRefBI()
        {
            return new BaseSalaryFactorRefBO();
        }

        public override FamilyMemberBI CreateFamilyMemberBI()
        {
            return new FamilyMemberBO();
        }

        public override ColumnDefinitionBI CreateColumnDefinitionBI()
        {
            return new ColumnDefinitionBO();
        }

        public override TrainingPlanBI CreateTrainingPlanBI()
        {
            return new TrainingPlanBO();
        }

        public override Trainingplan_employeeBI CreateTrainingplan_employeeBI()
        {
            return new Trainingplan_employeeBO();
        }

        public override DeptChangeBI CreateDeptChangeBI()
        {
            return new DeptChangeBO();
        }

        public override TransferDetailBI CreateTransferDetailBI()
        {
            return new TransferDetailBO();
        }

        public override WebsiteBI CreateWebsiteBI()
        {
            return new WebsiteBO();
        }

        public override ResumeDetailBI CreateResumeDetailBI()
        {
            return new ResumeDetailBO();
        }

        public override ResBI CreateResBI()
        {
            return new ResBO();
        }

        /// <summary>
        /// Returns the object with TableName already set to t_employeetable1, so every caller of
        /// this method works against that one table unless it reassigns TableName.
        /// </summary>
        public override EmployeeCustomTableBI CreateEmployeeCustomTableBI()
        {
            EmployeeCustomTableBI eemptableBO = new EmployeeCustomTableBO();
            eemptableBO.TableName = "t_employeetable1";
            return eemptableBO;
        }

        //通用自定义附加表 公共类

        public override CustomTableBI CreateCustomTableBI()
        {
            // Same pattern as CreateEmployeeCustomTableBI: a new CustomTableBO whose TableName is
            // preset to t_custometable1, spelled as it stands.
            CustomTableBI cttableBO = new CustomTableBO();
            cttableBO.TableName = "t_custometable1";
            return cttableBO;
        }

        public override ParttimejobBI CreateParttimejobBI()
        {
            return new ParttimejobBO();
        }

        public override Position_salesmanBI CreatePosition_salesmanBI()
        {
            return new Position_salesmanBO();
        }


        public override RuleDocumentBI CreateRuleDocumentBI()
        {
            return new RuleDocumentBO();
        }


        public override WaterelecfeesBI CreateWaterelecfeesBI()
        {            
            return new WaterelecfeesBO();
        }
    }
}
