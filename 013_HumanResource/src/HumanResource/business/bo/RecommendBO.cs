/*
 * Lets a single recommendation record be loaded by the person recommended, not only by the
 * recommendation's own ID; all other persistence comes unchanged from DefaultRecommendBO.
 */
using System;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo {
    /// <summary>
    /// 业务对象:推荐
    /// </summary>
    public class RecommendBO : DefaultRecommendBO,RecommendBI {
        /// <summary>
        /// RECOMMENDEEID wins when both keys are set, and with neither set it returns false before
        /// any query. The matching record's values then overwrite all seven properties, including
        /// the key that was not used.
        /// </summary>
        public override bool Retrieve() {
            bool bReturn = false;
            try {
                string strWhere = "";
                if (this.RECOMMENDEEID != null && this.RECOMMENDEEID.Length != 0) {
                    strWhere = "recommendeeid='" + StringConvert.ToSqlString(this.RECOMMENDEEID) + "'";
                }
                else if (this.RECOMMENDID != null && this.RECOMMENDID.Length != 0) {
                    strWhere = "recommendid='" + StringConvert.ToSqlString(this.RECOMMENDID) + "'";
                }
                else {
                    // This early return sits inside the try but skips the query, so no error is
                    // reported.
                    return false;
                }
                string strSql = "SELECT recommendid,recommendeeid,recommenderid,recommendername,telephone,address,description FROM t_recommend WHERE "+strWhere;
                object[] objs = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
                if (objs != null) {
                    this.RECOMMENDID = objs[0].ToString();
                    this.RECOMMENDEEID = objs[1].ToString();
                    this.RECOMMENDERID = objs[2].ToString();
                    this.RECOMMENDERNAME = objs[3].ToString();
                    this.TELEPHONE = objs[4].ToString();
                    this.ADDRESS = objs[5].ToString();
                    this.DESCRIPTION = objs[6].ToString();
                    bReturn = true;
                }
            }
            catch (Exception ex ) {
                this.ProcessException("检索单条记录失败", ex.Message);
            }
            return bReturn;
        }
    }
}
