/*
 * Builds the database-backed business objects behind ABusinessFactory. Each Create method returns
 * its interface type backed by the matching BO class. The login object is the one exception: it is
 * cached in AppGlobalParams.loginBI, so callers share one instance. Every other method returns a
 * fresh object, so fields such as IDs or a pending NewID are never shared between callers.
 */
using rennenex.business.bi;
using rennenex.business.bo;
using rennenex.util.system;

namespace rennenex.business
{
	/// <summary>
	/// 数据库实现的业务对象工厂。
	/// </summary>
	public class DBBusinessFactory : ABusinessFactory
	{
		public override LoginBI CreateAppLoginBI()
		{
			// The first call creates the LoginBO. Later calls hand back that same object, so login
			// state set through it is seen by every caller.
			if (AppGlobalParams.loginBI == null)
			{
				AppGlobalParams.loginBI = new LoginBO();
			}
			return AppGlobalParams.loginBI;
		}

		public override DepartmentBI CreateDepartmentBI()
		{
			return new DepartmentBO();
		}

		public override OrgLevelBI CreateOrgLevelBI()
		{
			return new OrgLevelBO();
		}

		public override SystemParamBI CreateSystemParamBI()
		{
			return new SystemParamBO();
		}

		public override UserBI CreateUserBI()
		{
			return new UserBO();
		}

		public override UserParamBI CreateUserParamBI()
		{
			return new UserParamBO();
		}

		public override ParentDeptsBI CreateParentDeptsBI()
		{
			return new ParentDeptsBO();
		}

		public override TypeBI CreateTypeBI()
		{
			return new TypeBO();
		}

		public override KindBI CreateKindBI()
		{
			return new KindBO();
		}

		public override FileBI CreateFileBI()
		{
			return new FileBO();
		}

		public override ActivityBI CreateActivityBI()
		{
			return new ActivityBO();
		}

		public override StatusBI CreateStatusBI()
		{
			return new StatusBO();
		}

		public override FlowBI CreateFlowBI()
		{
			return new FlowBO();
		}

		public override FlowlogBI CreateFlowlogBI()
		{
			return new FlowlogBO();
		}

		public override QueryNodeBI CreateQueryNodeBI()
		{
			return new QueryNodeBO();
		}

		public override RoleBI CreateRoleBI()
		{
			return new RoleBO();
		}

		public override RoleModuleBI CreateRoleModuleBI()
		{
			return new RoleModuleBO();
		}

		public override RoleProcessBI CreateRoleProcessBI()
		{
			return new RoleProcessBO();
		}

		public override ReportModuleBI CreateReportModuleBI()
		{
			return new ReportModuleBO();
		}

		public override ReportTemplateBI CreateReportTemplateBI()
		{
			return new ReportTemplateBO();
		}

		public override RModuleParamsBI CreateRModuleParamsBI()
		{
			return new RModuleParamsBO();
		}

		public override RTempParamsBI CreateRTempParamsBI()
		{
			return new RTempParamsBO();
		}
	}
}
