/*
 * Reads water and electricity fee data for one month as DataViews: a per-employee monthly summary
 * from t_WaterElecfees, and the rows that the p_lodgAddWaterfeesElecfees procedure returns for
 * adding a month. When IsShowChineseColumnName is set, Chinese captions are put on selected
 * columns. Errors go to ProcessException, and the DataView is still returned: null if the query
 * itself failed, or the filled view if a later step failed.
 */
using System;
using System.Data;
using rennenex.db;
using rennenex.business;

namespace humanresource.business.bo
{


	/// <summary>
	/// 水电费BO
	/// </summary>
	public class WaterelecfeesBO:DefaultWaterelecfeesBO, humanresource.business.bi.WaterelecfeesBI
	{
		/// <summary>
		/// 检索月份的所有信息
		/// </summary>
		/// <param name="month"></param>
		/// <returns></returns>
		public DataView GetSumWaterElecfees(string month)
		{
			DataView dv =null;
			try
			{
				// Each row's fee minus its allowance is clipped at zero before summing: water 30
				// with an allowance of 50 adds 0, not -20, so surplus allowance on one row never
				// lowers another row's charge. Allowances, management fees, deductions and
				// compensation are summed as stored.
				string strSQL = @" SELECT monthname,employeeno,sum(CASE WHEN waterfees-WATERFEESallowance>0 THEN waterfees-WATERFEESallowance  ELSE 0 end ) AS waterfees ,
                                    sum(CASE WHEN ELECFEES-ELECPRICESallowance>0 THEN ELECFEES-ELECPRICESallowance ELSE 0 end) as ELECFEES,
                                    sum(MANAGEFEES) AS MANAGEFEES,
                                    sum(WATERFEESallowance) AS WATERFEESallowance,
                                    sum(ELECPRICESallowance) AS ELECPRICESallowance,
                                    sum(deductwaterfee) as deductwaterfee,
                                    sum(deductelecprice) as deductelecprice,sum(compensate) as compensate
                                    FROM t_WaterElecfees
									WHERE monthname= '"+month.ToString().Replace("'", "''")+"'";

				strSQL+="GROUP BY monthname,employeeno";

				dv=DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL,"t_roomfees");
				if (IsShowChineseColumnName)
				{
					// Only six columns get captions; ELECFEES, deductwaterfee, deductelecprice and
					// compensate keep their SQL names. DataTable column lookup ignores case when
					// the name is unique, so WATERFEES finds the waterfees alias.
					dv.Table.Columns["monthname"].Caption="月份";//月份
					dv.Table.Columns["employeeno"].Caption="员工编号";//员工编号
                    dv.Table.Columns["WATERFEES"].Caption="水费";
                    dv.Table.Columns["MANAGEFEES"].Caption = "物业费";
					dv.Table.Columns["WATERFEESallowance"].Caption="水费补贴费";
					dv.Table.Columns["ELECPRICESallowance"].Caption="电费补贴费";
					
				}


			}
			catch (Exception err)
			{
				ProcessException("检索数据集失败",err.Message);
			}
			return dv;	
		
		}

        /// <summary>
        /// 检索出月份添加所需要的列
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public DataView GetAddWaterElecfees(string month)
        {
            DataView dv = null;
            try
            {
                // The month goes to the procedure as one quoted string argument, with any single
                // quotes doubled.
                string strSQL = @" exec p_lodgAddWaterfeesElecfees '" + month.ToString().Replace("'", "''") + "'";

                dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL, "t_roomfees");
                if (IsShowChineseColumnName)
                {
                    dv.Table.Columns["dormitoryname"].Caption = "宿舍名称";
                    dv.Table.Columns["roomid"].Caption = "房间编号";
                    dv.Table.Columns["dormitoryid"].Caption = "宿舍编号";
                    dv.Table.Columns["roomno"].Caption = "房间号";
                    dv.Table.Columns["watermeterstart"].Caption = "用水月初值";
                    dv.Table.Columns["watermeterend"].Caption = "用水月未值";
                    dv.Table.Columns["danWaterPricee"].Caption = "水单价";
                    dv.Table.Columns["WaterPricee"].Caption = "水费";
                    dv.Table.Columns["elecmeterstart"].Caption = "用电月初值";
                    dv.Table.Columns["elecmeterend"].Caption = "用电月未值";
                    dv.Table.Columns["danElecPrice"].Caption = "电单价";
                    dv.Table.Columns["ElecPrice"].Caption = "电费";
                    dv.Table.Columns["managefees"].Caption = "物业费";

                    dv.Table.Columns["bednumber"].Caption = "房间人数";
                    dv.Table.Columns["cout"].Caption = "房间实际人数";
                }
                // Setting Expression turns these two columns into read-only computed ones that
                // replace the procedure's values and recalculate when a meter reading or unit
                // price changes: water start 120, end 135 and price 2.5 give 37.5. Both are set
                // whether or not captions are shown.
                dv.Table.Columns["WaterPricee"].Expression = "(watermeterend-watermeterstart)*danWaterPricee";
                dv.Table.Columns["ElecPrice"].Expression = "(elecmeterend-elecmeterstart)*danElecPrice";



            }
            catch (Exception err)
            {
                ProcessException("检索数据集失败", err.Message);
            }
            return dv;

        }
	}
}
