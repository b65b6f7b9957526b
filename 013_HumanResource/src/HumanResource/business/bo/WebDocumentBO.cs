/*
 * Adds file transfer to DocumentBO by keeping each document's file on a web server, addressed by
 * the document id. UpdateFromFile confirms the record exists, uploads the local file, then stores
 * its path in FILENAME and saves the record. OpenAssociatedFile retrieves the record and downloads
 * to FILENAME only when that path does not exist locally. Both point the shared WebFileOperate at
 * the per-document address before transferring.
 */
using System.IO;

using rennenex.db;
using rennenex.util;
using rennenex.business;
using rennenex.business.util;
using humanresource.business;
using humanresource.business.bi;
using humanresource.business.bo;
using hr.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// 当员工信息保存于WEB文件服务器时，用于文档管理的自定义BO类
	/// </summary>
	public class WebDocumentBO:DocumentBO,DocumentBI
	{
		/// <summary>
		/// This is a single instance per BO, and its UrlString is overwritten with the document's
		/// address before each transfer.
		/// </summary>
		private WebFileOperate webfileoper=new WebFileOperate("Http://docserver.example/hrserver");
		public WebDocumentBO()
		{
			// The handler is empty, so action messages from transfers are ignored.
			webfileoper.FireActionMessage+=new ActionEventHandler(webfileoper_FireActionMessage);
		}

		/// <summary>
		/// 当文档与文件关联后,从本地更新关联文件,使文件服务器上的关联文件内容改变
		/// </summary>
		/// <param name="strPath">所选取的本地文件路径名如c:\dada.xls</param>
		/// <returns>如果真,操作成功.否则,操作失败</returns>
		public bool UpdateFromFile(string strPath)
		{
			bool	bRet=false;
			if(DOCUMENTID==null||DOCUMENTID.Length==0)
			{
				ProcessException("上传关联文件失败","文档编号不能为空！");
				return false;
			}
			if(Retrieve())
			{
				// An empty base address makes this return false without raising a business error.
				if(webfileoper.UrlString==null||webfileoper.UrlString.Length<=0)
				{
					return false;
				}
				else
				{
					webfileoper.UrlString="Http://docserver.example/hrserver/"+DOCUMENTID;
					// A failed upload returns before FILENAME or the record is changed.
					if(webfileoper.UploadFile(strPath)==false)
						return false;
					FILENAME=strPath;
					bRet=Update();
				}
			}	
			else
			{
				ProcessException("更新关联文件失败","此文档编号不存在，请确认！");
				bRet=false;
			}
			return bRet;
		}
		
		/// <summary>
		/// 当文档已与文件关联后,打开关联文档文件,如果本地已经有此文件,
		/// 直接打开,否则,从文件服务器下载后,再打开.
		/// </summary>
		/// <returns></returns>
		public string OpenAssociatedFile()
		{
			if(DOCUMENTID==null||DOCUMENTID.Length==0)
			{
				ProcessException("打开关联文件失败","没有设定文档编号！");
				return null;
			}
			// FILENAME is read afterwards whether or not the record was found.
			Retrieve();
			// An existing local file is returned without contacting the server.
			if(File.Exists(FILENAME)==false)
			{
				if(webfileoper.UrlString==null||webfileoper.UrlString.Length<=0)
				{
					return null;
				}
				webfileoper.UrlString="Http://docserver.example/hrserver/"+DOCUMENTID;
				if(webfileoper.DownloadFile(FILENAME)==false)
				{
					return null;
				}
			}
			return FILENAME;
		}

		private void webfileoper_FireActionMessage(object sender, ActionEventArgs e)
		{
		}
	
	}
}
