/*
 * EmprecruitBO adds resume-specific work on t_emprecruit to DefaultEmprecruitBO. It provides a
 * listing joined to the custom-column table, a keyword filter builder, photo read and write for
 * three database types, and loading by net resume number. InEmployee turns a resume into an
 * employee. It chains QueryByCondition, EmployeeBO.InsertRows, a DocumentBO for the photo and a
 * custom-column business object, and ends with this object's Update. RECRUITID is set on this
 * instance first, so GetImage and Update act on the same resume. Errors are passed to
 * ProcessException, and callers get null, false or an empty string.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.IO;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;
using static humanresource.business.ABusinessFactory;

namespace humanresource.business.bo
{
	using static humanresource.business.ABusinessParams;
	/// <summary>
	/// 简历
	/// </summary>
	public class EmprecruitBO : DefaultEmprecruitBO,EmprecruitBI
	{
		/// <summary>
		/// Resolved once when the object is built. InEmployee uses it to map a department-position
		/// id to a department id and a position name.
		/// </summary>
		private DeptPositionBI _deptpositionbi = ABusinessFactory.BusinessFactory.DeptPositionBI;		

		/// <summary>
		/// 按条件检索
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try 
			{
				// The LEFT OUTER JOIN keeps resumes that have no custom-column row. b.* appends
				// whatever custom columns that table holds, and the results are sorted newest
				// first by indate.
				string strSql = @"SELECT recruitid,deptid,employeeid,employeename,idcardno,sex,people,birthday,birthplace,tempidcardno,politics,degree,positionname,sourcename,telephone,mobile,email,othercontact,address,contactaddress,resume,indate,currentstate,marriage,lastschool,major,remark,netresumeno,b.* FROM t_emprecruit LEFT OUTER JOIN dbo.t_customercolumn_emprecruit b ON  t_emprecruit.recruitid = b.customercolumn_emprecruitid";
				if(strWhere != null && strWhere.Length > 0) 
				{
					strSql += " WHERE " + strWhere;
				}
                strSql += " order by indate desc";
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_emprecruit");
				if(IsShowChineseColumnName) 
				{
					dv.Table.Columns["recruitid"].Caption =	@"编号";
					dv.Table.Columns["deptid"].Caption =	@"部门编号";
					dv.Table.Columns["employeeid"].Caption =	@"员工编号";
					dv.Table.Columns["employeename"].Caption =	@"姓名";
					dv.Table.Columns["idcardno"].Caption =	@"身份证号";
					dv.Table.Columns["sex"].Caption =	@"性别";
					dv.Table.Columns["people"].Caption =	@"民族";
					dv.Table.Columns["birthday"].Caption =	@"出生年月";
					dv.Table.Columns["birthplace"].Caption =	@"籍贯";
					dv.Table.Columns["tempidcardno"].Caption =	@"暂住证号";
					dv.Table.Columns["politics"].Caption =	@"政治面貌";
					dv.Table.Columns["degree"].Caption =	@"文化程度";
					dv.Table.Columns["positionname"].Caption =	@"应聘职务";
					dv.Table.Columns["sourcename"].Caption =	@"渠道来源";
					dv.Table.Columns["telephone"].Caption =	@"联系电话";
					dv.Table.Columns["mobile"].Caption =	@"手机";
					dv.Table.Columns["email"].Caption =	@"电子邮件";
					dv.Table.Columns["othercontact"].Caption =	@"其他联系";
					dv.Table.Columns["address"].Caption =	@"家庭地址";
					dv.Table.Columns["contactaddress"].Caption =	@"联系地址";
					dv.Table.Columns["resume"].Caption =	@"简历";
					dv.Table.Columns["indate"].Caption =	@"登记日期";
					dv.Table.Columns["currentstate"].Caption =	@"当前状态";
					dv.Table.Columns["marriage"].Caption =	@"婚姻状况";
					dv.Table.Columns["lastschool"].Caption =	@"毕业院校";
					dv.Table.Columns["major"].Caption =	@"专业";
					dv.Table.Columns["remark"].Caption =	@"备注";
					dv.Table.Columns["netresumeno"].Caption =	@"网络编号";
				}
				
				//remove some columns for user don't known.
				dv.Table.Columns.Remove("customercolumn_emprecruitid");
			}
			catch(Exception err) 
			{
				ProcessException("检索数据集失败",err.Message);
			}
			return dv;
		}

		/// <summary>
		/// Query Key String
		/// </summary>
		/// <param name="txtstring"></param>
		/// <param name="isEnglish"></param>
		/// <returns></returns>
		public string GetQueryKeyString(string txtstring,bool isEnglish) 
		{
			try 
			{
				// Both single quotes and '[' are replaced with two single quotes before the text
				// is placed inside the LIKE patterns.
				txtstring = txtstring.Replace("'", "''");
				txtstring = txtstring.Replace("[", "''");
				StringBuilder sb = null;
				sb = new StringBuilder(@"employeename{0}" + txtstring
					+ @"{1} or degree{0}" + txtstring
					+ @"{1} or sex{0}" + txtstring
					+ @"{1} or birthplace{0}" + txtstring
					+ @"{1} or  address{0}" + txtstring
					+ @"{1} or  contactaddress{0}" + txtstring
					+ @"{1} or  currentstate{0}" + txtstring
					+ @"{1} or  idcardno{0}" + txtstring
					+ @"{1} or  people{0}" + txtstring
					+ @"{1} or  politics{0}" + txtstring
					+ @"{1} or  positionname{0}" + txtstring
					+ @"{1} or  sourcename{0}" + txtstring
					+ @"{1} or  tempidcardno{0}" + txtstring
					+ @"{1} or  telephone{0}" + txtstring
					+ @"{1}"
					);
				// The placeholders are expanded after the string is built. For the text "Li" the
				// result reads "employeename like '%Li%' or degree like '%Li%' ... or  telephone
				// like '%Li%'". The isEnglish parameter is not read.
				sb.Replace("{0}", " like '%");
				sb.Replace("{1}", "%'");
				return sb.ToString();
			}
			catch 
			{
				// This is reached, for example, when txtstring is null and Replace throws.
				return string.Empty;
			}
		}

		/// <summary>
		/// 获取照片
		/// </summary>
		/// <returns></returns>
		public byte[] GetImage()
		{
			try 
			{
				string sql = "select photo from t_emprecruit where recruitid='" + StringConvert.ToSqlString(RECRUITID) + "'";
				object[] arrRecord = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if(arrRecord != null && arrRecord.Length > 0) 
				{							
					// A database null gives an empty string from ToString, so a missing photo
					// returns null. A byte array gives its type name, which is never empty, so it
					// passes on to the cast.
					if(arrRecord[0] != null && arrRecord[0].ToString().Length > 0) 
					{					
						byte[] bytImage = (byte[])arrRecord[0];							
						return bytImage;
					}
					else 
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			catch(Exception err) 
			{
				ProcessException("获取照片失败",err.Message);
				return null;
			}			
		}

		/// <summary>
		/// 设置照片
		/// </summary>
		/// <param name="imgarray"></param>
		/// <returns></returns>
		public bool SetImage(byte[] imgarray)
		{
			bool br = false;
			try 
			{
				string strConnection = BusinessParams.ConnectionString;
				// OLE DB and ODBC use positional '?' markers, so @photo is replaced for those two
				// paths. The MSSQL path keeps the named parameter.
				string sql = "update t_emprecruit set photo=@photo where recruitid='" + StringConvert.ToSqlString(RECRUITID) + "'";

				if(BusinessParams.DBType.Equals(DBType.Ole))
				{     
					OleDbConnection connection = new OleDbConnection(strConnection);
					connection.Open();
					OleDbCommand command = new OleDbCommand(sql.Replace("@photo","?"),connection);
					command.Parameters.Add("@photo",imgarray);
					command.ExecuteNonQuery();
					connection.Close();	
				}
				else if(BusinessParams.DBType.Equals(DBType.MSSQL))
				{
					IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
					param.ParameterName = "@photo";
					// Only this path maps a null array to DBNull. The OLE DB and ODBC paths pass
					// the array as it is.
					param.Value = imgarray != null ? (object)imgarray : System.DBNull.Value;
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql, new IDataParameter[]{param});
				}
				else if(BusinessParams.DBType.Equals(DBType.ODBC))
				{
					OdbcConnection connection = new OdbcConnection(strConnection);
					connection.Open();
					OdbcCommand command = new OdbcCommand(sql.Replace("@photo","?"),connection);
					command.Parameters.Add("@photo",imgarray);
					command.ExecuteNonQuery();
					connection.Close();	
				}
				// If DBType matches none of the three branches, nothing is executed and the method
				// still returns true.
				br = true;
			}
			catch(Exception err) 
			{
				ProcessException("设置照片失败",err.Message);
			}
			return br;
		}

		/// <summary>
		/// 更新照片从文件
		/// </summary>
		/// <param name="strPath"></param>
		/// <returns></returns>
		public bool UpdateImageFromFile(string strPath)
		{	
			bool br = false;
			// An empty IDValue fails before the file is opened.
			if(IDValue == null || IDValue.Length == 0) 
			{
				ProcessException("更新照片失败","简历编号不能为空！");
				br = false;
			}
			else
			{
				try 
				{
					FileStream fstr = new FileStream (strPath,FileMode.Open,FileAccess.Read);
					byte[] imgarray = new byte[fstr.Length];
					// The whole file is read into a buffer sized from its length and then passed
					// to SetImage.
					fstr.Read (imgarray,0,(int)fstr.Length);
					fstr.Close();
					br = SetImage(imgarray);
				}
				catch (Exception err) 
				{
					ProcessException("更新照片失败",err.Message);
					br = false;
				}
			}
			return br;
		}

		/// <summary>
		/// 编入员工
		/// </summary>
		/// <param name="recruitID"></param>
		/// <param name="deptpositionid"></param>
		/// <param name="startdate"></param>
		/// <param name="deptid"></param>
		/// <returns></returns>
		public string InEmployee(string recruitID,string deptpositionid,string startdate,string deptid) 
		{
			string strEmployeeID = null;
			try 
			{
				// The resume is reloaded as a DataView because EmployeeBO.InsertRows and the
				// custom-column insert both take a view. Setting RECRUITID makes the later
				// GetImage and Update calls act on this resume.
				DataView dv = QueryByCondition("recruitid='" + StringConvert.ToSqlString(recruitID) + "'");
				this.RECRUITID = recruitID;
				if(dv != null && dv.Count > 0) 
				{
					EmployeeBO eBO = new EmployeeBO();
					// The department is chosen in this order: the department-position id (which
					// also resets the position name), then the explicit deptid, then the
					// department already stored on the resume. If none of these is available, the
					// method fails and returns null.
					if(deptpositionid != null)
					{
						//修改职务，使之与部门配套
						dv[0]["deptid"] = _deptpositionbi.GetDeptIDByID(deptpositionid);
						dv[0]["positionname"] = _deptpositionbi.GetPositionNameByID(deptpositionid);
					}
					else if(deptid != null) 
					{
						dv[0]["deptid"] = deptid;
					}
					else
					{
						if(dv[0]["deptid"].ToString().Length == 0) 
						{
							ProcessException("编入员工失败","部门不能为空！");
							return null;
						}
					}

					// Employee-only columns are added to the view when missing, so InsertRows can
					// write them. New employees start with the status "试用".
					if(dv.Table.Columns.IndexOf("status") < 0) 
					{
						dv.Table.Columns.Add("status");							
					}
					dv[0]["status"] = "试用";

					if(dv.Table.Columns.IndexOf("startdate") < 0) 
					{
						dv.Table.Columns.Add("startdate");							
					}
					dv[0]["startdate"] = startdate;
				
					// The department supplies a prefix and a digit count used to build the
					// employee number. For example, with prefix "A" and digit "4" the format is
					// "0000", so if GetNewEmployeeNo returns 7 the number becomes "A0007". An
					// empty digit value leaves employeeno unset.
					DataView dvDept = eBO.GetDeptPrefix(dv[0]["deptid"].ToString());
					string prefix,digit;
					int ldigit;
					string strdigit;
					if(dvDept != null && dvDept.Count > 0) 
					{
						prefix = dvDept[0]["prefix"].ToString();
						digit = dvDept[0]["digit"].ToString();
						if(digit != null && digit.Length >0) 
						{
							ldigit = int.Parse(digit);
							strdigit = new string('0',ldigit);
							if(dv.Table.Columns.IndexOf("employeeno") < 0) 
							{
								dv.Table.Columns.Add("employeeno");							
							}
							dv[0]["employeeno"] = prefix + eBO.GetNewEmployeeNo(prefix).ToString(strdigit);
						}
					}

					//insert
					if(eBO.InsertRows(dv)) 
					{
						// The new employee id is read back from the view after the insert and
						// returned on success.
						strEmployeeID = dv[0]["employeeid"].ToString();
						//pic
						DocumentBO dBO = new DocumentBO();
						dBO.DOCUMENTNAME = dv[0]["employeename"] + @"工作照";
						dBO.DOCUMENTTYPE = @"照片";
						dBO.CHANGEDATE = DateTime.Now.ToString("yyyy-MM-dd");
						dBO.CREATEDATE = dBO.CHANGEDATE;
						dBO.EMPLOYEEID = strEmployeeID;
						dBO.FILENAME = strEmployeeID + ".jpg";
						
						// The photo document record is created even when the resume has no photo.
						// pictureid is set, and the employee updated, only when image bytes exist
						// and SetEmployeeImage succeeds.
						if(dBO.Insert()) 
						{
							byte[] bytImage = GetImage();
							if(bytImage != null && bytImage.Length > 0) 
							{					
								if(dBO.SetEmployeeImage(bytImage)) 
								{
									if(dv.Table.Columns.IndexOf("pictureid") < 0) 
									{
										dv.Table.Columns.Add("pictureid");							
									}
									dv[0]["pictureid"] = dBO.DOCUMENTID;
									eBO.UpdateRows(dv);
								}												
							}
						}

						//custom column
						CustomerColumnBI cBO = ABusinessFactory.BusinessFactory.CreateEmployeeCustomerColumnBI();
						// The employeeid column is renamed to empid before the custom-column
						// insert, so the lines below read the id as "empid".
						dv.Table.Columns["employeeid"].ColumnName = "empid";
						cBO.InsertRows(dv);

						//recruit
						EMPLOYEEID = dv[0]["empid"].ToString();
						DEPTID = dv[0]["deptid"].ToString(); 
						CURRENTSTATE = @"已录用";
						// The resume is finally stamped with the new employee id, the department
						// and the state "已录用".
						this.Update();
					}
				}
			}
			catch(Exception err) 
			{
				ProcessException("编入员工失败",err.Message);
			}
			return strEmployeeID;
		}

		/// <summary>
		/// 通过网络编号检索
		/// </summary>
		/// <param name="netno"></param>
		/// <returns></returns>
		public bool RetrieveByNetNo(string netno) 
		{
			bool br = false;
			try 
			{
				// Selects the same columns as QueryByCondition but without the join, so the array
				// indexes 0 to 27 follow this SELECT order. No match leaves the properties
				// unchanged and returns false.
				string sql = @"SELECT recruitid,deptid,employeeid,employeename,idcardno,sex,people,birthday,birthplace,tempidcardno,politics,degree,positionname,sourcename,telephone,mobile,email,othercontact,address,contactaddress,resume,indate,currentstate,marriage,lastschool,major,remark,netresumeno FROM t_emprecruit WHERE netresumeno='" + StringConvert.ToSqlString(netno) + "'";
				object[] arrRecord = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if(arrRecord != null) 
				{
					RECRUITID = arrRecord[0].ToString();
					DEPTID = arrRecord[1].ToString();
					EMPLOYEEID = arrRecord[2].ToString();
					EMPLOYEENAME = arrRecord[3].ToString();
					IDCARDNO = arrRecord[4].ToString();
					SEX = arrRecord[5].ToString();
					PEOPLE = arrRecord[6].ToString();
					BIRTHDAY = arrRecord[7].ToString();
					BIRTHPLACE = arrRecord[8].ToString();
					TEMPIDCARDNO = arrRecord[9].ToString();
					POLITICS = arrRecord[10].ToString();
					DEGREE = arrRecord[11].ToString();
					POSITIONNAME = arrRecord[12].ToString();
					SOURCENAME = arrRecord[13].ToString();
					TELEPHONE = arrRecord[14].ToString();
					MOBILE = arrRecord[15].ToString();
					EMAIL = arrRecord[16].ToString();
					OTHERCONTACT = arrRecord[17].ToString();
					ADDRESS = arrRecord[18].ToString();
					CONTACTADDRESS = arrRecord[19].ToString();
					RESUME = arrRecord[20].ToString();
					INDATE = arrRecord[21].ToString();
					CURRENTSTATE = arrRecord[22].ToString();
					MARRIAGE = arrRecord[23].ToString();
					LASTSCHOOL = arrRecord[24].ToString();
					MAJOR = arrRecord[25].ToString();
					REMARK = arrRecord[26].ToString();
					NETRESUMENO = arrRecord[27].ToString();
					br = true;
				}
			}
			catch(Exception err) 
			{
				ProcessException("检索单条记录失败",err.Message);
			}
			return br;
		}
	}
}
