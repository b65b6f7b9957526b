using rennenex.business;
using rennenex.db;

namespace humanresource.business.bo
{
	/// <summary>
	/// 网址数据库对象*
	/// </summary>
	public class WebsiteBO : DefaultWebsiteBO, humanresource.business.bi.WebsiteBI
	{

		/// <summary>
		/// 网址数据库对象*
		/// </summary>
		public WebsiteBO()
		{
		}
	}	
}
