/*
 * Maps one row of the Employee table onto sixty-three string properties and runs SQL for it
 * through BusinessParams.EastRiverDBAccess. Single-record methods work through those properties:
 * Retrieve fills them from the row whose emp_id equals EMP_ID, Update and Insert build a statement
 * from the properties that are set, and Delete removes the row by EMP_ID. Set-based methods take
 * either a caller's WHERE fragment or a DataView, and UpdateRows and InsertRows turn each view row
 * into a statement inside one transaction. New keys come from NewID, which hands out a preset
 * value once and otherwise asks the database generator. Exceptions raised inside each method's try
 * block are passed to ProcessException for logging and become a false, -1 or null return.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.util;

using humanresource.business.bi;

namespace humanresource.business.bo
{
	using static humanresource.business.ABusinessParams;
	/// <summary>
	/// 职工资料业务对象实现类
	/// 
	/// </summary>
	public class DefaultSyrarelEmployeeBO : DefaultSyrarelEmployeeBI
	{

		#region 属性定义
		/// <summary>
		/// Every field is a string, and null means "not set": Update and Insert leave a null
		/// property's column out of their SQL. Retrieve stores a database null as an empty string,
		/// because DBNull.ToString returns "", so a retrieved record writes such columns back as ''
		/// instead of skipping them.
		/// </summary>
		private string emp_id;
		private string card_id;
		private string emp_fname;
		private string kind;
		private string id_card;
		private string no_sign;
		private string depart_id;
		private string job_id;
		private string rule_id;
		private string edu_id;
		private string native_id;
		private string nation_id;
		private string status_id;
		private string put_up;
		private string dorm_id;
		private string bed_id;
		private string group_id;
		private string birth_date;
		private string hire_date;
		private string cardbeg_date;
		private string cardend_date;
		private string leave_date;
		private string join_date;
		private string temp_month;
		private string iswait;
		private string dimission_type_id;
		private string sex;
		private string marriage;
		private string email;
		private string phone_code;
		private string address;
		private string post_code;
		private string hander_code;
		private string http_address;
		private string link_man;
		private string leave_cause;
		private string shifts;
		private string issued;
		private string issue_date;
		private string access_level;
		private string access_pwd;
		private string force_pwd;
		private string card_sn;
		private string photo;
		private string ispatrol;
		private string door_card;
		private string op_date;
		private string op_user;
		private string returncard_id;
		private string returncard_date;
		private string leave_text;
		private string def0;
		private string def1;
		private string def2;
		private string def3;
		private string def4;
		private string def5;
		private string def6;
		private string def7;
		private string def8;
		private string def9;
		private string remark;
		private string idencompany;

		#endregion

		/// <summary>
		/// 内部错误事件定义
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError; 

		/// <summary>
		/// The constructor subscribes OnFireBusinessError, so a new object already has a handler on
		/// the event. ProcessException raises FireBusinessError without a null check, so if this
		/// subscription were removed, raising the event would throw NullReferenceException from
		/// inside a catch block.
		/// </summary>
		public DefaultSyrarelEmployeeBO() 
		{
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// 错误处理
		/// </summary>
		/// <param name="strOperateInfo">[IN]操作信息</param>
		/// <param name="strErrMsg">[IN]错误信息</param>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The event args take the error message first and the operation text second, which is
			// the reverse of this method's parameter order. The handlers run synchronously before
			// the caller's catch block returns.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}


		/// <summary>
		/// 内部错误事件处理
		/// </summary>
		/// <param name="sender">[IN]被激活的object</param>
		/// <param name="e">[IN]业务对象的错误事件参数</param>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the error message reaches the log. The operation text passed to
			// ProcessException is not written here, so a log line on its own does not show which
			// method failed.
			Log.AddLog(e.ErrMsg);
		}
		

		#region 属性定义

		/// <summary>
		/// EMP_ID is the key for every single-record method. Retrieve and Delete select by it,
		/// Update chooses UPDATE or INSERT by whether it is blank, and Insert overwrites it with
		/// NewID.
		/// </summary>
		public string EMP_ID 
		{
			get{return emp_id;}
			set{emp_id = value;}
			}
		
		public string CARD_ID 
		{
			get{return card_id;}
			set{card_id = value;}
			}
		
		public string EMP_FNAME 
		{
			get{return emp_fname;}
			set{emp_fname = value;}
			}
		
		public string KIND 
		{
			get{return kind;}
			set{kind = value;}
			}
		
		public string ID_CARD 
		{
			get{return id_card;}
			set{id_card = value;}
			}
		
		public string NO_SIGN 
		{
			get{return no_sign;}
			set{no_sign = value;}
			}
		
		public string DEPART_ID 
		{
			get{return depart_id;}
			set{depart_id = value;}
			}
		
		public string JOB_ID 
		{
			get{return job_id;}
			set{job_id = value;}
			}
		
		public string RULE_ID 
		{
			get{return rule_id;}
			set{rule_id = value;}
			}
		
		public string EDU_ID 
		{
			get{return edu_id;}
			set{edu_id = value;}
			}
		
		public string NATIVE_ID 
		{
			get{return native_id;}
			set{native_id = value;}
			}
		
		public string NATION_ID 
		{
			get{return nation_id;}
			set{nation_id = value;}
			}
		
		public string STATUS_ID 
		{
			get{return status_id;}
			set{status_id = value;}
			}
		
		public string PUT_UP 
		{
			get{return put_up;}
			set{put_up = value;}
			}
		
		public string DORM_ID 
		{
			get{return dorm_id;}
			set{dorm_id = value;}
			}
		
		public string BED_ID 
		{
			get{return bed_id;}
			set{bed_id = value;}
			}
		
		public string GROUP_ID 
		{
			get{return group_id;}
			set{group_id = value;}
			}
		
		public string BIRTH_DATE 
		{
			get{return birth_date;}
			set{birth_date = value;}
			}
		
		public string HIRE_DATE 
		{
			get{return hire_date;}
			set{hire_date = value;}
			}
		
		public string CARDBEG_DATE 
		{
			get{return cardbeg_date;}
			set{cardbeg_date = value;}
			}
		
		public string CARDEND_DATE 
		{
			get{return cardend_date;}
			set{cardend_date = value;}
			}
		
		public string LEAVE_DATE 
		{
			get{return leave_date;}
			set{leave_date = value;}
			}
		
		public string JOIN_DATE 
		{
			get{return join_date;}
			set{join_date = value;}
			}
		
		public string TEMP_MONTH 
		{
			get{return temp_month;}
			set{temp_month = value;}
			}
		
		public string ISWAIT 
		{
			get{return iswait;}
			set{iswait = value;}
			}
		
		public string DIMISSION_TYPE_ID 
		{
			get{return dimission_type_id;}
			set{dimission_type_id = value;}
			}
		
		public string SEX 
		{
			get{return sex;}
			set{sex = value;}
			}
		
		public string MARRIAGE 
		{
			get{return marriage;}
			set{marriage = value;}
			}
		
		public string EMAIL 
		{
			get{return email;}
			set{email = value;}
			}
		
		public string PHONE_CODE 
		{
			get{return phone_code;}
			set{phone_code = value;}
			}
		
		public string ADDRESS 
		{
			get{return address;}
			set{address = value;}
			}
		
		public string POST_CODE 
		{
			get{return post_code;}
			set{post_code = value;}
			}
		
		public string HANDER_CODE 
		{
			get{return hander_code;}
			set{hander_code = value;}
			}
		
		public string HTTP_ADDRESS 
		{
			get{return http_address;}
			set{http_address = value;}
			}
		
		public string LINK_MAN 
		{
			get{return link_man;}
			set{link_man = value;}
			}
		
		public string LEAVE_CAUSE 
		{
			get{return leave_cause;}
			set{leave_cause = value;}
			}
		
		public string SHIFTS 
		{
			get{return shifts;}
			set{shifts = value;}
			}
		
		public string ISSUED 
		{
			get{return issued;}
			set{issued = value;}
			}
		
		public string ISSUE_DATE 
		{
			get{return issue_date;}
			set{issue_date = value;}
			}
		
		public string ACCESS_LEVEL 
		{
			get{return access_level;}
			set{access_level = value;}
			}
		
		public string ACCESS_PWD 
		{
			get{return access_pwd;}
			set{access_pwd = value;}
			}
		
		public string FORCE_PWD 
		{
			get{return force_pwd;}
			set{force_pwd = value;}
			}
		
		public string CARD_SN 
		{
			get{return card_sn;}
			set{card_sn = value;}
			}
		
		public string PHOTO 
		{
			get{return photo;}
			set{photo = value;}
			}
		
		public string ISPATROL 
		{
			get{return ispatrol;}
			set{ispatrol = value;}
			}
		
		public string DOOR_CARD 
		{
			get{return door_card;}
			set{door_card = value;}
			}
		
		public string OP_DATE 
		{
			get{return op_date;}
			set{op_date = value;}
			}
		
		public string OP_USER 
		{
			get{return op_user;}
			set{op_user = value;}
			}
		
		public string RETURNCARD_ID 
		{
			get{return returncard_id;}
			set{returncard_id = value;}
			}
		
		public string RETURNCARD_DATE 
		{
			get{return returncard_date;}
			set{returncard_date = value;}
			}
		
		public string LEAVE_TEXT 
		{
			get{return leave_text;}
			set{leave_text = value;}
			}
		
		public string DEF0 
		{
			get{return def0;}
			set{def0 = value;}
			}
		
		public string DEF1 
		{
			get{return def1;}
			set{def1 = value;}
			}
		
		public string DEF2 
		{
			get{return def2;}
			set{def2 = value;}
			}
		
		public string DEF3 
		{
			get{return def3;}
			set{def3 = value;}
			}
		
		public string DEF4 
		{
			get{return def4;}
			set{def4 = value;}
			}
		
		public string DEF5 
		{
			get{return def5;}
			set{def5 = value;}
			}
		
		public string DEF6 
		{
			get{return def6;}
			set{def6 = value;}
			}
		
		public string DEF7 
		{
			get{return def7;}
			set{def7 = value;}
			}
		
		public string DEF8 
		{
			get{return def8;}
			set{def8 = value;}
			}
		
		public string DEF9 
		{
			get{return def9;}
			set{def9 = value;}
			}
		
		public string REMARK 
		{
			get{return remark;}
			set{remark = value;}
			}
		
		public string IDENCOMPANY 
		{
			get{return idencompany;}
			set{idencompany = value;}
			}

		/// <summary>
		/// Defaults to true, so QueryByCondition sets column captions unless a caller turns this
		/// off. The captions it assigns are the column names themselves.
		/// </summary>
		private bool bChinese=true;

		public bool IsShowChineseColumnName 
        {
			get{return bChinese;}
			set{bChinese = value;}
            }
		/// <summary>
		/// IDValue and EMP_ID read and write the same field. When UpdateRows sets IDValue before
		/// calling Delete, it also changes EMP_ID for any later use of this object.
		/// </summary>
		public string IDValue 
		{
			get{return emp_id;}
			set{emp_id = value;}
			}

		/// <summary>
		/// Holds a one-shot key set through NewID. Null means the next read asks the database
		/// generator.
		/// </summary>
		private string newid=null;

		/// <summary>
		/// 获取新的编码
		/// </summary>
		public virtual string NewID 
		{
			// Each read with nothing preset calls GetNewId("Employee") again, so every read is a
			// separate request. A preset value is returned once and then cleared. Example: after
			// NewID = "E0100", the first read returns E0100 and the second goes to GetNewId.
			// UpdateRows and InsertRows read NewID once per row with an empty emp_id, so a preset
			// covers only the first such row.
			get
			{
				if(newid==null) 
					return BusinessParams.EastRiverDBAccess.GetNewId("Employee");
				else
				{
					string res=newid;
					newid=null;
					return res;
				}
			}
			
			set{newid = value;}
		}		

		#endregion

		#region 操作业务
		/// <summary>
		/// 根据条件查询数据集
		/// </summary>
		/// <param name="strWhere">[IN]查询条件 WHERE语句</param>
		/// <returns>未知表名称的数据集</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// dv stays null if the query throws, and the caller gets null after the error is
			// logged. If the query succeeds and a later caption step throws, the already-filled
			// view is still returned.
			DataView dv=null;
			try
			{
				string strSql="SELECT emp_id,card_id,emp_fname,kind,id_card,no_sign,depart_id,job_id,rule_id,edu_id,native_id,nation_id,status_id,put_up,dorm_id,bed_id,group_id,birth_date,hire_date,cardbeg_date,cardend_date,leave_date,join_date,temp_month,iswait,dimission_type_id,sex,marriage,email,phone_code,address,post_code,hander_code,http_address,link_man,leave_cause,shifts,issued,issue_date,access_level,access_pwd,force_pwd,card_sn,photo,isPatrol,door_card,op_date,op_user,returncard_id,returncard_date,leave_text,def0,def1,def2,def3,def4,def5,def6,def7,def8,def9,remark,idencompany FROM Employee";
				// strWhere is appended verbatim after WHERE, without StringConvert, so it must be
				// complete SQL. Null or an empty string returns every row of Employee.
				if (strWhere != null && strWhere.Length!=0)
				{
					strSql+=" WHERE " + strWhere;
				}
				dv = BusinessParams.EastRiverDBAccess.QueryDataView(strSql,"Employee");
				// Every named column must be in the result. A missing one makes Columns[...]
				// return null, so the Caption assignment throws, ending the loop and leaving the
				// later captions unchanged.
				if (IsShowChineseColumnName == true)
				{
					dv.Table.Columns["emp_id"].Caption="emp_id";
					dv.Table.Columns["card_id"].Caption="card_id";
					dv.Table.Columns["emp_fname"].Caption="emp_fname";
					dv.Table.Columns["kind"].Caption="kind";
					dv.Table.Columns["id_card"].Caption="id_card";
					dv.Table.Columns["no_sign"].Caption="no_sign";
					dv.Table.Columns["depart_id"].Caption="depart_id";
					dv.Table.Columns["job_id"].Caption="job_id";
					dv.Table.Columns["rule_id"].Caption="rule_id";
					dv.Table.Columns["edu_id"].Caption="edu_id";
					dv.Table.Columns["native_id"].Caption="native_id";
					dv.Table.Columns["nation_id"].Caption="nation_id";
					dv.Table.Columns["status_id"].Caption="status_id";
					dv.Table.Columns["put_up"].Caption="put_up";
					dv.Table.Columns["dorm_id"].Caption="dorm_id";
					dv.Table.Columns["bed_id"].Caption="bed_id";
					dv.Table.Columns["group_id"].Caption="group_id";
					dv.Table.Columns["birth_date"].Caption="birth_date";
					dv.Table.Columns["hire_date"].Caption="hire_date";
					dv.Table.Columns["cardbeg_date"].Caption="cardbeg_date";
					dv.Table.Columns["cardend_date"].Caption="cardend_date";
					dv.Table.Columns["leave_date"].Caption="leave_date";
					dv.Table.Columns["join_date"].Caption="join_date";
					dv.Table.Columns["temp_month"].Caption="temp_month";
					dv.Table.Columns["iswait"].Caption="iswait";
					dv.Table.Columns["dimission_type_id"].Caption="dimission_type_id";
					dv.Table.Columns["sex"].Caption="sex";
					dv.Table.Columns["marriage"].Caption="marriage";
					dv.Table.Columns["email"].Caption="email";
					dv.Table.Columns["phone_code"].Caption="phone_code";
					dv.Table.Columns["address"].Caption="address";
					dv.Table.Columns["post_code"].Caption="post_code";
					dv.Table.Columns["hander_code"].Caption="hander_code";
					dv.Table.Columns["http_address"].Caption="http_address";
					dv.Table.Columns["link_man"].Caption="link_man";
					dv.Table.Columns["leave_cause"].Caption="leave_cause";
					dv.Table.Columns["shifts"].Caption="shifts";
					dv.Table.Columns["issued"].Caption="issued";
					dv.Table.Columns["issue_date"].Caption="issue_date";
					dv.Table.Columns["access_level"].Caption="access_level";
					dv.Table.Columns["access_pwd"].Caption="access_pwd";
					dv.Table.Columns["force_pwd"].Caption="force_pwd";
					dv.Table.Columns["card_sn"].Caption="card_sn";
					dv.Table.Columns["photo"].Caption="photo";
					dv.Table.Columns["isPatrol"].Caption="isPatrol";
					dv.Table.Columns["door_card"].Caption="door_card";
					dv.Table.Columns["op_date"].Caption="op_date";
					dv.Table.Columns["op_user"].Caption="op_user";
					dv.Table.Columns["returncard_id"].Caption="returncard_id";
					dv.Table.Columns["returncard_date"].Caption="returncard_date";
					dv.Table.Columns["leave_text"].Caption="leave_text";
					dv.Table.Columns["def0"].Caption="def0";
					dv.Table.Columns["def1"].Caption="def1";
					dv.Table.Columns["def2"].Caption="def2";
					dv.Table.Columns["def3"].Caption="def3";
					dv.Table.Columns["def4"].Caption="def4";
					dv.Table.Columns["def5"].Caption="def5";
					dv.Table.Columns["def6"].Caption="def6";
					dv.Table.Columns["def7"].Caption="def7";
					dv.Table.Columns["def8"].Caption="def8";
					dv.Table.Columns["def9"].Caption="def9";
					dv.Table.Columns["remark"].Caption="remark";
					dv.Table.Columns["idencompany"].Caption="idencompany";
				}
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
			}
			return dv;
		}

		/// <summary>
		/// 根据主健查询单条记录的数据值到EO对象中
		/// </summary>
		/// <returns>查询是否成功</returns>
		public virtual bool Retrieve()
		{
			// result becomes true only after every property has been assigned. A failure part-way
			// leaves some properties overwritten and still returns false.
			bool result=false;
			try
			{
				// A null EMP_ID is sent as emp_id='', so it matches only a row stored with an
				// empty key. The SELECT list order fixes the ret indexes below: 63 columns, with
				// emp_id at 0 through idencompany at 62. A column added or moved here must be
				// matched in the assignments.
				string strSql="SELECT emp_id,card_id,emp_fname,kind,id_card,no_sign,depart_id,job_id,rule_id,edu_id,native_id,nation_id,status_id,put_up,dorm_id,bed_id,group_id,birth_date,hire_date,cardbeg_date,cardend_date,leave_date,join_date,temp_month,iswait,dimission_type_id,sex,marriage,email,phone_code,address,post_code,hander_code,http_address,link_man,leave_cause,shifts,issued,issue_date,access_level,access_pwd,force_pwd,card_sn,photo,isPatrol,door_card,op_date,op_user,returncard_id,returncard_date,leave_text,def0,def1,def2,def3,def4,def5,def6,def7,def8,def9,remark,idencompany FROM Employee WHERE emp_id='"+(EMP_ID==null ? "" : StringConvert.ToSqlString(EMP_ID))+"'";
				object[] ret=BusinessParams.EastRiverDBAccess.QueryOneRecord(strSql);
				// When QueryOneRecord returns null, every property keeps its value and the result
				// is false, so an unsuccessful Retrieve does not clear values set before the call.
				if (ret != null)
				{
					// ToString turns a database null into an empty string, so after a successful
					// Retrieve no property is null. A later Update then writes back every column
					// that is checked only for null.
					EMP_ID=ret[0].ToString();
					CARD_ID=ret[1].ToString();
					EMP_FNAME=ret[2].ToString();
					KIND=ret[3].ToString();
					ID_CARD=ret[4].ToString();
					NO_SIGN=ret[5].ToString();
					DEPART_ID=ret[6].ToString();
					JOB_ID=ret[7].ToString();
					RULE_ID=ret[8].ToString();
					EDU_ID=ret[9].ToString();
					NATIVE_ID=ret[10].ToString();
					NATION_ID=ret[11].ToString();
					STATUS_ID=ret[12].ToString();
					PUT_UP=ret[13].ToString();
					DORM_ID=ret[14].ToString();
					BED_ID=ret[15].ToString();
					GROUP_ID=ret[16].ToString();
					BIRTH_DATE=ret[17].ToString();
					HIRE_DATE=ret[18].ToString();
					CARDBEG_DATE=ret[19].ToString();
					CARDEND_DATE=ret[20].ToString();
					LEAVE_DATE=ret[21].ToString();
					JOIN_DATE=ret[22].ToString();
					TEMP_MONTH=ret[23].ToString();
					ISWAIT=ret[24].ToString();
					DIMISSION_TYPE_ID=ret[25].ToString();
					SEX=ret[26].ToString();
					MARRIAGE=ret[27].ToString();
					EMAIL=ret[28].ToString();
					PHONE_CODE=ret[29].ToString();
					ADDRESS=ret[30].ToString();
					POST_CODE=ret[31].ToString();
					HANDER_CODE=ret[32].ToString();
					HTTP_ADDRESS=ret[33].ToString();
					LINK_MAN=ret[34].ToString();
					LEAVE_CAUSE=ret[35].ToString();
					SHIFTS=ret[36].ToString();
					ISSUED=ret[37].ToString();
					ISSUE_DATE=ret[38].ToString();
					ACCESS_LEVEL=ret[39].ToString();
					ACCESS_PWD=ret[40].ToString();
					FORCE_PWD=ret[41].ToString();
					CARD_SN=ret[42].ToString();
					PHOTO=ret[43].ToString();
					ISPATROL=ret[44].ToString();
					DOOR_CARD=ret[45].ToString();
					OP_DATE=ret[46].ToString();
					OP_USER=ret[47].ToString();
					RETURNCARD_ID=ret[48].ToString();
					RETURNCARD_DATE=ret[49].ToString();
					LEAVE_TEXT=ret[50].ToString();
					DEF0=ret[51].ToString();
					DEF1=ret[52].ToString();
					DEF2=ret[53].ToString();
					DEF3=ret[54].ToString();
					DEF4=ret[55].ToString();
					DEF5=ret[56].ToString();
					DEF6=ret[57].ToString();
					DEF7=ret[58].ToString();
					DEF8=ret[59].ToString();
					DEF9=ret[60].ToString();
					REMARK=ret[61].ToString();
					IDENCOMPANY=ret[62].ToString();
					result = true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return result;
		}


		/// <summary>
		/// 根据条件得到记录数
		/// </summary>
		/// <param name="strWhere">[IN]查询条件 WHERE语句</param>
		/// <returns>记录数</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				// The result is the first column of the single returned record. -1 is returned
				// when the query throws or no record comes back, so callers can tell a failure
				// from a real count of 0. strWhere is appended verbatim, as in QueryByCondition.
				string strSql="SELECT COUNT(*) FROM Employee";
				if (strWhere != null && strWhere.Length!=0) strSql+= " WHERE " + strWhere;
				object[] ret=BusinessParams.EastRiverDBAccess.QueryOneRecord(strSql);
				if (ret != null)
				{
					// Convert.ToInt32 parses the text of the count. A value it cannot parse throws
					// and ends in the -1 return.
					return Convert.ToInt32(ret[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return -1;
		}

		/// <summary>
		/// 删除单条记录
		/// </summary>
		/// <returns>删除是否成功</returns>
		public virtual bool Delete()
		{
			bool result=false;
			// This guard checks Length without Trim, so a whitespace-only EMP_ID still issues a
			// DELETE, unlike Update's trimmed check. With a null or empty EMP_ID nothing runs, and
			// false is returned without a log entry.
			if (EMP_ID != null && EMP_ID.Length!=0)
			{
				try
				{
					string strSql="DELETE FROM Employee WHERE emp_id='"+StringConvert.ToSqlString(EMP_ID)+"'";
					BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					// result is set only from the absence of an exception. The affected row count
					// is not checked, so an id that matches no row also returns true.
					result=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return result;
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <param name="strWhere">[IN]查询条件 WHERE语句</param>
		/// <returns>删除是否成功</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool result=false;
			try
			{
				string strSql="DELETE FROM Employee";
				// With a null or empty strWhere the statement has no WHERE clause and removes
				// every row of Employee. Otherwise strWhere is appended verbatim.
				if (strWhere != null && strWhere.Length!=0 )strSql+=" WHERE " + strWhere;
				BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				result=true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return result;
		}

		/// <summary>
		/// 更新数据对象表的单条记录
		/// </summary>
		/// <returns>更新是否成功</returns>
		public virtual bool Update()
		{
			bool result=false;
			// A non-blank EMP_ID (after Trim) means the row is updated in place. A blank or null
			// one sends the call to Insert, which assigns a fresh key. Example: EMP_ID "  " takes
			// the Insert branch, while Delete would still have run with it.
			if (EMP_ID != null && EMP_ID.Trim().Length!=0)
			{
				string strSql="UPDATE Employee SET ";
				// emp_id always goes first without a comma, which is why every later column starts
				// with one. It is set to its own value, so this statement never changes the key.
				if (EMP_ID != null)
				{						
					strSql+="emp_id='"+StringConvert.ToSqlString(EMP_ID)+"'";
				}
				// Columns checked only for null are written even when empty, so an empty string
				// sets the stored value to ''. Only null leaves such a column untouched.
				if (CARD_ID != null)
				{						
					strSql+=",";
					strSql+="card_id='"+StringConvert.ToSqlString(CARD_ID)+"'";
				}
				if (EMP_FNAME != null)
				{						
					strSql+=",";
					strSql+="emp_fname='"+StringConvert.ToSqlString(EMP_FNAME)+"'";
				}
				// kind and the other columns checked with Trim().Length are skipped when blank, so
				// Update cannot set them to empty or null. These are no_sign, put_up, the date
				// columns, temp_month, iswait, issued, issue_date, access_level, photo, isPatrol,
				// op_date and returncard_date.
				if (KIND != null && KIND.Trim().Length != 0)
				{						
					strSql+=",";
					strSql+="kind='"+StringConvert.ToSqlString(KIND)+"'";
				}
				if (ID_CARD != null)
				{						
					strSql+=",";
					strSql+="id_card='"+StringConvert.ToSqlString(ID_CARD)+"'";
				}
				if (NO_SIGN != null && NO_SIGN.Trim().Length!=0)
				{						
					strSql+=",";
					// no_sign is written unquoted and without StringConvert, as are put_up,
					// temp_month, iswait, issued, isPatrol, op_date and returncard_date. The
					// property must therefore already hold a literal the column accepts. Example:
					// NO_SIGN "1" yields ",no_sign=1".
					strSql+="no_sign="+NO_SIGN;
				}
				if (DEPART_ID != null)
				{						
					strSql+=",";
					strSql+="depart_id='"+StringConvert.ToSqlString(DEPART_ID)+"'";
				}
				if (JOB_ID != null)
				{						
					strSql+=",";
					strSql+="job_id='"+StringConvert.ToSqlString(JOB_ID)+"'";
				}
				if (RULE_ID != null)
				{						
					strSql+=",";
					strSql+="rule_id='"+StringConvert.ToSqlString(RULE_ID)+"'";
				}
				if (EDU_ID != null)
				{						
					strSql+=",";
					strSql+="edu_id='"+StringConvert.ToSqlString(EDU_ID)+"'";
				}
				if (NATIVE_ID != null)
				{						
					strSql+=",";
					strSql+="native_id='"+StringConvert.ToSqlString(NATIVE_ID)+"'";
				}
				if (NATION_ID != null)
				{						
					strSql+=",";
					strSql+="nation_id='"+StringConvert.ToSqlString(NATION_ID)+"'";
				}
				if (STATUS_ID != null)
				{						
					strSql+=",";
					strSql+="status_id='"+StringConvert.ToSqlString(STATUS_ID)+"'";
				}
				if (PUT_UP != null && PUT_UP.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="put_up="+PUT_UP;
				}
				if (DORM_ID != null)
				{						
					strSql+=",";
					strSql+="dorm_id='"+StringConvert.ToSqlString(DORM_ID)+"'";
				}
				if (BED_ID != null)
				{						
					strSql+=",";
					strSql+="bed_id='"+StringConvert.ToSqlString(BED_ID)+"'";
				}
				if (GROUP_ID != null)
				{						
					strSql+=",";
					strSql+="group_id='"+StringConvert.ToSqlString(GROUP_ID)+"'";
				}
				if (BIRTH_DATE != null && BIRTH_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="birth_date='"+StringConvert.ToSqlString(BIRTH_DATE)+"'";
				}
				if (HIRE_DATE != null && HIRE_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="hire_date='"+StringConvert.ToSqlString(HIRE_DATE)+"'";
				}
				if (CARDBEG_DATE != null && CARDBEG_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="cardbeg_date='"+StringConvert.ToSqlString(CARDBEG_DATE)+"'";
				}
				if (CARDEND_DATE != null && CARDEND_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="cardend_date='"+StringConvert.ToSqlString(CARDEND_DATE)+"'";
				}
				if (LEAVE_DATE != null && LEAVE_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="leave_date='"+StringConvert.ToSqlString(LEAVE_DATE)+"'";
				}
				if (JOIN_DATE != null && JOIN_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="join_date='"+StringConvert.ToSqlString(JOIN_DATE)+"'";
				}
				if (TEMP_MONTH != null && TEMP_MONTH.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="temp_month="+TEMP_MONTH;
				}
				if (ISWAIT != null && ISWAIT.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="iswait="+ISWAIT;
				}
				if (DIMISSION_TYPE_ID != null)
				{						
					strSql+=",";
					strSql+="dimission_type_id='"+StringConvert.ToSqlString(DIMISSION_TYPE_ID)+"'";
				}
				if (SEX != null)
				{						
					strSql+=",";
					strSql+="sex='"+StringConvert.ToSqlString(SEX)+"'";
				}
				if (MARRIAGE != null)
				{						
					strSql+=",";
					strSql+="marriage='"+StringConvert.ToSqlString(MARRIAGE)+"'";
				}
				if (EMAIL != null)
				{						
					strSql+=",";
					strSql+="email='"+StringConvert.ToSqlString(EMAIL)+"'";
				}
				if (PHONE_CODE != null)
				{						
					strSql+=",";
					strSql+="phone_code='"+StringConvert.ToSqlString(PHONE_CODE)+"'";
				}
				if (ADDRESS != null)
				{						
					strSql+=",";
					strSql+="address='"+StringConvert.ToSqlString(ADDRESS)+"'";
				}
				if (POST_CODE != null)
				{						
					strSql+=",";
					strSql+="post_code='"+StringConvert.ToSqlString(POST_CODE)+"'";
				}
				if (HANDER_CODE != null)
				{						
					strSql+=",";
					strSql+="hander_code='"+StringConvert.ToSqlString(HANDER_CODE)+"'";
				}
				if (HTTP_ADDRESS != null)
				{						
					strSql+=",";
					strSql+="http_address='"+StringConvert.ToSqlString(HTTP_ADDRESS)+"'";
				}
				if (LINK_MAN != null)
				{						
					strSql+=",";
					strSql+="link_man='"+StringConvert.ToSqlString(LINK_MAN)+"'";
				}
				if (LEAVE_CAUSE != null)
				{						
					strSql+=",";
					strSql+="leave_cause='"+StringConvert.ToSqlString(LEAVE_CAUSE)+"'";
				}
				if (SHIFTS != null)
				{						
					strSql+=",";
					strSql+="shifts='"+StringConvert.ToSqlString(SHIFTS)+"'";
				}
				if (ISSUED != null && ISSUED.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="issued="+ISSUED;
				}
				if (ISSUE_DATE != null && ISSUE_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="issue_date='"+StringConvert.ToSqlString(ISSUE_DATE)+"'";
				}
				if (ACCESS_LEVEL != null && ACCESS_LEVEL.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="access_level='"+StringConvert.ToSqlString(ACCESS_LEVEL)+"'";
				}
				if (ACCESS_PWD != null)
				{						
					strSql+=",";
					strSql+="access_pwd='"+StringConvert.ToSqlString(ACCESS_PWD)+"'";
				}
				if (FORCE_PWD != null)
				{						
					strSql+=",";
					strSql+="force_pwd='"+StringConvert.ToSqlString(FORCE_PWD)+"'";
				}
				if (CARD_SN != null)
				{						
					strSql+=",";
					strSql+="card_sn='"+StringConvert.ToSqlString(CARD_SN)+"'";
				}
				if (PHOTO != null && PHOTO.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="photo='"+StringConvert.ToSqlString(PHOTO)+"'";
				}
				if (ISPATROL != null && ISPATROL.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="isPatrol="+ISPATROL;
				}
				if (DOOR_CARD != null)
				{						
					strSql+=",";
					strSql+="door_card='"+StringConvert.ToSqlString(DOOR_CARD)+"'";
				}
				if (OP_DATE != null && OP_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					// Unlike the other date columns, op_date is written without quotes, so its
					// text goes into the SQL exactly as stored.
					strSql+="op_date="+OP_DATE;
				}
				if (OP_USER != null)
				{						
					strSql+=",";
					strSql+="op_user='"+StringConvert.ToSqlString(OP_USER)+"'";
				}
				if (RETURNCARD_ID != null)
				{						
					strSql+=",";
					strSql+="returncard_id='"+StringConvert.ToSqlString(RETURNCARD_ID)+"'";
				}
				if (RETURNCARD_DATE != null && RETURNCARD_DATE.Trim().Length!=0)
				{						
					strSql+=",";
					strSql+="returncard_date="+RETURNCARD_DATE;
				}
				if (LEAVE_TEXT != null)
				{						
					strSql+=",";
					strSql+="leave_text='"+StringConvert.ToSqlString(LEAVE_TEXT)+"'";
				}
				if (DEF0 != null)
				{						
					strSql+=",";
					strSql+="def0='"+StringConvert.ToSqlString(DEF0)+"'";
				}
				if (DEF1 != null)
				{						
					strSql+=",";
					strSql+="def1='"+StringConvert.ToSqlString(DEF1)+"'";
				}
				if (DEF2 != null)
				{						
					strSql+=",";
					strSql+="def2='"+StringConvert.ToSqlString(DEF2)+"'";
				}
				if (DEF3 != null)
				{						
					strSql+=",";
					strSql+="def3='"+StringConvert.ToSqlString(DEF3)+"'";
				}
				if (DEF4 != null)
				{						
					strSql+=",";
					strSql+="def4='"+StringConvert.ToSqlString(DEF4)+"'";
				}
				if (DEF5 != null)
				{						
					strSql+=",";
					strSql+="def5='"+StringConvert.ToSqlString(DEF5)+"'";
				}
				if (DEF6 != null)
				{						
					strSql+=",";
					strSql+="def6='"+StringConvert.ToSqlString(DEF6)+"'";
				}
				if (DEF7 != null)
				{						
					strSql+=",";
					strSql+="def7='"+StringConvert.ToSqlString(DEF7)+"'";
				}
				if (DEF8 != null)
				{						
					strSql+=",";
					strSql+="def8='"+StringConvert.ToSqlString(DEF8)+"'";
				}
				if (DEF9 != null)
				{						
					strSql+=",";
					strSql+="def9='"+StringConvert.ToSqlString(DEF9)+"'";
				}
				if (REMARK != null)
				{						
					strSql+=",";
					strSql+="remark='"+StringConvert.ToSqlString(REMARK)+"'";
				}
				if (IDENCOMPANY != null)
				{						
					strSql+=",";
					strSql+="idencompany='"+StringConvert.ToSqlString(IDENCOMPANY)+"'";
				}
				// With only EMP_ID "E01" and CARD_ID "C9" set, the statement takes the shape
				// UPDATE Employee SET emp_id='E01',card_id='C9' WHERE emp_id='E01'. Each value
				// appears as StringConvert.ToSqlString returns it.
				strSql+=" WHERE emp_id='"+StringConvert.ToSqlString(EMP_ID)+"'";
				try
				{
					BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					// As in Delete, success is judged only by the absence of an exception. An
					// EMP_ID that matches no row still returns true and inserts nothing.
					result=true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				result=this.Insert();
			}
			return result;
		}

		/// <summary>
		/// 更新数据对象表的多条记录
		/// </summary>
		/// <param name="dv">[IN]客户化数据集</param>
		/// <returns>更新是否成功</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			// Applies the view's pending changes in a fixed order: modified rows as UPDATE, then
			// added rows as INSERT, then deleted rows through Delete. All of it runs between
			// BeginTransaction and a single EndTransaction call.
			bool result=false;
			try
			{
				//获取odbo属性与字段对照
				System.Collections.ArrayList maps =new System.Collections.ArrayList();
				// maps keeps the names from SyrarelEmployeeEnColumn.Columns that also exist in
				// dv.Table, in that array's order. DataColumnCollection returns null for a missing
				// name, so extra view columns are ignored and absent ones are not written.
				for(int i=0;i<SyrarelEmployeeEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[SyrarelEmployeeEnColumn.Columns[i]]!=null) 
					{
						maps.Add(SyrarelEmployeeEnColumn.Columns[i]);
					}	
				}
				//启动事务控制
				BusinessParams.EastRiverDBAccess.BeginTransaction();
				//更新操作
                dv.RowStateFilter= DataViewRowState.ModifiedCurrent;
				// The ModifiedCurrent filter set just above changes the caller's view. dv.Count
				// and dv[i] now cover only edited rows, read at their current values.
				for(int i=0;i<dv.Count;i++)
				{
					// Edited rows with a blank emp_id are skipped without error. The view must
					// have an emp_id column, because reading one that is absent throws and sends
					// the whole batch to the catch.
					if(dv[i]["emp_id"].ToString().Trim().Length!=0) 
					{
						string strSql="UPDATE Employee SET ";
						// Every mapped column is rewritten, not only the changed ones, and emp_id
						// is set to its own value when it is mapped.
						for(int j=0;j<maps.Count;j++)
						{
							if(j>0) 
							{
							strSql+=",";
							}
							// A blank value (after Trim) becomes SQL null, and anything else is
							// trimmed and quoted. Columns that Update writes unquoted therefore
							// receive quoted text here.
							if(dv[i][maps[j].ToString()].ToString().Trim().Length==0) 
							{
								strSql+=maps[j]+"=null";
							}
							else
							{
								strSql+=maps[j]+"='"+StringConvert.ToSqlString(dv[i][maps[j].ToString()].ToString().Trim())+"'";
							}							
						}
						// The WHERE uses the row's current emp_id. A row whose key was edited in
						// the view is therefore matched by its new value, not the one it was
						// loaded with.
						strSql+=" WHERE emp_id='"+StringConvert.ToSqlString(dv[i]["emp_id"].ToString())+"'";
						BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					}
				}
				//添加操作
                dv.RowStateFilter= DataViewRowState.Added;
				// Added rows use the same column list and null rule as InsertRows. Their values
				// are quoted untrimmed; Trim only decides whether to send null.
				for(int i=0;i<dv.Count;i++)
				{
					string strSql="INSERT INTO Employee (";
					for(int j=0;j<maps.Count;j++)
					{
						if(j>0) {
							strSql+=",";
						}
						strSql+=maps[j];
					}
					strSql+=") VALUES (";
					// The key is assigned before the VALUES loop, so the generated id goes into
					// the statement and stays in the row. This check uses Length without Trim, so
					// a whitespace key is kept.
					if (dv[i]["emp_id"].ToString().Length==0) dv[i]["emp_id"]=NewID;
					for(int j=0;j<maps.Count;j++)
					{
						if(j>0) {
							strSql+=",";
						}
						if(dv[i][maps[j].ToString()].ToString().Trim().Length==0) 
						{
							strSql+="null";
						}
						else
						{						
							strSql+="'"+StringConvert.ToSqlString(dv[i][maps[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);		
				}
				//删除操作
				dv.RowStateFilter= DataViewRowState.Deleted;
				// Under the Deleted filter the view returns each row's original values, and each
				// row is removed through Delete. A false return has already been logged once; it
				// becomes an exception, so the catch logs again and calls EndTransaction(false)
				// for the whole batch.
				for(int i=0;i<dv.Count;i++)
				{
					// This overwrites EMP_ID on this object, so after UpdateRows it holds the last
					// deleted key.
					this.IDValue=dv[i]["emp_id"].ToString();
					if (!this.Delete()) throw new Exception("删除记录失败");
				}
				//提交事务
				BusinessParams.EastRiverDBAccess.EndTransaction(true);
				//接收所有更改
				dv.Table.AcceptChanges();
				// AcceptChanges runs only after EndTransaction(true). On failure the row states
				// survive and the same view can be submitted again. On success, added and modified
				// rows become Unchanged and deleted rows leave the table.
				result=true;
			}
			catch(Exception e)
			{
				//回退事务
				BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			// The filter is reset on both paths because the loops above changed it. Callers get
			// back a view of current rows, whatever filter they had set before the call.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return result;
		}

		/// <summary>
		/// 插入单条记录
		/// </summary>
		/// <returns>插入是否成功</returns>
		public virtual bool Insert()
		{
			// Insert always replaces EMP_ID with NewID, so a key set directly on EMP_ID is
			// discarded; set NewID first to choose the key. After the call EMP_ID holds the key
			// that was used, even if the insert failed.
			bool result=false;
			//得到新生成的ID
			EMP_ID=NewID;
			string strSql="INSERT INTO Employee(";
			string tmpSql=") VALUES (";
			// Column names go into strSql and values into tmpSql. emp_id is added first without a
			// comma, and each later column adds a comma to both strings, keeping names and values
			// in matching positions.
			if (EMP_ID != null)
			{
				strSql+="emp_id";
				tmpSql+="'"+StringConvert.ToSqlString(EMP_ID)+"'";
			}
			// Inclusion rules match Update. Columns checked only for null write empty strings as
			// ''. Trim-checked columns are left out when blank, so they get whatever the table
			// supplies for an omitted column. The unquoted columns must hold literal SQL values.
			if (CARD_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="card_id";
				tmpSql+="'"+StringConvert.ToSqlString(CARD_ID)+"'";
			}
			if (EMP_FNAME != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="emp_fname";
				tmpSql+="'"+StringConvert.ToSqlString(EMP_FNAME)+"'";
			}
			if (KIND != null && KIND.Trim().Length != 0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="kind";
				tmpSql+="'"+StringConvert.ToSqlString(KIND)+"'";
			}
			if (ID_CARD != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="id_card";
				tmpSql+="'"+StringConvert.ToSqlString(ID_CARD)+"'";
			}
			if (NO_SIGN != null && NO_SIGN.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="no_sign";
				tmpSql+=NO_SIGN;
			}
			if (DEPART_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="depart_id";
				tmpSql+="'"+StringConvert.ToSqlString(DEPART_ID)+"'";
			}
			if (JOB_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="job_id";
				tmpSql+="'"+StringConvert.ToSqlString(JOB_ID)+"'";
			}
			if (RULE_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="rule_id";
				tmpSql+="'"+StringConvert.ToSqlString(RULE_ID)+"'";
			}
			if (EDU_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="edu_id";
				tmpSql+="'"+StringConvert.ToSqlString(EDU_ID)+"'";
			}
			if (NATIVE_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="native_id";
				tmpSql+="'"+StringConvert.ToSqlString(NATIVE_ID)+"'";
			}
			if (NATION_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="nation_id";
				tmpSql+="'"+StringConvert.ToSqlString(NATION_ID)+"'";
			}
			if (STATUS_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="status_id";
				tmpSql+="'"+StringConvert.ToSqlString(STATUS_ID)+"'";
			}
			if (PUT_UP != null && PUT_UP.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="put_up";
				tmpSql+=PUT_UP;
			}
			if (DORM_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="dorm_id";
				tmpSql+="'"+StringConvert.ToSqlString(DORM_ID)+"'";
			}
			if (BED_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="bed_id";
				tmpSql+="'"+StringConvert.ToSqlString(BED_ID)+"'";
			}
			if (GROUP_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="group_id";
				tmpSql+="'"+StringConvert.ToSqlString(GROUP_ID)+"'";
			}
			if (BIRTH_DATE != null && BIRTH_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="birth_date";
				tmpSql+="'"+StringConvert.ToSqlString(BIRTH_DATE)+"'";
			}
			if (HIRE_DATE != null && HIRE_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="hire_date";
				tmpSql+="'"+StringConvert.ToSqlString(HIRE_DATE)+"'";
			}
			if (CARDBEG_DATE != null && CARDBEG_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="cardbeg_date";
				tmpSql+="'"+StringConvert.ToSqlString(CARDBEG_DATE)+"'";
			}
			if (CARDEND_DATE != null && CARDEND_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="cardend_date";
				tmpSql+="'"+StringConvert.ToSqlString(CARDEND_DATE)+"'";
			}
			if (LEAVE_DATE != null && LEAVE_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="leave_date";
				tmpSql+="'"+StringConvert.ToSqlString(LEAVE_DATE)+"'";
			}
			if (JOIN_DATE != null && JOIN_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="join_date";
				tmpSql+="'"+StringConvert.ToSqlString(JOIN_DATE)+"'";
			}
			if (TEMP_MONTH != null && TEMP_MONTH.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="temp_month";
				tmpSql+=TEMP_MONTH;
			}
			if (ISWAIT != null && ISWAIT.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="iswait";
				tmpSql+=ISWAIT;
			}
			if (DIMISSION_TYPE_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="dimission_type_id";
				tmpSql+="'"+StringConvert.ToSqlString(DIMISSION_TYPE_ID)+"'";
			}
			if (SEX != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="sex";
				tmpSql+="'"+StringConvert.ToSqlString(SEX)+"'";
			}
			if (MARRIAGE != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="marriage";
				tmpSql+="'"+StringConvert.ToSqlString(MARRIAGE)+"'";
			}
			if (EMAIL != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="email";
				tmpSql+="'"+StringConvert.ToSqlString(EMAIL)+"'";
			}
			if (PHONE_CODE != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="phone_code";
				tmpSql+="'"+StringConvert.ToSqlString(PHONE_CODE)+"'";
			}
			if (ADDRESS != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="address";
				tmpSql+="'"+StringConvert.ToSqlString(ADDRESS)+"'";
			}
			if (POST_CODE != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="post_code";
				tmpSql+="'"+StringConvert.ToSqlString(POST_CODE)+"'";
			}
			if (HANDER_CODE != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="hander_code";
				tmpSql+="'"+StringConvert.ToSqlString(HANDER_CODE)+"'";
			}
			if (HTTP_ADDRESS != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="http_address";
				tmpSql+="'"+StringConvert.ToSqlString(HTTP_ADDRESS)+"'";
			}
			if (LINK_MAN != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="link_man";
				tmpSql+="'"+StringConvert.ToSqlString(LINK_MAN)+"'";
			}
			if (LEAVE_CAUSE != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="leave_cause";
				tmpSql+="'"+StringConvert.ToSqlString(LEAVE_CAUSE)+"'";
			}
			if (SHIFTS != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="shifts";
				tmpSql+="'"+StringConvert.ToSqlString(SHIFTS)+"'";
			}
			if (ISSUED != null && ISSUED.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="issued";
				tmpSql+=ISSUED;
			}
			if (ISSUE_DATE != null && ISSUE_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="issue_date";
				tmpSql+="'"+StringConvert.ToSqlString(ISSUE_DATE)+"'";
			}
			if (ACCESS_LEVEL != null && ACCESS_LEVEL.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="access_level";
				tmpSql+="'"+StringConvert.ToSqlString(ACCESS_LEVEL)+"'";
			}
			if (ACCESS_PWD != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="access_pwd";
				tmpSql+="'"+StringConvert.ToSqlString(ACCESS_PWD)+"'";
			}
			if (FORCE_PWD != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="force_pwd";
				tmpSql+="'"+StringConvert.ToSqlString(FORCE_PWD)+"'";
			}
			if (CARD_SN != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="card_sn";
				tmpSql+="'"+StringConvert.ToSqlString(CARD_SN)+"'";
			}
			if (PHOTO != null && PHOTO.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="photo";
				tmpSql+="'"+StringConvert.ToSqlString(PHOTO)+"'";
			}
			if (ISPATROL != null && ISPATROL.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="isPatrol";
				tmpSql+=ISPATROL;
			}
			if (DOOR_CARD != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="door_card";
				tmpSql+="'"+StringConvert.ToSqlString(DOOR_CARD)+"'";
			}
			if (OP_DATE != null && OP_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="op_date";
				tmpSql+=OP_DATE;
			}
			if (OP_USER != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="op_user";
				tmpSql+="'"+StringConvert.ToSqlString(OP_USER)+"'";
			}
			if (RETURNCARD_ID != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="returncard_id";
				tmpSql+="'"+StringConvert.ToSqlString(RETURNCARD_ID)+"'";
			}
			if (RETURNCARD_DATE != null && RETURNCARD_DATE.Trim().Length!=0)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="returncard_date";
				tmpSql+=RETURNCARD_DATE;
			}
			if (LEAVE_TEXT != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="leave_text";
				tmpSql+="'"+StringConvert.ToSqlString(LEAVE_TEXT)+"'";
			}
			if (DEF0 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def0";
				tmpSql+="'"+StringConvert.ToSqlString(DEF0)+"'";
			}
			if (DEF1 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def1";
				tmpSql+="'"+StringConvert.ToSqlString(DEF1)+"'";
			}
			if (DEF2 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def2";
				tmpSql+="'"+StringConvert.ToSqlString(DEF2)+"'";
			}
			if (DEF3 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def3";
				tmpSql+="'"+StringConvert.ToSqlString(DEF3)+"'";
			}
			if (DEF4 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def4";
				tmpSql+="'"+StringConvert.ToSqlString(DEF4)+"'";
			}
			if (DEF5 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def5";
				tmpSql+="'"+StringConvert.ToSqlString(DEF5)+"'";
			}
			if (DEF6 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def6";
				tmpSql+="'"+StringConvert.ToSqlString(DEF6)+"'";
			}
			if (DEF7 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def7";
				tmpSql+="'"+StringConvert.ToSqlString(DEF7)+"'";
			}
			if (DEF8 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def8";
				tmpSql+="'"+StringConvert.ToSqlString(DEF8)+"'";
			}
			if (DEF9 != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="def9";
				tmpSql+="'"+StringConvert.ToSqlString(DEF9)+"'";
			}
			if (REMARK != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="remark";
				tmpSql+="'"+StringConvert.ToSqlString(REMARK)+"'";
			}
			if (IDENCOMPANY != null)
			{
				strSql+=",";
				tmpSql+=",";
				strSql+="idencompany";
				tmpSql+="'"+StringConvert.ToSqlString(IDENCOMPANY)+"'";
			}
			// The finished statement has the shape INSERT INTO Employee(emp_id,card_id,...) VALUES
			// ('E0100','C9',...), listing only the included columns.
			strSql+=tmpSql+")";
			try
			{
				BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				result=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return result;
		}
		/// <summary>
		/// 插入多条记录
		/// </summary>
		/// <param name="dv">[IN]客户化数据集</param>
		/// <returns>插入是否成功</returns>
		public virtual bool InsertRows(DataView dv)
		{
			// Every row is written as INSERT, whether or not its key already exists in Employee;
			// no UPDATE or DELETE path is taken here.
			bool result=false;
			try
			{
				//获取属性与字段对照
				System.Collections.ArrayList maps =new System.Collections.ArrayList();
				// Uses the same column mapping as UpdateRows: known names present in dv.Table, in
				// SyrarelEmployeeEnColumn.Columns order.
				for(int i=0;i<SyrarelEmployeeEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[SyrarelEmployeeEnColumn.Columns[i]]!=null)
					{
						maps.Add(SyrarelEmployeeEnColumn.Columns[i]);
					}
				}
				//启动事务控制
				BusinessParams.EastRiverDBAccess.BeginTransaction();
				// Every row the view currently shows is inserted, whatever its row state, so the
				// caller's RowStateFilter decides which rows are sent. Unlike UpdateRows, this
				// method leaves that filter unchanged.
				for(int i=0;i<dv.Count;i++)
				{
					string strSql="INSERT INTO Employee (";
					for(int j=0;j<maps.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=maps[j];
					}
					strSql+=") VALUES (";
					// A DBNull emp_id reads as empty through ToString and also gets a key from
					// NewID. A whitespace key passes this Length check and is sent as typed. The
					// new key is written into the row before its VALUES are built.
					if (dv[i]["emp_id"]==null || dv[i]["emp_id"].ToString().Length==0) dv[i]["emp_id"]=NewID;
					for(int j=0;j<maps.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						// Blank values (after Trim) become SQL null. Other values are quoted
						// untrimmed, so surrounding spaces reach the database.
						if(dv[i][maps[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{							
							strSql+="'"+StringConvert.ToSqlString(dv[i][maps[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					// A failing row ends the loop. The catch then calls EndTransaction(false) and
					// skips AcceptChanges, so the view keeps its pending states and the keys NewID
					// wrote into earlier rows.
					BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				}
				//提交事务
				BusinessParams.EastRiverDBAccess.EndTransaction(true);
				//接收所有更改
				dv.Table.AcceptChanges();
				// AcceptChanges marks every row in the table Unchanged, including rows hidden by
				// the caller's filter that were not inserted here.
				result=true;
			}
			catch(Exception e)
			{
				//回退事务
				BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return result;
		}
		#endregion
	}
}
