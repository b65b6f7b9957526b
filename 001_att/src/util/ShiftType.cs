/*
 * Defines Chinese labels for regular, smart, free and temporary shift scheduling and for rest
 * days.
 */
namespace att.util
{
    public class ShiftType
    {
        public const string SHIFT="规律班次";
        public const string AUTOSHIFT="智能排班";
        public const string FREESHIFT="自由排班";
        public const string TEMPSHIFT="临时排班";
        public const string HOLIDAY="休息日";
        
        /// <summary>
        /// Only the first three labels are included; TEMPSHIFT and HOLIDAY are not in the array.
        /// </summary>
        public static readonly string[] AllTypes=new string[]{SHIFT,AUTOSHIFT,FREESHIFT};
    }
}
