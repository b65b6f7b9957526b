/*
 * Reads and writes employee-account records made of three string ids, building each command from
 * fixed strings returned by a.i and running it through the database object from
 * DBAccessFactory.GetDBAccess(null). Exceptions caught inside each method's try block go to
 * ProcessException, which raises businessError; the constructor subscribes OnFireBusinessError, so
 * every such error is logged with Log.AddLog and the method returns false, -1 or its default value
 * instead of throwing. Retrieve, Update and Delete use EMPLOYEEACCOUNTID as the key, so it must be
 * set first, and Update calls Insert when that key is blank. UpdateRows and InsertRows apply a
 * DataView's rows inside one transaction.
 */
namespace @salary.@business.@bo{using @rennenex;public class DefaultEmployeeAccountBO:@salary.@business.@bi.DefaultEmployeeAccountBI,@rennenex.@business.BusinessInterface,@rennenex.@business.@common.BaseBI{private string employeeaccountid;private string employeeid;private string accountid;private string newid;private @rennenex.@business.BusinessErrorEventHandler businessError;private bool bChinese=true;public DefaultEmployeeAccountBO()
{businessError+=new @rennenex.@business.BusinessErrorEventHandler(OnFireBusinessError);}public event @rennenex.@business.BusinessErrorEventHandler FireBusinessError{[@System.Runtime.CompilerServices.MethodImpl(@System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add{businessError+=value;}[@System.Runtime.CompilerServices.MethodImpl(@System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove{businessError-=value;}}protected void ProcessException(string strOperateInfo,string strErrMsg)
{businessError.Invoke(this,new @rennenex.@business.BusinessErrorEventArgs(strErrMsg,strOperateInfo));}protected void OnFireBusinessError(object sender,@rennenex.@business.BusinessErrorEventArgs e)
{@rennenex.@business.Log.AddLog(e.ErrMsg);}public string EMPLOYEEACCOUNTID{get{return employeeaccountid;}set{employeeaccountid=value;}}public string EMPLOYEEID{get{return employeeid;}set{employeeid=value;}}public string ACCOUNTID{get{return accountid;}set{accountid=value;}}public bool IsShowChineseColumnName{get{return bChinese;}set{bChinese=value;}}public string IDValue{get{return employeeaccountid;}set{employeeaccountid=value;}}public string NewID{get{if(newid==null){return @rennenex.@db.DBAccessFactory.GetDBAccess(null).GetNewId(a.i(""));}
// When no value was set, each read asks the database for a fresh id; a value that was set is
// returned once and then cleared. For example, after NewID="X", the first read gives "X" and the
// second read fetches a new id.
string id=newid;newid=null;return id;}set{newid=value;}}public virtual @System.Data.DataView QueryByCondition(string strWhere)
{ @System.Data.DataView dataView=null;try{string sql=a.i("UwBFAEwARQBDAFQAIABlAG0AcABsAG8AeQBlAGUAYQBjAGMAbwB1AG4AdABpAGQALABlAG0AcABsAG8AeQBlAGUAaQBkACwAYQBjAGMAbwB1AG4AdABpAGQAIABGAFIATwBNACAAdABfAGUAbQBwAGwAbwB5AGUAZQBhAGMAYwBvAHUAbgB0AA==");if(strWhere!=null&&strWhere.Length!=0){sql=sql+a.i("IABXAEgARQBSAEUAIAA=")+strWhere;}
// If this call throws, dataView is still null and the caller receives null.
dataView=@rennenex.@db.DBAccessFactory.GetDBAccess(null).QueryDataView(sql,a.i(""));
// Captions change only while IsShowChineseColumnName is true, which is the default. A missing
// column makes the name indexer return null and the Caption write throw; that is caught, but
// dataView is already assigned, so the view is still returned.
if(IsShowChineseColumnName){dataView.Table.Columns[a.i("")].Caption=a.i("");dataView.Table.Columns[a.i("")].Caption=a.i("WFTlXRZ/91M=");dataView.Table.Columns[a.i("YQBjAGMAbwB1AG4AdABpAGQA")].Caption=a.i("EF5XWRZ/91M=");}}catch(@System.Exception ex)
{ProcessException(a.i(""),ex.Message);}return dataView;}public virtual bool Retrieve()
{ bool result=false;try{string sql=a.i("UwBFAEwARQBDAFQAIABlAG0AcABsAG8AeQBlAGUAYQBjAGMAbwB1AG4AdABpAGQALABlAG0AcABsAG8AeQBlAGUAaQBkACwAYQBjAGMAbwB1AG4AdABpAGQAIABGAFIATwBNACAAdABfAGUAbQBwAGwAbwB5AGUAZQBhAGMAYwBvAHUAbgB0ACAAVwBIAEUAUgBFACAAZQBtAHAAbABvAHkAZQBlAGEAYwBjAG8AdQBuAHQAaQBkAD0A")+"@employeeaccountid";
// The key is bound as the @employeeaccountid parameter through Param.
object[] record=@rennenex.@db.DBAccessFactory.GetDBAccess(null).QueryOneRecord(sql,new @System.Data.IDataParameter[]{Param("employeeaccountid",EMPLOYEEACCOUNTID)});
// Fields are read by position 0, 1 and 2 into the three properties; when no record comes back, the
// properties are left unchanged and the result stays false.
if(record!=null){EMPLOYEEACCOUNTID=record[0].ToString();EMPLOYEEID=record[1].ToString();ACCOUNTID=record[2].ToString();result=true;}}catch(@System.Exception ex)
{ProcessException(a.i(""),ex.Message);}return result;}public virtual int GetCountByCondition(string strWhere)
{try{string sql=a.i("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAdABfAGUAbQBwAGwAbwB5AGUAZQBhAGMAYwBvAHUAbgB0AA==");
// strWhere is appended as raw text after a fixed piece, so it must already be valid condition
// text; null or empty adds nothing.
if(strWhere!=null&&strWhere.Length!=0){sql=sql+a.i("IABXAEgARQBSAEUAIAA=")+strWhere;}
object[] record=@rennenex.@db.DBAccessFactory.GetDBAccess(null).QueryOneRecord(sql);
// -1 is returned both when no record comes back and after an exception, which keeps failure apart
// from a real count of 0.
if(record!=null){return @System.Convert.ToInt32(record[0].ToString());}}catch(@System.Exception ex)
{ProcessException(a.i(""),ex.Message);}return-1;}public virtual bool Delete()
{ bool result=false;if(EMPLOYEEACCOUNTID!=null&&EMPLOYEEACCOUNTID.Length!=0){try{string sql=a.i("RABFAEwARQBUAEUAIABGAFIATwBNACAAdABfAGUAbQBwAGwAbwB5AGUAZQBhAGMAYwBvAHUAbgB0ACAAVwBIAEUAUgBFACAAZQBtAHAAbABvAHkAZQBlAGEAYwBjAG8AdQBuAHQAaQBkAD0A")+"@employeeaccountid";
@rennenex.@db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql,new @System.Data.IDataParameter[]{Param("employeeaccountid",EMPLOYEEACCOUNTID)});
// True means only that the command ran without an exception, even if it matched no row; a blank
// key skips the command and returns false.
result=true;}catch(@System.Exception ex)
{ProcessException(a.i(""),ex.Message);}}return result;}public virtual bool DeleteByCondition(string strWhere)
{ bool result=false;try{string sql=a.i("RABFAEwARQBUAEUAIABGAFIATwBNACAAdABfAGUAbQBwAGwAbwB5AGUAZQBhAGMAYwBvAHUAbgB0AA==");
if(strWhere!=null&&strWhere.Length!=0){sql=sql+a.i("IABXAEgARQBSAEUAIAA=")+strWhere;}
// With a null or empty strWhere, the fixed text runs with no condition added.
@rennenex.@db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
result=true;}catch(@System.Exception ex)
{ProcessException(a.i(""),ex.Message);}return result;}public virtual bool Update()
{ bool result=false;if(EMPLOYEEACCOUNTID!=null&&EMPLOYEEACCOUNTID.Trim().Length!=0){string sql=a.i("VQBQAEQAQQBUAEUAIAB0AF8AZQBtAHAAbABvAHkAZQBlAGEAYwBjAG8AdQBuAHQAIABTAEUAVAAgAA==");
if(EMPLOYEEACCOUNTID!=null&&EMPLOYEEACCOUNTID.Trim().Length!=0){sql=sql+a.i("")+"@employeeaccountid";}
// EMPLOYEEID is added whenever it is non-null, even when empty, and is inlined through
// StringConvert.ToSqlString rather than bound. ACCOUNTID is added only when it is non-blank.
if(EMPLOYEEID!=null){sql+=a.i("LAA=");sql=sql+a.i("")+@rennenex.@util.StringConvert.ToSqlString(EMPLOYEEID)+a.i("JwA=");}
if(ACCOUNTID!=null&&ACCOUNTID.Trim().Length!=0){sql+=a.i("LAA=");sql=sql+a.i("YQBjAGMAbwB1AG4AdABpAGQAPQA=")+"@accountid";}
sql=sql+a.i("IABXAEgARQBSAEUAIABlAG0AcABsAG8AeQBlAGUAYQBjAGMAbwB1AG4AdABpAGQAPQA=")+"@employeeaccountid";
// Both parameters are always supplied, even when the accountid piece was skipped and its value is
// null.
try{@rennenex.@db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql,new @System.Data.IDataParameter[]{Param("employeeaccountid",EMPLOYEEACCOUNTID),Param("accountid",ACCOUNTID)});
result=true;}catch(@System.Exception ex)
{ProcessException(a.i("9GawZbCLVV8xWSWN"),ex.Message);}}else{result=Insert();}return result;}public virtual bool UpdateRows(@System.Data.DataView dv)
{ bool result=false;try{@System.Collections.ArrayList columns=new @System.Collections.ArrayList();int columnIndex;for(columnIndex=0;columnIndex<@salary.business.@bi.EmployeeAccountEnColumn.Columns.Length;columnIndex++){if(dv.Table.Columns[@salary.business.@bi.EmployeeAccountEnColumn.Columns[columnIndex]]!=null){columns.Add(@salary.business.@bi.EmployeeAccountEnColumn.Columns[columnIndex]);}}
// Every command until EndTransaction runs inside this transaction; on any exception the catch
// calls EndTransaction(false).
@rennenex.@db.DBAccessFactory.GetDBAccess(null).BeginTransaction();
// Three passes follow: modified rows, then added rows, then deleted rows, each chosen by setting
// RowStateFilter.
dv.RowStateFilter=@System.Data.DataViewRowState.ModifiedCurrent;
string sql;int rowIndex=0;int columnNo,valueNo,deletedRow;for(;rowIndex<dv.Count;rowIndex++)
{if(dv[rowIndex][a.i("")].ToString().Trim().Length!=0){sql=a.i("VQBQAEQAQQBUAEUAIAB0AF8AZQBtAHAAbABvAHkAZQBlAGEAYwBjAG8AdQBuAHQAIABTAEUAVAAgAA==");object head;object[] parts;for(columnNo=0;columnNo<columns.Count;columnNo++){if(columnNo>0){sql+=a.i("LAA=");}if(dv[rowIndex][columns[columnNo].ToString()].ToString().Trim().Length==0){sql=string.Concat(sql,columns[columnNo],a.i("PQBuAHUAbABsAA=="));}else{ head =sql;parts=new object[5];parts[0]= head ;parts[1]=columns[columnNo];parts[2]=a.i("PQAnAA==");parts[3]=@rennenex.@util.StringConvert.ToSqlString(dv[rowIndex][columns[columnNo].ToString()].ToString().Trim());parts[4]=a.i("JwA=");sql=string.Concat(parts);}}
// The row's key value is placed between two quote pieces as it is, without ToSqlString; rows whose
// key is blank were skipped above.
object updateHead=sql;object[] whereParts=new object[4];whereParts[0]=updateHead;whereParts[1]=a.i("IABXAEgARQBSAEUAIABlAG0AcABsAG8AeQBlAGUAYQBjAGMAbwB1AG4AdABpAGQAPQAnAA==");whereParts[2]=dv[rowIndex][a.i("")];whereParts[3]=a.i("JwA=");sql=string.Concat(whereParts);
@rennenex.@db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);}}
// Added rows get one insert each, listing every kept column.
dv.RowStateFilter=@System.Data.DataViewRowState.Added;rowIndex=0;for(;rowIndex<dv.Count;rowIndex++)
{sql=a.i("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGUAbQBwAGwAbwB5AGUAZQBhAGMAYwBvAHUAbgB0ACAAKAA=");for(columnNo=0;columnNo<columns.Count;columnNo++){if(columnNo>0){sql+=a.i("LAA=");}sql=string.Concat(sql,columns[columnNo]);}
// A missing key is filled from NewID before the values are built, so the row ends up holding the
// generated id. A blank cell contributes only the a.i("") piece.
sql+=a.i("KQAgAFYAQQBMAFUARQBTACAAKAA=");if(dv[rowIndex][a.i("")].ToString().Length==0){dv[rowIndex][a.i("")]=NewID;}for(valueNo=0;valueNo<columns.Count;valueNo++){if(valueNo>0){sql+=a.i("LAA=");}if(dv[rowIndex][columns[valueNo].ToString()].ToString().Trim().Length==0){sql+=a.i("");}else{sql=sql+a.i("JwA=")+@rennenex.@util.StringConvert.ToSqlString(dv[rowIndex][columns[valueNo].ToString()].ToString())+a.i("JwA=");}}
sql+=a.i("KQA=");@rennenex.@db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);}
// With the Deleted filter, the view exposes each row's original values, so the key of a removed
// row can still be read.
dv.RowStateFilter=@System.Data.DataViewRowState.Deleted;for(deletedRow=0;deletedRow<dv.Count;deletedRow++)
{IDValue=dv[deletedRow][a.i("")].ToString();Delete();}
// Commits only after all three passes have finished without an exception.
@rennenex.@db.DBAccessFactory.GetDBAccess(null).EndTransaction(true);result=true;}catch(@System.Exception ex)
{@rennenex.@db.DBAccessFactory.GetDBAccess(null).EndTransaction(false);ProcessException(a.i(""),ex.Message);}return result;}public virtual bool Insert()
{ bool result=false;EMPLOYEEACCOUNTID=NewID;string sql=a.i("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGUAbQBwAGwAbwB5AGUAZQBhAGMAYwBvAHUAbgB0ACgA");string values=a.i("KQAgAFYAQQBMAFUARQBTACAAKAA=");if(EMPLOYEEACCOUNTID!=null&&EMPLOYEEACCOUNTID.Trim().Length!=0){sql+=a.i("");values+="@employeeaccountid";}
// EMPLOYEEACCOUNTID has just been replaced by NewID, so any earlier key value is discarded.
// EMPLOYEEID is inlined through ToSqlString; ACCOUNTID is bound as a parameter and appears only
// when non-blank.
if(EMPLOYEEID!=null){sql+=a.i("LAA=");values+=a.i("LAA=");sql+=a.i("");values=values+a.i("JwA=")+@rennenex.@util.StringConvert.ToSqlString(EMPLOYEEID)+a.i("JwA=");}
if(ACCOUNTID!=null&&ACCOUNTID.Trim().Length!=0){sql+=a.i("LAA=");values+=a.i("LAA=");sql+=a.i("YQBjAGMAbwB1AG4AdABpAGQA");values+="@accountid";}
// The column list and the value list are joined, and a closing piece is added.
sql=sql+values+a.i("KQA=");
// Unlike Update, a failure here is reported under its own operation text; the new key stays in
// EMPLOYEEACCOUNTID even if the command fails.
try{@rennenex.@db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql,new @System.Data.IDataParameter[]{Param("employeeaccountid",EMPLOYEEACCOUNTID),Param("accountid",ACCOUNTID)});
result=true;}catch(@System.Exception ex)
{ProcessException(a.i("0mNlUbCLVV8xWSWN"),ex.Message);}return result;}public virtual bool InsertRows(@System.Data.DataView dv)
{ bool result=false;try{@System.Collections.ArrayList columns=new @System.Collections.ArrayList();for(int columnIndex=0;columnIndex<@salary.business.@bi.EmployeeAccountEnColumn.Columns.Length;columnIndex++){if(dv.Table.Columns[@salary.business.@bi.EmployeeAccountEnColumn.Columns[columnIndex]]!=null){columns.Add(@salary.business.@bi.EmployeeAccountEnColumn.Columns[columnIndex]);}}
// All rows share one transaction, committed at the end or ended with false in the catch.
@rennenex.@db.DBAccessFactory.GetDBAccess(null).BeginTransaction();
{
string sql;int rowIndex=0;
// RowStateFilter is not reset, so every row visible under the caller's current filter is inserted,
// whatever its state.
for(;rowIndex<dv.Count;rowIndex++)
{sql=a.i("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGUAbQBwAGwAbwB5AGUAZQBhAGMAYwBvAHUAbgB0ACAAKAA=");for(int columnNo=0;columnNo<columns.Count;columnNo++){if(columnNo>0){sql+=a.i("LAA=");}sql=string.Concat(sql,columns[columnNo]);}
// A key cell that is null or renders as an empty string gets a generated id from NewID before the
// values are built.
sql+=a.i("KQAgAFYAQQBMAFUARQBTACAAKAA=");if(dv[rowIndex][a.i("")]==null||dv[rowIndex][a.i("")].ToString().Length==0){dv[rowIndex][a.i("")]=NewID;}for(int valueNo=0;valueNo<columns.Count;valueNo++){if(valueNo>0){sql+=a.i("LAA=");}if(dv[rowIndex][columns[valueNo].ToString()].ToString().Trim().Length==0){sql+=a.i("");}else{sql=sql+a.i("JwA=")+@rennenex.@util.StringConvert.ToSqlString(dv[rowIndex][columns[valueNo].ToString()].ToString())+a.i("JwA=");}}
sql+=a.i("KQA=");@rennenex.@db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);}
}
@rennenex.@db.DBAccessFactory.GetDBAccess(null).EndTransaction(true);result=true;}catch(@System.Exception ex)
{@rennenex.@db.DBAccessFactory.GetDBAccess(null).EndTransaction(false);ProcessException(a.i(""),ex.Message);}return result;}
/// <summary>
/// The "@" prefix matches the placeholders written into the command text. The value may be null,
/// for example when ACCOUNTID was never set.
/// </summary>
private @System.Data.IDataParameter Param(string name,string value)
{@System.Data.IDataParameter param=@rennenex.@db.DBAccessFactory.GetDBAccess(null).CreateParameter(0);param.ParameterName="@"+name;param.Value=value;return param;}}}
