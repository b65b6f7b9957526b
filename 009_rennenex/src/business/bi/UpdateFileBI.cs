/*
 * Declares the business interface for update files: querying them by version number, updating from
 * a file, and downloading one version's files into a folder.
 */
using System.Data;
using System.Data.OleDb;

using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace rennenex.business.bi
{
	public interface UpdateFileBI : DefaultUpdateFileBI
	{
		DataView QueryByVersionNo(string versionno);
		bool UpdateFromFile(string filename);
		bool DownloadFilesByVersionNo(string versionno,string strFolder);
	}
}
