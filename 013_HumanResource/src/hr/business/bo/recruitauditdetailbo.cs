/*
 * Recruit audit detail object adding only an empty constructor to DefaultRecruitAuditDetailBO.
 */
using rennenex.db;
using rennenex.util;

using hr.business.bi;

namespace hr.business.bo
{
	public class RecruitAuditDetailBO : DefaultRecruitAuditDetailBO, RecruitAuditDetailBI
	{
		public RecruitAuditDetailBO()
		{
		}
	}
}
