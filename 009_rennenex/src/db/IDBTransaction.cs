/*
 * Declares a minimal transaction interface whose begin and end calls take no arguments.
 */
namespace rennenex.db
{
	public interface IDBTransaction
	{
		void BeginTransaction();
		void EndTransaction();
	}
}
