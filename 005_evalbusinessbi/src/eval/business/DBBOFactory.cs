/*
 * Supplies the database-backed implementation of each business interface in the evaluation module:
 * every Get method overrides its ABOFactory counterpart and constructs the matching BO class. A
 * new object is built on each call and nothing is cached, so two calls never share property
 * values, ids or event subscriptions, and callers can take a fresh object for each query.
 */
namespace eval.business
{
	using eval.business.bi;
	using eval.business.bo;

	/// <summary>
	/// 以数据库实现的业务对象工厂
	/// </summary>
	public class DBBOFactory : ABOFactory
	{
		public override EvaluationaccountBI GetEvaluationaccountBI()
		{
			return new EvaluationaccountBO();
		}

		public override Evaluationaccount_deptBI GetEvaluationaccount_dept()
		{
			return new Evaluationaccount_deptBO();
		}

		public override DepartmentBI GetDepartmentBI()
		{
			return new DepartmentBO();
		}

		public override RecordpropertyBI GetRecordpropertyBI()
		{
			return new RecordpropertyBO();
		}

		public override IndicatorBI GetIndicatorBI()
		{
			return new IndicatorBO();
		}

		public override PropertygroupBI GetPropertygroupBI()
		{
			return new PropertygroupBO();
		}

		public override IndicatorpropertyBI GetIndicatorpropertyBI()
		{
			return new IndicatorpropertyBO();
		}

		/// <summary>
		/// Callers hold the result as DefaultvalueBI, so only members declared on that interface
		/// are reachable without a cast.
		/// </summary>
		public override DefaultvalueBI GetDefaultvalueBI()
		{
			return new DefaultvalueBO();
		}

		public override LevelgroupBI GetLevelgroupBI()
		{
			return new LevelgroupBO();
		}

		public override EvaluationBI GetEvaluationBI()
		{
			return new EvaluationBO();
		}

		public override EvaluationrecordBI GetEvaluationrecordBI()
		{
			return new EvaluationrecordBO();
		}

		public override LeveldetailBI GetLeveldetailBI()
		{
			return new LeveldetailBO();
		}

		public override EvaluationobjectBI GetEvaluationobjectBI()
		{
			return new EvaluationobjectBO();
		}

		public override IndicatordetailBI GetIndicatordetailBI()
		{
			return new IndicatordetailBO();
		}

		public override RecordpropertyvalueBI GetRecordpropertyvalueBI()
		{
			return new RecordpropertyvalueBO();
		}

		public override IndicatorpropertyvalueBI GetIndicatorpropertyvalueBI()
		{
			return new IndicatorpropertyvalueBO();
		}

		public override EvaluationdetailvalueBI GetEvaluationdetailvalueBI()
		{
			return new EvaluationdetailvalueBO();
		}

		public override EvaluationrelationBI GetEvaluationrelationBI()
		{
			return new EvaluationrelationBO();
		}

		public override EmployeeBI GetEmployeeBI()
		{
			return new EmployeeBO();
		}
	}
}
