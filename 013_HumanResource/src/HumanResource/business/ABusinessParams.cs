using rennenex.db;
using rennenex.business;
using rennenex.business.bi;

namespace humanresource.business
{
	/// <summary>
	/// ABusinessParams 的摘要说明。
	/// </summary>
	public abstract class ABusinessParams
	{
		protected ABusinessParams()
		{
		}

		/// <summary>
		/// 考勤接口属于哪家公司
		/// </summary>
		public abstract string AttType{get; set;}
		/// <summary>
		/// 东河的数据库连接
		/// </summary>
		public abstract IDBAccess EastRiverDBAccess{get; set;}

		/// <summary>
		/// 文档目录
		/// </summary>
		public abstract string DocumentDirectory{get; set;}

		/// <summary>
		/// 临时目录
		/// </summary>
		public abstract string TempDirectory{get; set;}

		
		/// <summary>
		/// 背景图片路径
		/// </summary>
		public abstract string BackImagePath{get; set;}


		/// <summary>类型：DBConnection.SQLSERVER 或 DBConnection.ORACLE
		/// 数据库类型
		/// </summary>
		public abstract int  DBType{get; set;}

		/// <summary>
		/// 类型：对应数据库的一个连接字符串
		/// 数据库连接字符串
		/// </summary>
		public abstract string  ConnectionString{get; set;}

		/// <summary>
		/// 缺省生日提前通知天数
		/// </summary>
		public abstract int DefaultBirthdayAlertDay{get;set;}

		/// <summary>
		/// 缺省劳动合同管理提前通知天数
		/// </summary>
		public abstract int DefaultContractAlertDay{get;set;}
		
		/// <summary>
		/// 缺省婚否状态改变提前通知天数
		/// </summary>
		public abstract int DefaultStayAlertDay{get;set;}

		/// <summary>
		/// 缺省婚姻状况改变提前通知天数
		/// </summary>
		public abstract int DefaultMarryAlertDay{get;set;}

		/// <summary>
		/// 是否启动智能提醒
		/// </summary>
		public abstract bool IsAlert{get;set;}

		/// <summary>
		/// 其他提醒的通知天数
		/// </summary>
		public abstract int DefaultCommonAlertDay{get;set;}


		/// <summary>
		/// 保存参数
		/// </summary>
		/// <returns>bool 成功返回true，失败返回false</returns>
		public abstract bool SaveParams();


		/// <summary>
		/// 初始化参数
		/// </summary>
		/// <returns>bool 成功返回true，失败返回false</returns>
		public abstract bool InitParams();

		/// <summary>
		///智能提示的缺省时间间隔
		/// </summary>
		public abstract int DefaultTimeCount{get;set;}

		/// <summary>
		///智能提示的音乐播放路径
		/// </summary>
		public abstract string MusicPath{get;set;}

		/// <summary>
		///智能提示是否要声音提示
		/// </summary>
		public abstract bool IsAlterTime{get;set;}

		/// <summary>
		///企业名称
		/// </summary>
		public abstract string CurrentCompany {get;} 

		/// <summary>
		///招聘网址
		/// </summary>
		public abstract string RecruitURL {get;set;}


		/// <summary>
		/// 计件系数
		/// </summary>
		public abstract int PiecepayFactor { get; set; }

		/// <summary>
		/// 用户权限
		/// </summary>
		public abstract bool IsUserPrivilege { get; set; }

		#region 类方法

		/// <summary>
		/// Process-wide instance, created on first read of BusinessParams and shared by every
		/// caller after that.
		/// </summary>
		private static ABusinessParams businessparams;
		/// <summary>
		/// 业务对象参数
		/// </summary>
		public static ABusinessParams BusinessParams
		{
			get
			{
				// The first access always creates the concrete BusinessParams; no other subclass
				// is chosen here.
				if (businessparams==null)
				{
					businessparams=new BusinessParams();
				}
				return businessparams;
			}
		}


	
		/// <summary>
		/// 更新用户的登录系统情况
		/// </summary>
		/// <param name="islogin">用户登录情况</param>
		/// <param name="userid">登录用户的id</param>
		/// <returns></returns>
		public static bool UpdateUserStatus(bool islogin,string userid)
		{
			bool flag=false;
			// Any exception while creating or saving the user record is swallowed, so false covers
			// both a failed Update and an exception.
			try
			{
				//更新用户登录情况
				UserBI userbi=rennenex.business.ABusinessFactory.BusinessFactory.CreateUserBI();
				userbi.USERID=userid;
				
				// Status is stored as the literal text 在线 or 离线. IsUserLogin tests for the same 在线
				// text, so both places must change together.
				if (islogin)
				{
					userbi.USERSTATUS="在线";
				}
				else 
				{
					userbi.USERSTATUS="离线";

				}
				flag=userbi.Update();
			}
			catch
			{
			}
			return flag;
		}
		/// <summary>
		/// 检测用户是否已经登录
		/// </summary>
		/// <param name="userid">用户的id</param>
		/// <returns></returns>
		public static bool IsUserLogin(string userid)
		{
			bool flag=false;
			try
			{
				UserBI userbi=rennenex.business.ABusinessFactory.BusinessFactory.CreateUserBI();
				userbi.USERID=userid;
				// Returns false when the user cannot be retrieved or an exception occurs. Only an
				// exact 在线 status counts as logged in.
				if(userbi.Retrieve())
				{
					if (userbi.USERSTATUS=="在线")
					{
					   return true;
					}
					else
						return false;

				}
			}
			catch
			{
			}
			return flag;

		}
		#endregion




	}
}
