/*
 * Gives the program one shared factory that creates the framework's business interfaces. It
 * defaults to DBBusinessFactory until another subclass is assigned.
 */
using rennenex.business.bi;

namespace rennenex.business
{
	/// <summary>
	/// 业务对象工厂：程序通过 ABusinessFactory.BusinessFactory 创建框架的业务对象。
	/// </summary>
	public abstract class ABusinessFactory
	{
		/// <summary>
		/// Stays null until the first read or the first assignment.
		/// </summary>
		private static ABusinessFactory businessfactory = null;

		public static ABusinessFactory BusinessFactory
		{
			get
			{
				// A first read creates a DBBusinessFactory, and assigning null makes the next read
				// create a fresh one.
				if (businessfactory == null)
				{
					businessfactory = new DBBusinessFactory();
				}
				return businessfactory;
			}
			set
			{
				// Setting a different subclass replaces the factory for every later caller of
				// BusinessFactory.
				businessfactory = value;
			}
		}

		/// <summary>
		/// 当前登录用户（AppGlobalParams.loginBI）。
		/// </summary>
		public abstract LoginBI CreateAppLoginBI();
		/// <summary>
		/// Each remaining Create method is abstract, so a subclass decides which concrete object
		/// stands behind every returned interface.
		/// </summary>
		public abstract DepartmentBI CreateDepartmentBI();
		public abstract OrgLevelBI CreateOrgLevelBI();
		public abstract SystemParamBI CreateSystemParamBI();
		public abstract UserBI CreateUserBI();
		public abstract UserParamBI CreateUserParamBI();
		public abstract ParentDeptsBI CreateParentDeptsBI();
		public abstract TypeBI CreateTypeBI();
		public abstract KindBI CreateKindBI();
		public abstract FileBI CreateFileBI();
		public abstract ActivityBI CreateActivityBI();
		public abstract StatusBI CreateStatusBI();
		public abstract FlowBI CreateFlowBI();
		public abstract FlowlogBI CreateFlowlogBI();
		public abstract QueryNodeBI CreateQueryNodeBI();
		public abstract RoleBI CreateRoleBI();
		public abstract RoleModuleBI CreateRoleModuleBI();
		public abstract RoleProcessBI CreateRoleProcessBI();
		public abstract ReportModuleBI CreateReportModuleBI();
		public abstract ReportTemplateBI CreateReportTemplateBI();
		public abstract RModuleParamsBI CreateRModuleParamsBI();
		public abstract RTempParamsBI CreateRTempParamsBI();
	}
}
