/*
 * Concrete settings object behind ABusinessParams.BusinessParams, which creates one lazily on
 * first access. Values come from four places: instance fields and the static GlobalParams,
 * system-wide keys read and written through a SystemParamBI, per-user keys stored under the
 * logged-in user's id through a UserParamBI, and an AlertControl config that is saved on every
 * set. InitParams fills the directories, the database settings, the attendance type and, when that
 * type is not "无", the EastRiverDBAccess connection. The departs business objects query through
 * that connection, so InitParams has to run before they are used.
 */
using System;
using rennenex.business;
using rennenex.db;
using rennenex.business.bi;
using System.IO;
using HumanResource.Util;
using ConnectInfo = HumanResource.Util.ConnectInfo;
using rennenex.util.system;

namespace humanresource.business
{
	/// <summary>
	/// BusinessParams 的摘要说明。
	/// </summary>
	public class BusinessParams:ABusinessParams
	{
		#region 变量声明

		//系统文档目录
		string documentdirectory;
		//系统临时目录
		string tempdirectory;

		/// <summary>
		/// Both business objects come from the factory when the instance is built, so every
		/// property below shares these two instances.
		/// </summary>
		SystemParamBI systembi=ABusinessFactory.BusinessFactory.SystemParamBI;
		UserParamBI _userparambi=rennenex.business.ABusinessFactory.BusinessFactory.CreateUserParamBI();


		AlertControl alertcontrol=new AlertControl();
		/// <summary>
		/// Stays null until InitParams opens the second connection or a caller assigns
		/// EastRiverDBAccess, so any query made through it before then throws.
		/// </summary>
		IDBAccess eastriverdb=null;
	
		#endregion
		/// <summary>
		/// "无" marks that no attendance interface is configured; InitParams replaces it with the
		/// stored value.
		/// </summary>
		private string _atttype="无";
		
		/// <summary>
		/// Held only in memory; nothing in this class persists it.
		/// </summary>
		bool _buserprivilege=false;
		public BusinessParams()
		{
		}
		public override string AttType
		{
			get
			{	
				return this._atttype;
			}
			set
			{
				this._atttype=value;
			}
		}
		public override IDBAccess EastRiverDBAccess
		{
			get
			{	
				return this.eastriverdb;
			}
			set
			{
				eastriverdb=value;
			}
		}
		public override string DocumentDirectory
		{
			get{return documentdirectory;}
			set{documentdirectory=value;}
		}

		public override string TempDirectory
		{
			get{return tempdirectory;}
			set{tempdirectory=value;}
		}

		public override string BackImagePath
		{
			get
			{
				string r=systembi.QueryValueByName("backimagepath");
				return r;
			}
			set
			{
				systembi.UpdateValue("backimagepath",value);
			}
		}

		/// <summary>
		/// DBType and ConnectionString read and write the static GlobalParams, so the value is
		/// shared by every instance in the process.
		/// </summary>
		public override int DBType
		{
			get
			{
				return GlobalParams.dbType;
			}
			set
			{
				GlobalParams.dbType = value;
			}
		}
		public override string  ConnectionString
		{
			get
			{
				return GlobalParams.dbConnectionString;
			}
			set
			{
				GlobalParams.dbConnectionString = value;
				// The factory reset runs after the new string is stored, on every assignment.
				DBAccessFactory.Reset();
			}
		}

		public override bool SaveParams()
		{
			try
			{
				// Writes into the current working directory, which can differ from the application
				// base directory used by InitParams. File.CreateText replaces any existing file;
				// line one holds DBType and line two the connection string.
				string p=Directory.GetCurrentDirectory();
				//
                // Create a file to write to
                //
                StreamWriter sw = File.CreateText(p+"\\connectionstring.txt");
                sw.WriteLine(DBType);
				sw.WriteLine(ConnectionString);
				sw.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public override bool InitParams()
		{
			// The two directories are created outside the try, so an I/O error here reaches the
			// caller instead of producing false.
			string p=AppDomain.CurrentDomain.BaseDirectory;
			documentdirectory=p+"\\documents";
			tempdirectory=p+"\\temp";
			if(!Directory.Exists(documentdirectory))
			{
				Directory.CreateDirectory(documentdirectory);
			}
			if(!Directory.Exists(tempdirectory))
			{
				Directory.CreateDirectory(tempdirectory);
			}
			try
			{
				GlobalParams.dbConnectionString = ConnectInfo.GetConnectInfo();		
				DBConnection connection = new DBConnection(GlobalParams.dbConnectionString);
				GlobalParams.dbType = connection.DBType;

				// When ConnectInfo yields nothing, a built-in default connection string is stored
				// in its place.
				if ( (GlobalParams.dbConnectionString == null) || (GlobalParams.dbConnectionString.Length == 0) )
				{
					GlobalParams.dbConnectionString = "Password=<password>;User ID=sa;Initial Catalog=humanresource;Data Source=(local)\\hrdbinstance";
				}

				this._atttype=ConnectInfo.GetAttType();
				//考勤接口属于东河考勤
				if (this._atttype!="无")
				{
					// A separate connection, taken from ConnectInfo.GetERConnectInfo, is opened
					// only for a configured attendance type; with "无" EastRiverDBAccess keeps its
					// current value.
					DBConnection erconnection=new DBConnection(ConnectInfo.GetERConnectInfo());
					this.eastriverdb=erconnection.GetDBAccess();
				}
				return true;
			}
			catch
			{
				// Any failure resets both globals to fixed defaults and reports false; the
				// attendance type and second connection keep whatever was set before the
				// exception.
				GlobalParams.dbType = 1;
				GlobalParams.dbConnectionString = "Password=<password>;User ID=sa;Initial Catalog=humanresource;Data Source=(local)\\hrdbinstance";
			
				return false;
			}
		}


		public override bool IsAlert
		{
			get
			{
				// Per-user values are keyed by AppGlobalParams.loginBI.Userid, so a logged-in user
				// must exist. A missing or empty value counts as on, and only a stored value other
				// than "1" turns it off.
				string v=_userparambi.QueryValueByName(AppGlobalParams.loginBI.Userid,"isalert");
				if (v==null || v.Length==0 || v=="1") 
					return true;
				else return false;
			}
			set
			{
				bool v=value;
				if (v)
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"isalert","1");
				else
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"isalert","0");
			}
		}

		public override string CurrentCompany 
		{
			get
			{
				// When the key holds nothing, the key text itself is returned as a placeholder
				// name.
				string r=systembi.QueryValueByName("企业名称");
				if (r!=null && r.Length>0)
				{
					return r;
				} 
				else
				{
					return "企业名称"; 
				}
			}
		}

		public override int DefaultBirthdayAlertDay
		{
			get
			{
				string v=_userparambi.QueryValueByName(AppGlobalParams.loginBI.Userid,"birthdayalertday");

				// A missing or empty stored value yields 10.
				if(v==null || v.Length==0) 
					return 10;
				else 
					return Convert.ToInt16(v);
			}
			set
			{
				int v=value;
				// Zero or negative input stores the default instead: setting -3 stores "10", while
				// setting 15 stores "15".
				if (v>0)
				{
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"birthdayalertday",v.ToString());
				}
				else
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"birthdayalertday","10");
			}
		}
		public override int DefaultContractAlertDay
		{
			get
			{
				string v=_userparambi.QueryValueByName(AppGlobalParams.loginBI.Userid,"contractalertday");

				// Only a null lookup falls back to 10 here; any other stored text goes through
				// Convert.ToInt16.
				if(v==null) 
					return 10;
				else 
					return Convert.ToInt16(v);
			}
			set
			{
				int v=value;
				if (v>0)
				{
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"contractalertday",v.ToString());
				}
				else
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"contractalertday","10");
			}
		}
		public override int DefaultMarryAlertDay
		{
			get
			{
				string v=_userparambi.QueryValueByName(AppGlobalParams.loginBI.Userid,"Marryalertday");

				if(v==null) 
					return 10;
				else 
					return Convert.ToInt16(v);
			}
			set
			{
				int v=value;
				if (v>0)
				{
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"Marryalertday",v.ToString());
				}
				else
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"Marryalertday","10");
			}
		}
		public override int DefaultStayAlertDay
		{
			get
			{
				string v=_userparambi.QueryValueByName(AppGlobalParams.loginBI.Userid,"Stayalertday");

				if(v==null) 
					return 10;
				else 
					return Convert.ToInt16(v);
			}
			set
			{
				int v=value;
				if (v>0)
				{
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"Stayalertday",v.ToString());
				}
				else
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"Stayalertday","10");
			}
		}
		public override int DefaultTimeCount
		{
			get
			{
				// The default is 30, both for a null lookup and for a non-positive set.
				string v=_userparambi.QueryValueByName(AppGlobalParams.loginBI.Userid,"TimeCount");

				if(v==null) 
					return 30;
				else 
					return Convert.ToInt16(v);
			}
			set
			{
				int v=value;
				if (v>0)
				{
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"TimeCount",v.ToString());
				}
				else
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"TimeCount","30");
			}
		}

		public override int DefaultCommonAlertDay
		{
			get
			{
				// Same pattern with a default of 7.
				string v=_userparambi.QueryValueByName(AppGlobalParams.loginBI.Userid,"提醒提前天数");

				if(v==null) 
					return 7;
				else 
					return Convert.ToInt16(v);
			}
			set
			{
				int v=value;
				if (v>0)
				{
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"提醒提前天数",v.ToString());
				}
				else
					_userparambi.UpdateValue(AppGlobalParams.loginBI.Userid,"提醒提前天数","7");
			}
		}
		public override string MusicPath
		{
			get
			{
				return alertcontrol.GetKeyValue("MusicPath");
			}
			set
			{
				// Every set writes the configuration file at once.
				alertcontrol.SetKeyValues("MusicPath",value);
				alertcontrol.SaveConfig();
			}
		}
		

		public override bool IsAlterTime
		{
			get
			{
				string v=alertcontrol.GetKeyValue("IsAlertTime");
				// Only the exact text "1" counts as true; null or any other value is false. The
				// setter stores "1" or "0".
				if (v!=null && v.Equals("1")) 
				{
					return true;
				}
				else return false;
			}
			set
			{
				string str=string.Empty;
				if (value)
					str="1";
				else
					str="0";
				alertcontrol.SetKeyValues("IsAlertTime",str);
				alertcontrol.SaveConfig();
			}
		}

		public override string RecruitURL 
		{
			get
			{
				string url=systembi.QueryValueByName("RecruitURL");
				return url;
			}
			set
			{
				systembi.UpdateValue("RecruitURL",value);
			}
		}
		public override int PiecepayFactor 
		{
			get
			{
				string v=systembi.QueryValueByName("计件工时系数");
				try
				{
					// int.Parse throws for null, empty or non-numeric text, and each such case
					// returns 1.
					int n=int.Parse(v);
					return n;
				}
				catch
				{
					return 1;
				}
			}
			set
			{
				systembi.UpdateValue("计件工时系数",value.ToString());
			}
		}
		#region 获取当前会员系统系统权限设置
		/// <summary>
		/// 用户权限
		/// </summary>
		public override bool IsUserPrivilege
		{
			get
			{
				return this._buserprivilege;
			}
			set
			{
				this._buserprivilege=value;
			}
		}
		#endregion
		
	}
}
