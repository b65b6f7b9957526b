/*
 * Holds the indicator table's lowercase column names as string constants, plus a Columns array
 * that lists some of them by position.
 */
namespace eval.business.bi
{
	#region struct IndicatorEnColumn
    public struct IndicatorEnColumn
    {
		public const string INDICATORID = "indicatorid";
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		public const string PROPERTYGROUPID = "propertygroupid";
		public const string INDICATORNAME = "indicatorname";
		public const string PARENTINDICATORID = "parentindicatorid";
		public const string DESCRIPTION = "description";
		public const string ORDERID = "orderid";
		public const string INDICATORIDTYPE = "indicatoridtype";
		public const string INDICATORPATH = "indicatorpath";

        /// <summary>
        /// Slots follow the constants' declaration order: index 1 holds EVALUATIONACCOUNTID's name
        /// and index 3 holds INDICATORNAME's, while the other slots are left blank.
        /// </summary>
        public static readonly string[] Columns = {
			"", 
			"evaluationaccountid", 
			"", 
			"indicatorname", 
			"", 
			"description", 
			"orderid", 
			"", 
			""
			};
    }
	#endregion IndicatorEnColumn
}
