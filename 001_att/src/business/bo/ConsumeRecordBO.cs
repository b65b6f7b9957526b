/*
 * Reads consume records and returns them as a DataView, either as a filtered listing or as a
 * report bounded by two dates. Both queries start from decoded SQL text and add caller input. They
 * then pass the text to DBAccessFactory.GetDBAccess(null).QueryDataView together with a decoded
 * view name. An exception is passed to ProcessException with its message and is not rethrown, so
 * the returned view can be null. EscapeSql is applied to the report dates; the listing's filter is
 * appended as given.
 */
using System ;
using rennenex.collection;
using rennenex.db;
using rennenex.business;
using att.business.bi;
namespace att.business.bo
{
    public class ConsumeRecordBO:DefaultConsumeRecordBO,ConsumeRecordBI
    {
        public ConsumeRecordBO()
        {
        }
       /// <summary>
       /// strWhere is a condition fragment appended to the SQL text; a null or empty value runs the
       /// base query without any condition.
       /// </summary>
       public override System.Data.DataView QueryByCondition(string strWhere)
       {
           // Stays null if the query throws, and that null is what the caller receives.
           System.Data.DataView dv = null;
           try
           {
               string strsql = StringDecoder.Decode("UwBFAEwARQBDAFQAIABjAG8AbgBzAHUAbQBlAHIAZQBjAG8AcgBkAGkAZAAsAGUAbQBwAGwAbwB5AGUAZQBpAGQALABlAG0AcABsAG8AeQBlAGUAbgBvACwAZQBtAHAAbABvAHkAZQBlAG4AYQBtAGUALABjAGEAcgBkAG4AbwAsAGMAbwBuAHMAdQBtAGUAZABhAHQAZQAsAGMAbwBuAHMAdQBtAGUAdABpAG0AZQAsAGMAbwBuAHMAdQBtAGUAYQBtAG8AdQBuAHQALABiAGEAbABhAG4AYwBlACwAbQBhAGMAaABpAG4AZQBpAGQALABtAGEAYwBoAGkAbgBlAG4AYQBtAGUALABkAGUAcwBjAHIAaQBwAHQAaQBvAG4ALABhAHUAZABpAHQAbwByACAARgBSAE8ATQAgAHYAXwBjAG8AbgBzAHUAbQBlAHIAZQBjAG8AcgBkAA==");
               // The decoded clause keyword is added only for a non-empty condition, so no
               // dangling clause is produced when there is no filter.
               if (strWhere != null && strWhere.Length>0)
               {
                   strsql += StringDecoder.Decode("IABXAEgARQBSAEUAIAA=") + strWhere;
               }
               dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strsql,StringDecoder.Decode("dgBfAGMAbwBuAHMAdQBtAGUAcgBlAGMAbwByAGQA"));
                   // IsShowChineseColumnName is inherited state. When it is set, only the Caption
                   // of each column is changed, and column names stay as returned. dv is already
                   // assigned at this point, so a failing column lookup here still returns the
                   // loaded view, with only some captions set.
                   if(IsShowChineseColumnName)
                   {
                       dv.Table.Columns[StringDecoder.Decode("YwBvAG4AcwB1AG0AZQByAGUAYwBvAHIAZABpAGQA")].Caption = StringDecoder.Decode("");
                       dv.Table.Columns[StringDecoder.Decode("")].Caption = StringDecoder.Decode("WFTlXRZ/91M=");
                       dv.Table.Columns[StringDecoder.Decode("YwBhAHIAZABuAG8A")].Caption = StringDecoder.Decode("YVP3Uw==");
                       dv.Table.Columns[StringDecoder.Decode("YwBvAG4AcwB1AG0AZQBkAGEAdABlAA==")].Caption = StringDecoder.Decode("");
                       dv.Table.Columns[StringDecoder.Decode("YwBvAG4AcwB1AG0AZQB0AGkAbQBlAA==")].Caption = StringDecoder.Decode("");
                       dv.Table.Columns[StringDecoder.Decode("YwBvAG4AcwB1AG0AZQBhAG0AbwB1AG4AdAA=")].Caption = StringDecoder.Decode("");
                       dv.Table.Columns[StringDecoder.Decode("YgBhAGwAYQBuAGMAZQA=")].Caption = StringDecoder.Decode("");
                       dv.Table.Columns[StringDecoder.Decode("")].Caption = StringDecoder.Decode("OmdoVhZ/91M=");
                       dv.Table.Columns[StringDecoder.Decode("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA==")].Caption = StringDecoder.Decode("B1nobA==");
                       dv.Table.Columns[StringDecoder.Decode("YQB1AGQAaQB0AG8AcgA=")].Caption = StringDecoder.Decode("");
                       dv.Table.Columns[StringDecoder.Decode("")].Caption = StringDecoder.Decode("WFTlXeVd91M=");
                       dv.Table.Columns[StringDecoder.Decode("")].Caption = StringDecoder.Decode("WFTlXdNZDVQ=");
                       dv.Table.Columns[StringDecoder.Decode("")].Caption = StringDecoder.Decode("DVTweQ==");
                   }
           }
           catch(Exception ex)
           {
               // Reports the failure instead of rethrowing; dv keeps whatever was assigned before
               // the exception.
               ProcessException(StringDecoder.Decode(""),ex.Message);
           }
           return dv;
       }
        /// <summary>
        /// startdate and enddate are spliced into the SQL text as escaped strings rather than
        /// passed as parameters.
        /// </summary>
        public System.Data.DataView QueryConsumeReport(string startdate,string enddate)
        {
            System.Data.DataView dv = null;
            try
            {
                string strsql = StringDecoder.Decode("cwBlAGwAZQBjAHQAIABYVOVdFn/3UywA5V33UywA01kNVCwAYVP3UywAIADlZR9nLABzAHUAbQAoAIhtOY3RkZ2YKQAgAGEAcwAgAIhtOY3RkZ2YLABzAHUAbQAoAEVRPFDRkZ2YKQAgAGEAcwAgAEVRPFDRkZ2YIABmAHIAbwBtACAAKAAoAHMAZQBsAGUAYwB0ACAAZQBtAHAAbABvAHkAZQBlAGkAZAAgAGEAcwAgAFhU5V0Wf/dTLABlAG0AcABsAG8AeQBlAGUAbgBvACAAYQBzACAA5V33UywAZQBtAHAAbABvAHkAZQBlAG4AYQBtAGUAIABhAHMAIADTWQ1ULABjAGEAcgBkAG4AbwAgAGEAcwAgAGFT91MsAGMAbwBuAHMAdQBtAGUAZABhAHQAZQAgAGEAcwAgAOVlH2csACAAYwBvAG4AcwB1AG0AZQBhAG0AbwB1AG4AdAAgAGEAcwAgAIhtOY3RkZ2YLAAgADAAIABhAHMAIABFUTxQ0ZGdmCAAZgByAG8AbQAgAHYAXwBjAG8AbgBzAHUAbQBlAHIAZQBjAG8AcgBkACAAdwBoAGUAcgBlACAAYwBvAG4AcwB1AG0AZQBkAGEAdABlAD4APQAnAHsAMAB9ACcAIABhAG4AZAAgAGMAbwBuAHMAdQBtAGUAZABhAHQAZQA8AD0AJwB7ADEAfQAnACkAIAB1AG4AaQBvAG4AIABhAGwAbAAgACgAcwBlAGwAZQBjAHQAIABlAG0AcABsAG8AeQBlAGUAaQBkACAAYQBzACAAWFTlXRZ/91MsAGUAbQBwAGwAbwB5AGUAZQBuAG8AIABhAHMAIADlXfdTLABlAG0AcABsAG8AeQBlAGUAbgBhAG0AZQAgAGEAcwAgANNZDVQsAGMAYQByAGQAbgBvACAAYQBzACAAYVP3UywAYwBoAGEAcgBnAGUAZABhAHQAZQAgAGEAcwAgAOVlH2csACAAMAAgAGEAcwAgAIhtOY3RkZ2YLAAgAGMAaABhAHIAZwBlAGEAbQBvAHUAbgB0ACAAIABhAHMAIABFUTxQ0ZGdmCAAZgByAG8AbQAgAHYAXwBjAGgAYQByAGcAZQByAGUAYwBvAHIAZAAgAHcAaABlAHIAZQAgAGMAaABhAHIAZwBlAGQAYQB0AGUAPgA9ACcAewAwAH0AJwAgAGEAbgBkACAAYwBoAGEAcgBnAGUAZABhAHQAZQA8AD0AJwB7ADEAfQAnACkAKQAgAGEAIABnAHIAbwB1AHAAIABiAHkAIABYVOVdFn/3UywA5V33UywA01kNVCwAYVP3UywAIADlZR9n");
                // Replace substitutes every occurrence, so the template can use each bound more
                // than once; the start token is handled first, then the end token. A null date
                // makes String.Replace delete the placeholder rather than insert text.
                strsql=strsql.Replace(StringDecoder.Decode("ewAwAH0A"),EscapeSql(startdate));
                strsql=strsql.Replace(StringDecoder.Decode("ewAxAH0A"),EscapeSql(enddate));
                dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strsql,StringDecoder.Decode("dgBfAGMAbwBuAHMAdQBtAGUAcgBlAHAAbwByAHQA"));
            }
            catch(Exception ex)
            {
                ProcessException(StringDecoder.Decode(""),ex.Message);
            }
            return dv;
        }
        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b inside a quoted literal; null passes
        /// through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
