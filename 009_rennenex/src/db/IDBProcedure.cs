/*
 * Declares stored procedure execution together with creation of its parameter array.
 */
using System.Data;

namespace rennenex.db
{
	public interface IDBProcedure
	{
		IDataParameter[] CreateParameters(int nNum);
		DataSet ExecProcedure(string strProcedure, IDataParameter[] parameters);
	}
}
