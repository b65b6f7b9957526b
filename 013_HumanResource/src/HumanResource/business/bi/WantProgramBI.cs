using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// WantProgram 业务处理逻辑接口
	/// </summary>
	public interface WantProgramBI : DefaultWantProgramBI
	{
		DataView GetWantprogramDataView(string strWhere);

		/// <summary>
		/// the for Quick Query
		/// </summary>
		/// <param name="txtstring"></param>
		/// <returns></returns>
		string GetQueryKeyString(string txtstring);
	}
}
