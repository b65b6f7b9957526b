/*
 * Connects to a recruitment website using settings stored per proxy name. The constructor copies
 * one website row into the URL fields, then forwards errors from the two business objects to its
 * own FireBusinessError event, which ProcessException raises. Most methods either build a URL
 * carrying the username and Operate.Md5 of the password, or post form values through the shared
 * _postvars collection and read "flag" and "text" from the returned table. ParseResumeFromText
 * cuts field values out of a resume page using stored start and end markers and saves them as a
 * new recruit record. Company notices are posted on background threads.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Threading;

using rennenex.util.system;
using rennenex.business.common;
using rennenex.util;
using rennenex.business;

using static humanresource.business.ABusinessFactory;
using HumanResource.Util;
using humanresource.business.bi;
using humanresource.business;

using renrelio.business.function;

namespace renrelio.business.bo
{
	public class GeneralWebsite : renrelio.business.bi.IJobWebsite
	{
		/// <summary>
		/// Only the first matching row is used. With no match, every URL field keeps its default,
		/// and _resumeurls and _websitename stay null.
		/// </summary>
		public GeneralWebsite(string proxyname)
		{
			_proxyname=proxyname;
			// EscapeSql doubles quotes in the proxy name before it is placed inside the quoted
			// filter.
			DataView dv = _websitebi.QueryByCondition("proxyname='"+EscapeSql(proxyname)+"'");
			if(dv != null && dv.Count > 0)
			{
				LOGINMAINURL = dv[0]["loginpage"].ToString();
				GETUSERSTATUSURL = dv[0]["getuserstatuspage"].ToString();
				JOBPUBLISHURL = dv[0]["publishjobpage"].ToString();
				JOBPUBLISHSUCCESSURL = dv[0]["publishjobsuccesspage"].ToString();
				CHECKACCOUNTURL = dv[0]["checkregisterpage"].ToString();
				REGISTERURL = dv[0]["registerpage"].ToString();
				GETRESUMECOUNTURL = dv[0]["getnewresumecountpage"].ToString();
				GETNEWRESUMELIST = dv[0]["getnewresumelistpage"].ToString();
				GETRESUMELIST = dv[0]["getallresumelistpage"].ToString();
				INTERVALPAGE = dv[0]["intervalsecondpage"].ToString();
				PICTUREFOLDER = dv[0]["picturefolder"].ToString();
				// HELPPAGE and WELCOMEFORM are overwritten only by non-empty values, so an empty
				// column keeps the prior value.
				if(dv[0]["description"].ToString().Length > 0)
				{
					HELPPAGE = dv[0]["description"].ToString();
				}
				if(dv[0]["welcomeform"].ToString().Length > 0)
					WELCOMEFORM = dv[0]["welcomeform"].ToString();
				// resumepage holds a comma-separated list, so a value of "a,b" gives two URLs.
				_resumeurls = dv[0]["resumepage"].ToString().Split(new char[]{','}); 
                _websitename = dv[0]["websitename"].ToString();
			}
			
			// Attaches an empty handler so the event always has a subscriber when ProcessException
			// raises it.
			FireBusinessError += new BusinessErrorEventHandler(GeneralWebsite_FireBusinessError);

			// Errors raised by the website and resume-detail objects are re-raised through
			// ProcessException with their operate info and message.
			_websitebi.FireBusinessError += new BusinessErrorEventHandler(bi_FireBusinessError);
			_resumedetailbi.FireBusinessError += new BusinessErrorEventHandler(bi_FireBusinessError);
		}
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		#region 属性
		public string ProxyName
		{
			get
			{
				return _proxyname;
			}
			set
			{
				_proxyname=value;
			}
		}
		#endregion
		#region 方法
		public virtual string[] GetResumeURLs()
		{
			return _resumeurls;
		}
		public virtual string GetMainURL(string username,string password)
		{
			return LOGINMAINURL+"?username="+username+"&password="+Operate.Md5(password,16) ;
		}
		public virtual EmprecruitBI ParseResumeFromText(string htmlText)
		{
			try
			{
				// Each row for this website names a target field and the text markers that
				// surround its value in the page.
				DataView dvResumeDetail = _resumedetailbi.QueryByCondition("websitename='"+EscapeSql(_websitename)+"'");
				if(dvResumeDetail == null || dvResumeDetail.Count==0)
					return null;
				EmprecruitBI bi=BusinessFactory.CreateEmprecruitBI();
                CustomerColumnBI customercolumnbi = new humanresource.business.bo.EmprecruitCustomerColumnBO();
				bi.FireBusinessError += new BusinessErrorEventHandler(bi_FireBusinessError);
				// The condition 1=2 matches no rows. The result is an empty view with the recruit
				// table's columns, ready for one new row.
				DataView dv = bi.QueryByCondition("1=2");
				DataRowView drv=dv.AddNew();
				
				string photoconditions=null;
				for(int i=0;i<dvResumeDetail.Count;i++)
				{
					string startWord = dvResumeDetail[i]["startword"].ToString();
					// Rows without a start marker are skipped, and an empty end marker makes the
					// value run to the next line break.
					if(startWord.Length == 0)
						continue;
					string endWord = dvResumeDetail[i]["endword"].ToString();
					if(endWord.Length == 0)
					{
						endWord = Environment.NewLine;
					}
					string parsedValue = StringConvert.GetStringBetween(htmlText,startWord,endWord);
					// If the network resume number already exists locally, the error is reported
					// and bi is returned without inserting anything.
					if(dvResumeDetail[i]["fieldname"].ToString() == "netresumeno")
					{
						if(bi.RetrieveByNetNo(parsedValue))
						{
							this.ProcessException("下载简历失败","此简历已经在本地人才库存在！");
							return bi;
						}
					}
					
					// A parsed birthday is rewritten as year-month-day, so March 5, 1990 becomes
					// 1990-03-05. An unparseable value is reported and that field is skipped.
					if(dvResumeDetail[i]["fieldname"].ToString() == "birthday")
					{
						if(parsedValue != null && parsedValue.Length>0)
						{
							try
							{
								DateTime d = DateTime.Parse(parsedValue);
								parsedValue=d.ToString("yyyy-MM-dd");
							}
							catch(Exception ex)
							{
								this.ProcessException("生日错误",ex.Message);
								continue;
							}
						}
					}
					// The photo row is not stored as a field. Its own markers, joined by a
					// semicolon, are kept for after the insert.
					if(dvResumeDetail[i]["fieldname"].ToString() == "photo")
					{
						//此项为图象抓取设置
						photoconditions=dvResumeDetail[i]["startword"].ToString()+";"+dvResumeDetail[i]["endword"].ToString();
						continue;
					}
					// Field names that the recruit table lacks are ignored.
					if(dv.Table.Columns.IndexOf(dvResumeDetail[i]["fieldname"].ToString())<0)
						continue;
					drv[dvResumeDetail[i]["fieldname"].ToString()]=parsedValue;
				}
				drv["currentstate"]="闲置中";
				drv["sourcename"]="网络招聘";
				drv.EndEdit();
				// After insert, the new recruitid is used to reload the record. The view's id
				// column is then renamed so the same rows can be inserted again as custom-column
				// data.
				if(bi.InsertRows(dv))
				{
					bi.IDValue = drv["recruitid"].ToString();
					if(bi.Retrieve())
					{
						dv.Table.Columns["recruitid"].ColumnName="customercolumn_emprecruitid";
						
						customercolumnbi.InsertRows(dv);
                        if(photoconditions != null)
                        {
                            // EMPLOYEEID carries the photo markers and the picture folder joined
                            // by semicolons: start S, end E and folder F give "S;E;F".
                            bi.EMPLOYEEID = photoconditions + ";"+PICTUREFOLDER;
                        }
						return bi;
					}
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("解析失败",ex.Message);
			}
			// Null is returned when there are no parse rules, when insert or reload fails, or
			// after an exception.
			return null;
		}
		/// <summary>
		/// 传送申请使用CUTEHR软件的公司的相关信息
		/// </summary>
		private void SetCompanyNameProc()
		{
			// Runs on the thread started by SetCompanyName and reads the fields that method set
			// just before starting it.
			string url=CUTEHRNEWLOGINURL;
			// _postvars is one collection shared by every posting method, and each method clears
			// it before adding its own values.
			_postvars.Clear();
			_postvars.Add("companyname",_companyname);
			_postvars.Add("proxyname",_proxyname);
			_postvars.Add("versionname",GlobalParams.smallversion);
			_postvars.Add("username",_username);
			_postvars.Add("phone",_phone);
			Operate.WebPost(url,_postvars);
		}
		private void LoginProc()
		{
			string url=CUTEHRADDLOGINURL;
			_postvars.Clear();
			_postvars.Add("companyname",_companyname);
			_postvars.Add("proxyname",_proxyname);
			_postvars.Add("versionname",GlobalParams.smallversion);
			Operate.WebPost(url,_postvars);
		}
		public void SetCompanyName(string companyname,string proxyname,string username,string phone)
		{
			_companyname=companyname;
			_proxyname=proxyname;
			_username=username;
			_phone=phone;

			// As a background thread, it does not keep the process alive, and the caller returns
			// before the post finishes.
			Thread thd=new Thread(new ThreadStart(this.SetCompanyNameProc));
			thd.IsBackground=true;
			thd.Start();
		}
		public void Login(string companyname,string proxyname)
		{
			_companyname=companyname;
			_proxyname=proxyname;

			Thread thd=new Thread(new ThreadStart(this.LoginProc));
			thd.IsBackground=true;
			thd.Start();
		}
		public bool CanRegistered(string companyname,string username)
		{
			string url=CHECKACCOUNTURL;
			_postvars.Clear();
			_postvars.Add("companyname",companyname);
			_postvars.Add("username",username);
			Hashtable ht=Operate.WebPost(url,_postvars);
			// The flag alone decides the result. When it is false, a non-empty text is reported as
			// the registration error.
			bool bFlag = (bool)ht["flag"];
			if(!bFlag)
			{
				if(ht["text"]!= null && ht["text"].ToString().Length > 0)
				{
					this.ProcessException("注册失败",ht["text"].ToString());
				}
			}
			return bFlag;
		}
		public string Register(string companyname,string username,string password)
		{
			// Only builds the URL, with nothing sent, and the password is inserted as given rather
			// than hashed.
			string ret = string.Format("{0}?companyname={1}&username={2}&password={3}",REGISTERURL,companyname,username,password);
			return ret;
		}
		public bool GetStatus(string username,string password,ref string status)
		{
			string url=GETUSERSTATUSURL;
			// With no status page configured, the check counts as passed and status is left
			// unchanged.
			if(url==null || url.Length==0)
				return true;
			_postvars.Clear();
			_postvars.Add("username",username);
			_postvars.Add("password",Operate.Md5(password,16));
			Hashtable ht=Operate.WebPost(url,_postvars);
			status=ht["text"].ToString();
			return (bool)ht["flag"];
		}
		public int GetNewResumeCount(string username,string password)
		{
			string url=GETRESUMECOUNTURL;
			if(url==null || url.Length==0)
				return 0;
			_postvars.Clear();
			_postvars.Add("username",username);
			_postvars.Add("password",Operate.Md5(password,16));
			Hashtable ht=Operate.WebPost(url,_postvars);
			// A true flag means text holds the count, so "3" gives 3. A false flag gives 0.
			if((bool)ht["flag"])
			{
				return int.Parse(ht["text"].ToString());
			}
			else
			{
				return 0;
			}
		}
		public string GetNewResumeURL(string username,string password)
		{
			string ret;
			// The separator depends on whether the base URL already has a query: "list.asp" gets
			// "?username=", while "list.asp?t=1" gets "&username=".
			if(GETNEWRESUMELIST.IndexOf('?')<0)
				ret=GETNEWRESUMELIST+"?username="+username+"&password="+Operate.Md5(password,16);
			else
				ret=GETNEWRESUMELIST+"&username="+username+"&password="+Operate.Md5(password,16);
			return ret;
		}
		public string GetResumeListURL(string username,string password)
		{
			string ret;
			if(GETRESUMELIST.IndexOf('?')<0)
				ret=GETRESUMELIST+"?username="+username+"&password="+Operate.Md5(password,16);
			else
				ret=GETRESUMELIST+"&username="+username+"&password="+Operate.Md5(password,16);
			return ret;
		}
		public string GetOnlineHelpURL(string username,string password)
		{
			string ret;
			if(HELPPAGE.IndexOf('?')<0)
				ret=HELPPAGE+"?username="+username+"&password="+Operate.Md5(password,16);
			else
				ret=HELPPAGE+"&username="+username+"&password="+Operate.Md5(password,16);
			return ret;
		}
		/// <summary>
		/// When the first row has a netjobno, only that number is passed. Otherwise every non-empty
		/// column of the first row is appended as a parameter. A null or empty view yields the bare
		/// page.
		/// </summary>
		public string GetJobPublishURL(string username,string password,DataView dvResume)
		{
			if(dvResume != null && dvResume.Count>0)
			{
				string ret;
				if(dvResume[0]["netjobno"].ToString().Length>0)
				{
					return JOBPUBLISHURL+"?username="+username+"&password="+
						Operate.Md5(password,16)+"&netjobno="+dvResume[0]["netjobno"];
				}
				else
				{
					ret=JOBPUBLISHURL+"?username="+username+"&password="+Operate.Md5(password,16);
					foreach(DataColumn dc in dvResume.Table.Columns)
					{
						if(dvResume[0][dc.ColumnName].ToString().Length>0)
							ret+="&"+dc.ColumnName+"="+dvResume[0][dc.ColumnName];
					}
					return ret;
				}
			}
			else
			{
				return JOBPUBLISHURL;
			}
		}
		public string GetJobPublishSuccessURL()
		{
			return JOBPUBLISHSUCCESSURL;
		}
		public string GetAdvanceFunctionURL(string username,string password)
		{
			// The result depends only on the global proxy name, and username and password are not
			// used.
			string ret="http://www.vendor.example/ehr/user/softreg.asp?T="+rennenex.util.system.GlobalParams.proxyname;
			return ret;
		}
		public string GetWelcomeForm(string username,string password)
		{
			return WELCOMEFORM+"?username="+username+"&password="+Operate.Md5(password,16) ;
		}
		/// <summary>
		/// Returns 0 when no interval page is set, the page's number on a true flag, and 15 when
		/// the flag is false.
		/// </summary>
		public int GetIntervalSecond()
		{
			string url=INTERVALPAGE;
			if(url==null || url.Length==0)
				return 0;
			_postvars.Clear();
			Hashtable ht=Operate.WebPost(url,_postvars);
			if((bool)ht["flag"])
			{
				return int.Parse(ht["text"].ToString());
			}
			else
			{
				return 15;
			}
		}
		#endregion
		#region 事件定义
		public event BusinessErrorEventHandler FireBusinessError;
		#endregion
		#region 变量定义
        /// <summary>
        /// These two are static and shared by all instances, and the constructor does not set them,
        /// unlike the per-site URLs below.
        /// </summary>
        private static string CUTEHRNEWLOGINURL="";
        private static string CUTEHRADDLOGINURL="";
		private string LOGINMAINURL="";
		private string GETUSERSTATUSURL="";
		private string JOBPUBLISHURL="";
		private string JOBPUBLISHSUCCESSURL="";
		private string CHECKACCOUNTURL="";
		private string REGISTERURL="";
		private string GETRESUMECOUNTURL="";
		private string GETNEWRESUMELIST="";
		private string GETRESUMELIST="";
		private string WELCOMEFORM="";
		private string INTERVALPAGE="";
		private string HELPPAGE="";
		/// <summary>
		/// Stays null unless a matching website row supplies it.
		/// </summary>
		private string PICTUREFOLDER=null;

		private string _proxyname=null;
		private string[] _resumeurls=null;
		private string _websitename=null;
		private NameValueCollection _postvars=new NameValueCollection();
		private string _companyname=null;
		private string _username=null;
		private string _phone=null;
		private WebsiteBI _websitebi=BusinessFactory.CreateWebsiteBI();
		private ResumeDetailBI _resumedetailbi=BusinessFactory.CreateResumeDetailBI();
		#endregion
		#region 内部函数
		/// <summary>
		/// Does nothing; it only gives FireBusinessError a subscriber.
		/// </summary>
		private void GeneralWebsite_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			
		}
		private void bi_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			this.ProcessException(e.OperateInfo,e.ErrMsg);
		}
		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal, so it's becomes
		/// it''s. Null is passed through unchanged.
		/// </summary>
		private static string EscapeSql(string value)
		{
			if(value == null)
				return value;
			return value.Replace("'","''");
		}
		#endregion
	}
}
