/*
 * Describes one recruitment-website adapter on top of BaseBI. It builds site URLs from account
 * credentials, checks registration, registers and logs in a company, and reports status and
 * new-resume counts. It also turns a résumé page's HTML into an EmprecruitBI record. GetStatus
 * returns its status text through the ref parameter alongside the bool result.
 */
using System.Data;
using humanresource.business.bi;
using rennenex.business.common;

namespace renrelio.business.bi
{
	/// <summary>
	/// 招聘网站接口
	/// </summary>
	public interface IJobWebsite : BaseBI
	{
		string ProxyName {get; set;}
		string[] GetResumeURLs();
		string GetMainURL(string username,string password);
		EmprecruitBI ParseResumeFromText(string htmlText);
		void SetCompanyName(string companyname,string proxyname,string username,string phone);
		void Login(string companyname,string proxyname);
		bool CanRegistered(string companyname,string username);
		string Register(string companyname,string username,string password);
		bool GetStatus(string username,string password,ref string status);
		int GetNewResumeCount(string username,string password);
		string GetNewResumeURL(string username,string password);
		string GetResumeListURL(string username,string password);
		string GetOnlineHelpURL(string username,string password);
		string GetJobPublishURL(string username,string password,DataView dvResume);
		string GetJobPublishSuccessURL();
		string GetAdvanceFunctionURL(string username,string password);
		string GetWelcomeForm(string username,string password);
		int GetIntervalSecond();
	}
}
