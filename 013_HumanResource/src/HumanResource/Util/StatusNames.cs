/*
 * Two constant status labels, for a process's initial and finished states.
 */
namespace HumanResource.Util
{
	public class StatusNames
	{
        public const string INITIAL = "初始状态";
        public const string EXECUTED = "流程结束";
		public StatusNames()
		{
		}
	}
}
