using System.Data;
using System.Data.OleDb;

using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace rennenex.business.bi
{
	public interface VersionBI : DefaultVersionBI
	{ 
		/// <summary>
		/// 更具软件获取版本
		/// </summary>
		/// <param name="softid">软件</param>
		DataView QueryBySoftID(string softid); 
		/// <summary>
		/// 更具版本号，查询同版本中最大的小版本
		/// </summary>
		/// <param name="soft">软件标识</param>
		/// <param name="versionno">版本号GJS1.2</param>
		string GetMaxVersionNO(string soft,string versionno);
		/// <summary>
		/// 获取下一版本号
		/// </summary>
		string GetNewVersion(string soft,string versionno,string smallversion); 

	} 
		 
}
