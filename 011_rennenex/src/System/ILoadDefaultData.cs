/*
 * Declares a contract with a single parameterless, void method for loading default data.
 */
namespace System
{
	public interface ILoadDefaultData
	{
		void LoadDefaultData();
	}
}
