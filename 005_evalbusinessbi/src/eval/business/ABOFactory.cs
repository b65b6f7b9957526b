/*
 * Declares an abstract factory whose subclasses each supply business-logic objects for the entity
 * kinds, plus one static access point. Callers read BOFactory and call a Get method on it. The
 * first read with nothing assigned creates a DBBOFactory and keeps it, and assigning the property
 * replaces the instance every later read returns.
 */
namespace eval.business {
    using eval.business.bi;

    public abstract class ABOFactory {
        /// <summary>
        /// Shared instance behind BOFactory. It stays null until the getter first runs or the
        /// setter assigns it.
        /// </summary>
        private static ABOFactory bofactory;

        protected ABOFactory() {
        }

        public abstract EvaluationaccountBI GetEvaluationaccountBI();
        public abstract Evaluationaccount_deptBI GetEvaluationaccount_dept();
        public abstract DepartmentBI GetDepartmentBI();
        public abstract RecordpropertyBI GetRecordpropertyBI();
        public abstract IndicatorBI GetIndicatorBI();
        public abstract PropertygroupBI GetPropertygroupBI();
        public abstract IndicatorpropertyBI GetIndicatorpropertyBI();
        public abstract DefaultvalueBI GetDefaultvalueBI();
        public abstract LevelgroupBI GetLevelgroupBI();
        public abstract EvaluationBI GetEvaluationBI();
        public abstract EvaluationrecordBI GetEvaluationrecordBI();
        public abstract LeveldetailBI GetLeveldetailBI();
        public abstract EvaluationobjectBI GetEvaluationobjectBI();
        public abstract IndicatordetailBI GetIndicatordetailBI();
        public abstract RecordpropertyvalueBI GetRecordpropertyvalueBI();
        public abstract IndicatorpropertyvalueBI GetIndicatorpropertyvalueBI();
        public abstract EvaluationdetailvalueBI GetEvaluationdetailvalueBI();
        public abstract EvaluationrelationBI GetEvaluationrelationBI();
        public abstract EmployeeBI GetEmployeeBI();

        public static ABOFactory BOFactory
        {
            get
            {
                // Only when nothing has been assigned does the getter build the default, so an
                // instance set earlier is kept.
                if (bofactory == null)
                {
                    bofactory = new DBBOFactory();
                }
                return bofactory;
            }
            set
            {
                // Assigning null makes the next read create a new DBBOFactory.
                bofactory = value;
            }
        }
    }
}
