/*
 * Keeps an employee in step with two external tables while the base EmployeeBO handles the local
 * record: an EmpBO row and a t_item row of item class 3, both keyed by the same fitemid and
 * matched by employee number. Insert and Update fill both helper objects from the employee's
 * properties and write them only after the base write succeeds, while Delete removes them before
 * the base delete. Multi-row insert, multi-row update and delete by condition are all refused, so
 * callers work one record at a time, and DeleteByIDs just loops over Delete.
 */
using System;
using System.Data;
using rennenex.db;
using rennenex.business;
using rennenex.business.util;

namespace humanresource.business.bo
{
	using static humanresource.business.ABusinessParams;
	/// <summary>
	/// 与金蝶数据库同步的员工BO
	/// </summary>
	public class Jindie2EmployeeBO : EmployeeBO 
	{
        /// <summary>
        /// Each helper lives as long as this object; Insert and Update reassign their data
        /// properties on every call before writing.
        /// </summary>
        private humanresource.business.bi.EmpBI _empbo = new humanresource.business.bo.EmpBO();
        private humanresource.business.bi.ItemBI _itembo = new humanresource.business.bo.ItemBO();
		
		/// <summary>
		/// Only _empbo's FireBusinessError is routed to this object's ProcessException; no handler
		/// is attached to _itembo here.
		/// </summary>
		public Jindie2EmployeeBO(): base()
		{
			//添加错误处理事件
			_empbo.FireBusinessError +=new BusinessErrorEventHandler(_eremployeebi_FireBusinessError);
		}
		/// <summary>
		/// Doubles single quotes so that EMPLOYEENO stays inside its SQL literal in the conditions
		/// below.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		public override bool Delete()
		{	
			// Retrieve must succeed for the current IDValue before anything is deleted; the
			// EMPLOYEENO it leaves on this object drives both external conditions.
			if (Retrieve())
			{
				string strcondition = "FNumber='" + SqlQuote(EMPLOYEENO)+"'";
				// Deletion goes from the external employee row to the class-3 t_item row to the
				// local record; a false at any step returns at once and leaves the earlier
				// deletions in place.
				if (_empbo.DeleteByCondition(strcondition))
				{
					//删除会计科目
					string strcondition3 = "FItemClassID=3 and FNumber='" + SqlQuote(EMPLOYEENO)+"'";
					if (_itembo.DeleteByCondition(strcondition3))
					{
						return base.Delete();//调用基类的
					}
					else 
					{
						return false;
					}
				}
				else 
				{
					return false;
				}			
			}
			else 
			{
				ProcessException("删除失败","员工编号不存在！");
				return false;
			}
		}
		public override bool DeleteByCondition(string strWhere)
		{	
			// Every condition is refused; DeleteByIDs is the way to remove several records, one
			// Delete at a time.
			ProcessException("删除多行失败", "如果连接了金蝶数据库，只能单行删除！");
			return false;		
		}
		public override bool DeleteByIDs(string[] selectedids)
		{	
			// Deletes in array order and stops at the first failure, so ids handled earlier stay
			// deleted; an empty array returns true.
			for (int i=0;i<selectedids.Length;i++)
			{				
				this.IDValue =selectedids[i];
				if (Delete())
				{
				}
				else 
				{
					return false;
				}
			}
			return true;						

		}
		public override bool Insert()
		{
			
            try
            {
                // The new key is one more than the largest fitemid, e.g. 57 becomes 58, and the
                // t_item row and the EmpBO row share it. If max comes back NULL, the conversion
                // throws and the catch returns false; if no record comes back at all, false is
                // returned without an error report.
                string strSQL = "SELECT max(fitemid) FROM t_item";
                object[] objrecord1 = BusinessParams.EastRiverDBAccess.QueryOneRecord(strSQL);

                if (objrecord1 != null)
                {
                    int id = (Convert.ToInt32(objrecord1[0].ToString()) + 1);
                    _itembo.NewID = id.ToString();
                    //会计科目
                    _itembo.FITEMCLASSID = "3";//0:科目;1:性质;2:地区;3:职员;4:币种，5:部门;6:客户;7:供应商;8:仓库;9:存货
                    _itembo.FEXTERNID = "-1";
                    _itembo.FNUMBER = EMPLOYEENO;
                    _itembo.FPARENTID = "0";
                    _itembo.FLEVEL = "1";
                    _itembo.FDETAIL = "1";//明细科目标志 1为明细
                    _itembo.FNAME = EMPLOYEENAME;
                    _itembo.FUNUSED = "0";
                    _itembo.FBRNO = "0";
                    _itembo.FFULLNUMBER = EMPLOYEENO;
                    _itembo.FDIFF = "0";
                    _itembo.FDELETED = "0";
                    _itembo.FSHORTNUMBER = EMPLOYEENO;
                    _itembo.FFULLNAME = EMPLOYEENAME;
                    _itembo.FGRCOMMONID = "-1";//辅助核算公共记录ID
                    _itembo.FSYSTEMTYPE = "1";//科目类型 0资产 1负债 2权益3成本 4损益5表外 6费用
                    _itembo.FUSESIGN = "0";//核算标识
                    _itembo.FACCESSORY = "0";
                    _itembo.FGRCONTROL = "-1";//科目参与控制的控件数量 =-1 表示没有控件

                    _empbo.NewID = id.ToString();

                    // Only a SEX of exactly 男 gets 1068; any other value, null or empty included,
                    // gets 1069.
                    if (SEX == "男")
                        _empbo.FGENDER = "1068";
                    else
                        _empbo.FGENDER = "1069";
                    _empbo.FBIRTHDAY = BIRTHDAY;
                    _empbo.FEMAIL = EMAIL;
                    _empbo.FADDRESS = ADDRESS;
                    _empbo.FPHONE = TELEPHONE;
                    _empbo.FDUTY = "0";
                    _empbo.FDEGREE = "0";
                    _empbo.FHIREDATE = STARTDATE;
                    _empbo.FLEAVEDATE = OUTDATE;
                    _empbo.FEMPGROUPID = "0";
                    _empbo.FITEMDEPID = "0";//对应的会计科目ID
                    _empbo.FBANKID = "0";
                    _empbo.FBRNO = "0";
                    _empbo.FNAME = EMPLOYEENAME;
                    _empbo.FPARENTID = "0";
                    _empbo.FDELETED = "0";
                    _empbo.FDEPARTMENTID = "0";
                    _empbo.FEMPGROUPID = "0";
                    _empbo.FNUMBER = EMPLOYEENO;
                    _empbo.FSHORTNUMBER = EMPLOYEENO;
                    _empbo.FISCREDITMGR = "0";
                    _empbo.FCREDITPERIOD = "0";
                    _empbo.FCREDITLEVEL = "0";
                    _empbo.FPROFESSIONALGROUP = "0";
                    _empbo.FOPERATIONGROUP = "0";
                    _empbo.FJOBTYPEID = "0";
                    _empbo.FALLOTPERCENT = "0";
                    _empbo.FOTHERAPACCTID = "0";
                    _empbo.FOTHERARACCTID = "0";
                    _empbo.FPREAPACCTID = "0";
                    _empbo.FPREARACCTID = "0";
                    // The local insert runs first. False is returned if either external insert
                    // fails; rows already inserted are not removed.
                    if (base.Insert())
                    {
                        // The && stops at the first false, so a failed t_item insert means the
                        // EmpBO insert is never tried.
                        return _itembo.Insert() && _empbo.Insert();
                    }
                    return false;
                }
            }
            catch (Exception err)
            {
                ProcessException("插入记录失败", err.Message);
            }
            return false;
        }
		public override bool InsertRows(DataView dv)
		{
			// Every DataView is refused, whatever its row count, even one holding a single row.
			ProcessException("增加多行失败","如果连接了金蝶数据库，一次只能增加一条记录！");
			return false;		
		}
		public override bool Update()
		{
			// A null or empty IDValue is treated as a record not yet stored, so the call becomes
			// an Insert.
			if (this.IDValue == null || this.IDValue.Length ==0)
			{		
				return Insert();
			}
			else
			{
				try 
				{
                    // A fresh EmployeeBO reads the stored record, so the t_item lookup uses the
                    // employee number as saved, not the possibly edited EMPLOYEENO on this object;
                    // an employee whose number was changed still finds its external rows.
                    humanresource.business.bi.EmployeeBI _eremp = new humanresource.business.bo.EmployeeBO();
                    _eremp.IDValue = this.IDValue;
                    if (_eremp.Retrieve())
                    {
                        //会计科目
                        string s = "SELECT fitemid FROM t_item where fnumber='" + SqlQuote(_eremp.EMPLOYEENO) + "'";
                        object[] objrecord = BusinessParams.EastRiverDBAccess.QueryOneRecord(s);
                        // If Retrieve fails or no t_item row has the stored number, nothing is
                        // written and false is returned without an error report.
                        if (objrecord != null)
                        {
                            // The one fitemid found becomes the key of both helpers, matching the
                            // shared key that Insert assigns.
                            _itembo.IDValue = objrecord[0].ToString();
                            _itembo.FITEMCLASSID = "3";//0:科目;1:性质;2:地区;3:职员;4:币种，5:部门;6:客户;7:供应商;8:仓库;9:存货
                            _itembo.FEXTERNID = "-1";
                            _itembo.FNUMBER = EMPLOYEENO;
                            _itembo.FPARENTID = "0";
                            _itembo.FLEVEL = "1";
                            _itembo.FDETAIL = "1";//明细科目标志 1为明细
                            _itembo.FNAME = EMPLOYEENAME;
                            _itembo.FUNUSED = "0";
                            _itembo.FBRNO = "0";
                            _itembo.FFULLNUMBER = EMPLOYEENO;
                            _itembo.FDIFF = "0";
                            _itembo.FDELETED = "0";
                            _itembo.FSHORTNUMBER = EMPLOYEENO;
                            _itembo.FFULLNAME = EMPLOYEENAME;
                            _itembo.FGRCOMMONID = "-1";//辅助核算公共记录ID
                            _itembo.FSYSTEMTYPE = "1";//科目类型 0资产 1负债 2权益3成本 4损益5表外 6费用
                            _itembo.FUSESIGN = "0";//核算标识
                            _itembo.FACCESSORY = "0";
                            _itembo.FGRCONTROL = "-1";//科目参与控制的控件数量 =-1 表示没有控件

                            _empbo.IDValue = objrecord[0].ToString();
                            if (SEX == "男")
                                _empbo.FGENDER = "1068";
                            else
                                _empbo.FGENDER = "1069";
                            _empbo.FBIRTHDAY = BIRTHDAY;
                            _empbo.FEMAIL = EMAIL;
                            _empbo.FADDRESS = ADDRESS;
                            _empbo.FPHONE = TELEPHONE;
                            _empbo.FDUTY = "0";
                            _empbo.FDEGREE = "0";
                            _empbo.FHIREDATE = STARTDATE;
                            _empbo.FLEAVEDATE = OUTDATE;
                            _empbo.FEMPGROUPID = "0";
                            _empbo.FITEMDEPID = "0";//对应的会计科目ID
                            _empbo.FBANKID = "0";
                            _empbo.FBRNO = "0";
                            _empbo.FNAME = EMPLOYEENAME;
                            _empbo.FPARENTID = "0";
                            _empbo.FDELETED = "0";
                            _empbo.FDEPARTMENTID = "0";
                            _empbo.FEMPGROUPID = "0";
                            _empbo.FNUMBER = EMPLOYEENO;
                            _empbo.FSHORTNUMBER = EMPLOYEENO;
                            _empbo.FISCREDITMGR = "0";
                            _empbo.FCREDITPERIOD = "0";
                            _empbo.FCREDITLEVEL = "0";
                            _empbo.FPROFESSIONALGROUP = "0";
                            _empbo.FOPERATIONGROUP = "0";
                            _empbo.FJOBTYPEID = "0";
                            _empbo.FALLOTPERCENT = "0";
                            _empbo.FOTHERAPACCTID = "0";
                            _empbo.FOTHERARACCTID = "0";
                            _empbo.FPREAPACCTID = "0";
                            _empbo.FPREARACCTID = "0";
                            // As in Insert, false is returned if either external update fails.
                            if (base.Update())
                            {
                                // As in Insert, the && skips the EmpBO update once the t_item
                                // update returns false.
                                return _itembo.Update() && _empbo.Update();
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
				} 
				catch (Exception err) 
				{
					ProcessException("更新记录失败",err.Message);
				}
			}        
			return false;
		}
		public override bool UpdateRows(DataView dv)
		{
			// Every DataView is refused, the same way InsertRows refuses them.
			ProcessException("更新多行失败","如果连接了金蝶数据库，只能更新一条记录！");
			return false;
		}
		private void _eremployeebi_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// _empbo's operation text and message are passed on unchanged, so they surface through
			// this object's own error reporting.
			ProcessException(e.OperateInfo,e.ErrMsg);
		}
	}
}
