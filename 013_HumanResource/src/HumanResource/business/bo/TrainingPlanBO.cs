using rennenex.business.common;
using rennenex.business;
using rennenex.util;
using rennenex.util.system;

namespace humanresource.business.bo
{
	public class TrainingPlanBO : DefaultTrainingPlanBO
	{
		public TrainingPlanBO():base()
		{			
		}
	}
}
