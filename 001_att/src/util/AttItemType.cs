/*
 * Defines Chinese labels for numeric, text and predefined-formula items, gathered in the same
 * order in AllTypes.
 */
namespace att.util
{
    public class AttItemType
    {
        public const string NUMBER="数值项目";
        public const string TEXT="文本项目";
        public const string PREDEFINE="预定义公式";
        
        public static readonly string[] AllTypes=new string[]{NUMBER,TEXT,PREDEFINE};
    }
}
