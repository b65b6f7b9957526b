/*
 * Declares the database access abstraction used by the business layer. It covers running SQL with
 * or without parameter arrays, filling DataSets, querying DataViews, field lists or single
 * records, calling stored procedures, generating new IDs and importing a DataView into a table.
 * Work inside a transaction is bracketed by BeginTransaction and EndTransaction, and the bCommit
 * flag is supplied only when the transaction ends.
 */
using System.Data;

namespace rennenex.db
{
	public interface IDBAccess
	{  
		void BeginTransaction();  
        IDataParameter CreateParameter(int nSize);
        void EndTransaction(bool bCommit);
		void ExecNonQuery(string strSql);
		void ExecNonQuery(string strSql, IDataParameter[] parameters); 
        DataSet ExecProcedure(string strProcedure, IDataParameter[] parameters);
		void FillDataSet(DataSet ds, string strSql, string strTableName);
		void FillDataSet(DataSet ds, string strSql, IDataParameter[] parameters, string strTableName);
		string GetNewId(string strTable);
		string[] GetNewIds(string strTable, int nNum);
		IDbCommand Command{get;set;}
		string ConnectionString{get;set;}
		bool HasTransaction{get;set;}
        void ImportData(string strTable, DataView dv, string strKeyColumn);
		bool IsConnectionOpen(); 
		bool IsValid();
		DataView QueryDataView(string strSql, string strName);
		DataView QueryDataView(string strSql, IDataParameter[] parameters, string strName);
		DataView QueryFieldDataView(string strTable);
		object[] QueryOneRecord(string strSql);
		object[] QueryOneRecord(string strSql, IDataParameter[] parameters);
    }
}
