/*
 * Declares an abstract factory whose members each return one business-object type for the salary
 * module, together with a shared default instance. Callers read BOFactory. On a read while nothing
 * is stored, the getter builds a DBBOFactory, and later reads return that same object until the
 * setter replaces it.
 */
namespace salary.business
{
	public abstract class ABOFactory: humanresource.business.DBBusinessFactory 
	{
		abstract public salary.business.bi.AccountBI GetAccountBI();
		abstract public salary.business.bi.SalaryItemBI GetSalaryItemBI();
		abstract public salary.business.bi.EmployeeAccountBI GetEmployeeAccountBI();
		abstract public salary.business.bi.PiecepayCardBI GetPiecepayCardBI();
		abstract public salary.business.bi.PiecepayDetailBI GetPiecepayDetailBI();
		abstract public salary.business.bi.ProductProcedureBI GetProductProcedureBI();
		abstract public salary.business.bi.AdjustPriceBI GetAdjustPriceBI();
		abstract public salary.business.bi.SalaryBI GetSalaryBI();
		abstract public salary.business.bi.PEItemBI GetPEItemBI();
		abstract public salary.business.bi.PERuleBI GetPERuleBI();
		abstract public salary.business.bi.PERule_PEItemBI GetPERule_PEItemBI();
		abstract public salary.business.bi.PERule_EmployeeBI GetPERule_EmployeeBI();
		abstract public salary.business.bi.PerformanceBI GetPerformanceBI();
		abstract public salary.business.bi.PESubItemBI GetPESubItemBI();
		abstract public salary.business.bi.PELevelBI GetPELevelBI();
		abstract public salary.business.bi.PerformanceDetailBI GetPerformanceDetailBI();
		abstract public salary.business.bi.Role_peitemBI GetRole_peitemBI();
		abstract public salary.business.bi.ItemFormatBI GetItemFormatBI();
		abstract public salary.business.bi.AttendanceItemBI GetAttendanceItemBI();
		abstract public salary.business.bi.AttendanceBI GetAttendanceBI();
		abstract public salary.business.bi.FunctionBI GetFunctionBI();
		abstract public salary.business.bi.PayedItemFormatBI GetPayedItemFormatBI();
		abstract public salary.business.bi.Account_deptBI GetAccount_DeptBI();
		abstract public salary.business.bi.TempSalaryBI GetTempSalaryBI();
		abstract public salary.business.bi.ERCompanyBI GetERCompanyBI();
		abstract public salary.business.bi.AttDataBI GetAttDataBI();
		abstract public salary.business.bi.AttColumnBI GetAttColumnBI();
		abstract public salary.business.bi.InsuranceBI GetInsuranceBI();
		abstract public salary.business.bi.InsuranceEffectBI GetInsuranceEffectBI();
		abstract public salary.business.bi.InsuranceRegisterBI GetInsuranceRegisterBI();
		abstract public salary.business.bi.EvaluationBI GetEvaluationBI();
		abstract public salary.business.bi.EvaluationItemBI GetEvaluationItemBI();
		abstract public salary.business.bi.EvaluationAccountBI GetEvaluationAccountBI();
		abstract public salary.business.bi.EvaluationDetailBI GetEvaluationDetailBI();
		/// <summary>
		/// These two members share a return type from the humanresource module but are separate.
		/// One serves insurance custom columns and the other insurance-effect custom columns.
		/// </summary>
		abstract public humanresource.business.bi.CustomerColumnBI GetInsuranceCustomerColumnBI();
		abstract public humanresource.business.bi.CustomerColumnBI GetInsuranceEffectCustomerColumnBI();

		/// <summary>
		/// The field is static, so one instance is shared by every caller. It stays null until the
		/// getter or the setter first assigns it.
		/// </summary>
		static ABOFactory bofactory;
		public static ABOFactory BOFactory
		{
			get
			{
				if(bofactory == null)
				{
					// This assignment compiles only because DBBOFactory derives from ABOFactory.
					// The default is never built if the setter has already stored a non-null
					// factory.
					bofactory = new DBBOFactory();
				}
				return bofactory;
			}
			set
			{
				// Storing null makes the next read build a fresh DBBOFactory, so the getter still
				// returns a non-null instance.
				bofactory = value;
			}
		}
	}
}
