/*
 * Declares a privilege module, identified by its own name and its parent module's name.
 */
namespace rennenex.windows.privilege
{
	public interface IModule
	{
		string MODULENAME{get;set;}
		string PARENTMODULENAME{get;set;}
	}
}
