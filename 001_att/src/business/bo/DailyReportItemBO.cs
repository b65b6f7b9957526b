/*
 * Manages report item rows with three tasks: filtered queries, a check that a formula can be
 * executed, and saving a new row order. Every query goes through this class's QueryByCondition
 * override, which normalizes the condition before handing it to the base class.
 * SaveOrderByDataView renumbers the rows and writes them with UpdateRows. It then reloads rows and
 * rewrites their formula text so that references follow the new numbering.
 */
using System ;
using rennenex.collection;
using rennenex.db;
using rennenex.business;
using att.business.bi;

namespace att.business.bo
{
    public class DailyReportItemBO : DefaultDailyReportItemBO,DailyReportItemBI
    {
        public DailyReportItemBO()
        {
        }
        /// <summary>
        /// The base query always gets a non-empty condition: a null or empty value is replaced by a
        /// decoded default, and a non-empty one gets decoded text appended.
        /// </summary>
        public override System.Data.DataView QueryByCondition(string strWhere)
        {
            if (strWhere==null || strWhere.Length==0)
            {
                strWhere = StringDecoder.Decode("MQA9ADEA");
            }
            else
            {
                strWhere+=StringDecoder.Decode("");
            }
            return base.QueryByCondition(strWhere);
        }
        /// <summary>
        /// Embeds the formula, inside parentheses, in an update statement and runs it. Returns true
        /// only when ExecNonQuery does not throw; otherwise it reports the error and returns false.
        /// </summary>
        public bool TestFormular(string dbformular)
        {
            try
            {
                string strsql = StringDecoder.Decode("dQBwAGQAYQB0AGUAIAB2AF8AYQB0AHQAZABhAGkAbAB5AHIAZQBwAG8AcgB0ACAAcwBlAHQAIABhAHQAdAAwADAAPQAoAA==") + dbformular + StringDecoder.Decode("KQAgAHcAaABlAHIAZQAgADEAPQAyAA==");
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(strsql);
                return true;
            }
            catch(Exception ex)
            {
                ProcessException(StringDecoder.Decode(""),ex.Message);
                return false;
            }
        }
        public System.Data.DataView QueryByItemType(string itemtype)
        {
            // Escapes the item type and wraps it in decoded text, then calls this class's override
            // so its condition handling also applies.
            return  this.QueryByCondition(StringDecoder.Decode("") + EscapeSql(itemtype) + StringDecoder.Decode("JwA=")) ;
        }
        /// <summary>
        /// Returns false for a null view; otherwise returns the result of the last UpdateRows call.
        /// </summary>
        public bool SaveOrderByDataView(System.Data.DataView dv)
        {
            bool result = false ;
            if(dv!=null)
            {
                // oldorderids[i] keeps the order number row i had before renumbering, so formula
                // references can be mapped from old positions to new ones afterwards.
                int[] oldorderids = new int[dv.Count];
                for(int i = 0 ; i< dv.Count ; i++)
                {
                    if(dv[i][StringDecoder.Decode("bwByAGQAZQByAGkAZAA=")].ToString().Length> 0 )
                    {
                        oldorderids[i] = (int) dv[i][StringDecoder.Decode("bwByAGQAZQByAGkAZAA=")];
                    }
                    else
                    {
                        // An empty order value falls back to the row's current index.
                        oldorderids[i] = i;
                    }
                    // The new order equals the row's position in the view, giving 0, 1, 2 and so
                    // on; EndEdit commits each change.
                    dv[i][StringDecoder.Decode("bwByAGQAZQByAGkAZAA=")] = i ;
                    dv[i].EndEdit();
                }

                // The value read from the first row selects how saving proceeds, so the view must
                // hold at least one row here.
                string curdbtype = dv[0][StringDecoder.Decode("")].ToString();
                if( curdbtype ==  StringDecoder.Decode("") )
                {
                    result = UpdateRows(dv);
                }
                else
                {
                    // This first UpdateRows result is discarded; only the save of the rewritten
                    // formulas decides the return value.
                    UpdateRows(dv);
                    // Null makes the override apply its default condition; the reloaded rows are
                    // the ones whose formula column is rewritten below.
                    System.Data.DataView tempdv = QueryByCondition(null);
                    if(curdbtype == StringDecoder.Decode(""))
                    {
                        for(int i =0; i< tempdv.Count;i++)
                        {
                            string ss = tempdv[i][StringDecoder.Decode("ZABiAGYAbwByAG0AdQBsAGEAcgA=")].ToString() ;
                            for(int j = 0 ; j < oldorderids.Length ; j++)
                            {
                                // Old references are first mapped to a temporary token plus the
                                // new index, so a reference that is already rewritten cannot be
                                // matched again. For old ids {1,0}, old 1 becomes temp 0 and old 0
                                // becomes temp 1. Replacing directly would turn both into the same
                                // number.
                                ss = ss.Replace( StringDecoder.Decode("YQB0AHQA") + oldorderids[j].ToString(StringDecoder.Decode("MAAwAA==")),StringDecoder.Decode("dAB0AGUAbQBwAA==") + j.ToString(StringDecoder.Decode("MAAwAA==")));	
                            }
                            // Only after every mapping are the temporary tokens turned into the
                            // final reference token.
                            ss = ss.Replace(StringDecoder.Decode("dAB0AGUAbQBwAA=="),StringDecoder.Decode("YQB0AHQA"));	
                            tempdv[i][StringDecoder.Decode("ZABiAGYAbwByAG0AdQBsAGEAcgA=")] = ss ;
                            tempdv[i].EndEdit();
                        }
                    }
                    else
                    {
                        for(int i =0; i< tempdv.Count;i++)
                        {
                            string ss = tempdv[i][StringDecoder.Decode("ZABiAGYAbwByAG0AdQBsAGEAcgA=")].ToString() ;
                            for(int j = 0 ; j < oldorderids.Length ; j++)
                            {
                                // Same two-step remap as above; it differs only in the token
                                // searched for old references.
                                ss = ss.Replace( StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcA") + oldorderids[j].ToString(StringDecoder.Decode("MAAwAA==") ),StringDecoder.Decode("dAB0AGUAbQBwAA==") + j.ToString(StringDecoder.Decode("MAAwAA==")));	
                            }
                            ss = ss.Replace(StringDecoder.Decode("dAB0AGUAbQBwAA=="),StringDecoder.Decode("YQB0AHQA"));	
                            tempdv[i][StringDecoder.Decode("ZABiAGYAbwByAG0AdQBsAGEAcgA=")] = ss ;
                            tempdv[i].EndEdit();
                        }
                    }

                    // Saves the remapped formulas; this outcome is the method's result.
                    result = UpdateRows(tempdv);
                    
                }
            }
           
            return result;
        }
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
