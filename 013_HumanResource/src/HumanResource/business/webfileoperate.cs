/*
 * Moves one file between local disk and an HTTP URL with WebClient, reporting results through the
 * FireActionMessage event. Downloads run on a worker thread that the caller joins, so DownloadFile
 * blocks and returns whether the download succeeded. Uploads run on a thread that is not joined,
 * so UploadFile returns true once the thread starts and the real outcome arrives only through the
 * event, raised on the worker thread. The URL must be set through the constructor or UrlString
 * before either call.
 */
using System;
using System.Net;
using System.IO;
using System.Threading;

//帮助程序员模拟 Web用户请求外部程序进行上载

namespace humanresource.business
{
	/// <summary>
	///WebCtlClass 的摘要说明。
	///处理上载和下载
	/// </summary>
	public class WebFileOperate
	{
		//主要用于接收事件
		
		public event ActionEventHandler FireActionMessage;
	
		/// <summary>
		/// Raises the event only if someone subscribed; handlers run on whichever thread calls
		/// this.
		/// </summary>
		protected void OnActionMessage(bool issucceed,string strMsg)
		{
			if(FireActionMessage != null)
				FireActionMessage(this, new ActionEventArgs(issucceed,strMsg) );
		}

		//===============================================================================================
		
		public WebFileOperate()
		{
			
		}
		
		public WebFileOperate(string strurl)
		{
			urlstring=strurl;
		}

		//==============================================================================================
		private	string urlstring;
		private string upfilename;
		private	string downloadfilename;
		private	Thread uploadthread,downloadthread;
		//==============================================================================================
		public string UrlString
		{
			get {return urlstring;}
			set {urlstring=value;}
		}
		public string UpFileName
		{
			get {return upfilename;}
			set { upfilename=value;}
		}
		public string DownLoadFileName
		{
			get {return downloadfilename;}
			set { downloadfilename=value; }
		}
		//============================================================================================
		private bool IsValidUrl(string url)
		{		
			// Only checks that the lower-cased URL starts with "http", so http and https both
			// pass; a null URL throws and the callers' catch handles it.
			string strttmp=url.ToLower();
			if(!strttmp.StartsWith("http"))
				return false;
			return true;
		}
		private bool IsValidFile(string filename) 
		{
			if( !File.Exists(filename) )
			{
				return false;
			}
			else
			{
				// A valid path is also stored as the file UploadFilesThread reads.
				upfilename = filename;
				return true;
			}
		}

		/// <summary>
		/// DownloadFile resets this to true before each run and the worker sets it false on a
		/// WebException; it is read only after Join.
		/// </summary>
		private bool isDownload=true;	//==========2006.4.7 修补下载资源不存在时仍然进行操作的BUG

		public bool DownloadFile(string strpath)
		{
			try
			{
				if(IsValidUrl(urlstring)&& (strpath!=null && strpath.Trim().Length>0))
				{
					downloadfilename=strpath;
					isDownload=true;
					downloadthread=null;
					downloadthread = new Thread(new ThreadStart(DownloadFileThread));
					downloadthread.Start();
					// Join makes the call synchronous, so the worker's failure flag is settled
					// before it is returned.
					downloadthread.Join();
					return isDownload;
				}
				return false;
			}
			catch(Exception e)
			{
				string sss=e.Message;
				OnActionMessage(false,"请确认你的服务器路径和文件路径的正确性!");
				return false;
			}
			
		}

		
		private void DownloadFileThread()
		{
		
			try
			{
				//与DownloadFile单线程工作
				WebClient myWebClient = new WebClient();
				myWebClient.Headers.Add("Content-Tyep", "application/x-www-form-urlencoded");
				// Writes the response to downloadfilename, replacing any existing file.
				myWebClient.DownloadFile(urlstring,downloadfilename);
			}
			catch( WebException e)
			{
				isDownload=false;
				OnActionMessage(false,e.Message);
				if(downloadthread.IsAlive)
					downloadthread.Abort();
			}
	
		}	


		public bool UploadFile(string upfilepath)
		{	//单文件上载
			try
			{
				//文件名及路径合法
				if( IsValidUrl(urlstring) && IsValidFile(upfilepath))
				{	//开启线程上传
					uploadthread=null;
					uploadthread = new Thread(new ThreadStart(UploadFilesThread));
					uploadthread.Start();
					// Returns before the upload finishes; success or failure is reported only
					// through the event.
					return true;
				}
				OnActionMessage(false,"请确认你的服务器路径和文件路径的正确性!");
				return false;
			}
			catch(Exception e)
			{
				string sss=e.Message;
				return false;
			}
			
		}

		private void UploadFilesThread()
		{
			try
			{
				//只供uploadFile调用
				WebClient myWebClient = new WebClient();
				myWebClient.Headers.Add("Content-Tyep", "application/x-www-form-urlencoded");
				//读取本机文件
				FileStream fs = new FileStream(upfilename, FileMode.Open, FileAccess.Read);
				BinaryReader reader = new BinaryReader(fs);
				// The whole file is read into memory and sent in one request.
				byte[] photo = reader.ReadBytes((int)fs.Length);
				fs.Close();
				reader.Close();				
				//上载文件到服务器
				myWebClient.UploadData(urlstring,"PUT",photo);
				OnActionMessage(true,"上传成功!");
			}
			catch( WebException e)
			{
				OnActionMessage(false,e.Message);
				if(uploadthread.IsAlive)
					uploadthread.Abort();
			}
			catch( IOException e)
			{
				OnActionMessage(false,e.Message);
			}
			catch( UnauthorizedAccessException e)
			{
				OnActionMessage(false,e.Message);
			}
		}
	}
}
