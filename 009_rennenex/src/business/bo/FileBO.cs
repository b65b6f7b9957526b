/*
 * Keeps a file's bytes in the content column of its s_file row and moves them between disk and
 * database. UpdateFromFile reads a disk file into the row identified by FILEID. GetBinaryFile
 * reads those bytes back, OpenFileTo writes them to a chosen path, and OpenFile builds a temp path
 * from the record's names. Errors go to ProcessException and show up as false or null rather than
 * as exceptions.
 */
using System;
using System.Data;
using System.IO;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 文件：文件内容保存在数据库（s_file.content）中。
	/// </summary>
	public class FileBO : DefaultFileBO, FileBI
	{
		/// <summary>
		/// 把文件 strPath 的内容存入本记录（FILEID），文件名记入 PHYSICALNAME。
		/// </summary>
		public bool UpdateFromFile(string strPath)
		{
			bool bReturn = false;
			try
			{
				byte[] content = File.ReadAllBytes(strPath);
				PHYSICALNAME = Path.GetFileName(strPath);
				// The extension is stored without its dot: "report.pdf" gives "pdf", and a name
				// with no extension gives an empty string.
				FILETYPE = Path.GetExtension(strPath).TrimStart('.');
				CHANGEDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				// Only an UPDATE is issued, so the s_file row for FILEID must already exist. The
				// three fields above are already changed in memory even if this statement fails.
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_file SET content=@content,physicalname=@physicalname,filetype=@filetype,changedate=@changedate WHERE fileid=@fileid", new IDataParameter[]{CreateParameter("@content", content), CreateParameter("@physicalname", PHYSICALNAME), CreateParameter("@filetype", FILETYPE), CreateParameter("@changedate", CHANGEDATE), CreateParameter("@fileid", FILEID)});
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("保存文件内容失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 文件内容；没有内容时返回 null。
		/// </summary>
		public byte[] GetBinaryFile()
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT content FROM s_file WHERE fileid=@fileid", new IDataParameter[]{CreateParameter("@fileid", FILEID)});
				// A missing row and a NULL content column both end in null.
				if (rObj != null && rObj[0] != DBNull.Value)
				{
					return (byte[])rObj[0];
				}
			}
			catch (Exception ex)
			{
				ProcessException("读取文件内容失败", ex.Message);
			}
			return null;
		}

		/// <summary>
		/// 把文件内容写到临时目录，返回文件路径。
		/// </summary>
		public string OpenFile()
		{
			// Retrieve runs first so the name fields below hold the stored values.
			Retrieve();
			// The name is PHYSICALNAME if set, else FILENAME, else FILEID.
			string name = PHYSICALNAME != null && PHYSICALNAME.Length != 0 ? PHYSICALNAME : FILENAME;
			if (name == null || name.Length == 0)
			{
				name = FILEID;
			}
			// GetFileName drops any directory part of the stored name, so the file lands directly
			// in the temp directory and replaces a file of the same name there.
			return OpenFileTo(Path.Combine(Path.GetTempPath(), Path.GetFileName(name)));
		}

		/// <summary>
		/// 把文件内容写到 strPath，返回 strPath；没有内容时返回 null。
		/// </summary>
		public string OpenFileTo(string strPath)
		{
			byte[] content = GetBinaryFile();
			if (content == null)
			{
				return null;
			}
			try
			{
				string dir = Path.GetDirectoryName(Path.GetFullPath(strPath));
				// The target directory is created if missing, and WriteAllBytes overwrites an
				// existing file.
				Directory.CreateDirectory(dir);
				File.WriteAllBytes(strPath, content);
				return strPath;
			}
			catch (Exception ex)
			{
				ProcessException("写出文件失败", ex.Message);
			}
			return null;
		}
	}
}
