/*
 * Named string constants for leave types, education degrees and the tables that hold extra
 * columns, each class with a Types array listing its values. DegreeNames.Compare ranks two degree
 * names by their position in DegreeNames.Types.
 */
namespace HumanResource.Util{
	/// <summary>
	/// 离职类型的内容分配  离职（辞职)，离职（辞退），离职（资遣），离职（解雇），离职（合同到期不续签）   
	/// </summary>
	public class LeaveType
	{
		public LeaveType(){}

		public const string SELFLEAVE="辞职";
		public const string RETIRE="辞退";
		public const string TRANSFER="资遣";
		public const string DISMISS="解雇";
		public const string CONTRACTSTOP="合同到期不续签";
		
		/// <summary>
		/// Order is the order of the constants above.
		/// </summary>
		public static readonly string[] Types=new string[]{SELFLEAVE,RETIRE,TRANSFER,DISMISS,CONTRACTSTOP};
	}
	
	/// <summary>
	/// 学历等级命名
	/// </summary>
	public class DegreeNames
	{
		public DegreeNames(){}
		public const string LITTLESCHOOL="小学";
		public const string MIDDLESCHOOL="中学";
		public const string SENIORSHCOOL="高中";
		public const string GRADUATE="大专"; 
		public const string SCHOLAR="学士";
		public const string POSTGRADUATE="硕士";
		public const string DOCTOR="博士";
		public const string POSTDOCTOR="博士后";
		public const string OTHERS="其它";
		
		
		/// <summary>
		/// The order runs from lowest to highest degree, and Compare depends on it.
		/// </summary>
		public static readonly string[] Types=new string[]{LITTLESCHOOL,MIDDLESCHOOL,SENIORSHCOOL,GRADUATE,SCHOLAR,POSTGRADUATE,DOCTOR,POSTDOCTOR,OTHERS};
    
        /// <summary>
        /// Scans Types from lowest upward and returns 1 when degree2 is met first, -1 when degree1
        /// is met first, and 0 for equal names. For example, degree1 "博士" and degree2 "学士" meet
        /// "学士" at index 4 first, so the result is 1. The loop stops before the last entry
        /// (OTHERS), so any name not matched before then ranks above every listed name, and two
        /// such names compare as 0.
        /// </summary>
        public static int Compare(string degree1,string degree2)
        {
            if (degree1==degree2)
                return 0;
            else
            {
                for (int i=0;i< Types.Length-1;i++)
                {
                    if (degree2 == Types[i])
                        return 1;
                    else if (degree1 == Types[i])
                        return -1;
                }
                return 0;
            }
        }
	}

	/// <summary>
	/// 扩充字段的应用范围
	/// </summary>
	public class CustomerColumnType
	{
		public CustomerColumnType(){}
		public const string EMPLOYEE="t_customercolumn";			//用于员工数据
		public const string TRAINING="t_customercolumn_training";	//用于培训数据
		public const string INSURANCEREGISTER="t_customercolumn_insurance";	//用于社保登记

		public static readonly string[] Types=new string[]{EMPLOYEE,TRAINING};
	}
}
