/*
 * Extends the default user business interface with a single operation, SetPwdEncrypted, which
 * returns a bool.
 */
using System.Data.OleDb;

using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace rennenex.business.bi
{
	public interface UserBI : DefaultUserBI
	{
		bool SetPwdEncrypted();
	}
				 
}
