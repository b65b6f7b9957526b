/*
 * Implements ABOFactory by handing out database-backed business objects. Each Get method
 * constructs and returns a new BO, typed as its matching interface from salary.business.bi or, for
 * the last two, as humanresource.business.bi.CustomerColumnBI. Nothing is cached, so two calls to
 * the same getter yield distinct objects whose property values are independent. Callers that go
 * only through the interfaces can be given a different ABOFactory subclass without change.
 */
namespace salary.business
{
	using salary.business.bi;
	using salary.business.bo;

	/// <summary>
	/// 以数据库实现的业务对象工厂
	/// </summary>
	public class DBBOFactory : ABOFactory
	{
		/// <summary>
		/// A fresh AccountBO is created per call; a value set on one, such as ACCOUNTID, is not
		/// visible through an AccountBI obtained from a later call.
		/// </summary>
		public override salary.business.bi.AccountBI GetAccountBI()
		{
			return new AccountBO();
		}

		public override salary.business.bi.SalaryItemBI GetSalaryItemBI()
		{
			return new SalaryItemBO();
		}

		/// <summary>
		/// EmployeeAccountBO must supply the batch set, cancel and replace operations declared on
		/// EmployeeAccountBI.
		/// </summary>
		public override salary.business.bi.EmployeeAccountBI GetEmployeeAccountBI()
		{
			return new EmployeeAccountBO();
		}

		public override salary.business.bi.PiecepayCardBI GetPiecepayCardBI()
		{
			return new PiecepayCardBO();
		}

		public override salary.business.bi.PiecepayDetailBI GetPiecepayDetailBI()
		{
			return new PiecepayDetailBO();
		}

		public override salary.business.bi.ProductProcedureBI GetProductProcedureBI()
		{
			return new ProductProcedureBO();
		}

		public override salary.business.bi.AdjustPriceBI GetAdjustPriceBI()
		{
			return new AdjustPriceBO();
		}

		/// <summary>
		/// SalaryBO is returned as SalaryBI, whose GetAllSalary and UpdateAllSalary work on
		/// DataViews; a new instance is made each time.
		/// </summary>
		public override salary.business.bi.SalaryBI GetSalaryBI()
		{
			return new SalaryBO();
		}

		public override salary.business.bi.PEItemBI GetPEItemBI()
		{
			return new PEItemBO();
		}

		public override salary.business.bi.PERuleBI GetPERuleBI()
		{
			return new PERuleBO();
		}

		/// <summary>
		/// A single PERule_PEItemBO serves rule copying, per-rule item lists and item assignment
		/// through one interface.
		/// </summary>
		public override salary.business.bi.PERule_PEItemBI GetPERule_PEItemBI()
		{
			return new PERule_PEItemBO();
		}

		public override salary.business.bi.PERule_EmployeeBI GetPERule_EmployeeBI()
		{
			return new PERule_EmployeeBO();
		}

		public override salary.business.bi.PerformanceBI GetPerformanceBI()
		{
			return new PerformanceBO();
		}

		public override salary.business.bi.PESubItemBI GetPESubItemBI()
		{
			return new PESubItemBO();
		}

		public override salary.business.bi.PELevelBI GetPELevelBI()
		{
			return new PELevelBO();
		}

		public override salary.business.bi.PerformanceDetailBI GetPerformanceDetailBI()
		{
			return new PerformanceDetailBO();
		}

		public override salary.business.bi.Role_peitemBI GetRole_peitemBI()
		{
			return new Role_peitemBO();
		}

		public override salary.business.bi.ItemFormatBI GetItemFormatBI()
		{
			return new ItemFormatBO();
		}

		public override salary.business.bi.AttendanceItemBI GetAttendanceItemBI()
		{
			return new AttendanceItemBO();
		}

		public override salary.business.bi.AttendanceBI GetAttendanceBI()
		{
			return new AttendanceBO();
		}

		public override salary.business.bi.FunctionBI GetFunctionBI()
		{
			return new FunctionBO();
		}

		public override salary.business.bi.PayedItemFormatBI GetPayedItemFormatBI()
		{
			return new PayedItemFormatBO();
		}

		/// <summary>
		/// The getter is spelled GetAccount_DeptBI while its return type is Account_deptBI, and
		/// callers must use the getter's exact spelling because C# names are case-sensitive.
		/// </summary>
		public override salary.business.bi.Account_deptBI GetAccount_DeptBI()
		{
			return new Account_deptBO();
		}

		/// <summary>
		/// As a TempSalaryBI, TempSalaryBO must implement all sixty COL properties inherited from
		/// DefaultTempSalaryBI.
		/// </summary>
		public override salary.business.bi.TempSalaryBI GetTempSalaryBI()
		{
			return new TempSalaryBO();
		}

		public override salary.business.bi.ERCompanyBI GetERCompanyBI()
		{
			return new ERCompanyBO();
		}

		public override salary.business.bi.AttDataBI GetAttDataBI()
		{
			return new AttDataBO();
		}

		public override salary.business.bi.AttColumnBI GetAttColumnBI()
		{
			return new AttColumnBO();
		}

		public override salary.business.bi.InsuranceBI GetInsuranceBI()
		{
			return new InsuranceBO();
		}

		public override salary.business.bi.InsuranceEffectBI GetInsuranceEffectBI()
		{
			return new InsuranceEffectBO();
		}

		public override salary.business.bi.InsuranceRegisterBI GetInsuranceRegisterBI()
		{
			return new InsuranceRegisterBO();
		}

		public override salary.business.bi.EvaluationBI GetEvaluationBI()
		{
			return new EvaluationBO();
		}

		public override salary.business.bi.EvaluationItemBI GetEvaluationItemBI()
		{
			return new EvaluationItemBO();
		}

		public override salary.business.bi.EvaluationAccountBI GetEvaluationAccountBI()
		{
			return new EvaluationAccountBO();
		}

		public override salary.business.bi.EvaluationDetailBI GetEvaluationDetailBI()
		{
			return new EvaluationDetailBO();
		}

		/// <summary>
		/// Both customer-column getters share the return type CustomerColumnBI, so the choice of
		/// getter, not the type, decides whether an InsuranceCustomerColumnBO or an
		/// InsuranceEffectCustomerColumnBO comes back.
		/// </summary>
		public override humanresource.business.bi.CustomerColumnBI GetInsuranceCustomerColumnBI()
		{
			return new InsuranceCustomerColumnBO();
		}

		public override humanresource.business.bi.CustomerColumnBI GetInsuranceEffectCustomerColumnBI()
		{
			return new InsuranceEffectCustomerColumnBO();
		}
	}
}
