/*
 * Pairs the inherited training-plan behavior with its interface and adds nothing beyond calling
 * the base constructor.
 */
using rennenex.business.common;
using rennenex.business;
using rennenex.util;
using rennenex.util.system;

namespace humanresource.business.bo
{
	public class TrainingPlanBO : DefaultTrainingPlanBO, humanresource.business.bi.TrainingPlanBI
	{
		public TrainingPlanBO():base()
		{			
		}
	}
}
