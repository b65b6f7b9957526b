/*
 * Concrete resume-detail object that takes all t_resumedetail behaviour from DefaultResumeDetailBO
 * and also implements ResumeDetailBI.
 */
using humanresource;
using rennenex.business;
using rennenex.business.common;
using humanresource.business.bi;
using rennenex.db;

namespace humanresource.business.bo
{
	/// <summary>
	/// ResumeDetailBO 简历内容 
	/// </summary>
	public class ResumeDetailBO : DefaultResumeDetailBO, ResumeDetailBI
	{
		public ResumeDetailBO()
		{
		}		
	}
}
