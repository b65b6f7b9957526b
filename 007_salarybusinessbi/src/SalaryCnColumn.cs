/*
 * Names the columns of a salary record: Chinese labels for SALARYID, EMPLOYEEID, ACCOUNTID and
 * SALARYDATE, one hundred generic slots COL00 to COL99, Chinese labels for TOTAL, STATUS,
 * DESCRIPTION and DEPTID, and ten text slots SALARYTEXT00 to SALARYTEXT09. Unlike the other Cn
 * structs, the generic and text slots keep lowercase identifiers rather than Chinese labels. Every
 * name is a compile-time constant, while Columns is a separate 118-element array that the static
 * constructor fills with StringDecoder.Decode results and publishes once.
 */
namespace salary.business.bi
{
    /// <summary>
    /// The struct has no instance fields, so default(SalaryCnColumn) or new SalaryCnColumn() yields
    /// an empty value; all use goes through its static members.
    /// </summary>
    public struct SalaryCnColumn
    {
        /// <summary>
        /// The first four constants carry Chinese labels; EMPLOYEEID has the same label text as
        /// PiecepayCardCnColumn.EMPLOYEEID, so a search for that text finds both structs.
        /// </summary>
        public const string SALARYID = "工资编号";

        public const string EMPLOYEEID = "员工编号";

        public const string ACCOUNTID = "帐套编号";

        public const string SALARYDATE = "工资月份";

        /// <summary>
        /// COL00 through COL99 are one hundred generic slots whose value is the lowercase member
        /// name with a two-digit, zero-padded number, for example COL07 is "col07" and COL42 is
        /// "col42"; the padding keeps plain string order equal to numeric order, so "col09" sorts
        /// before "col10". A slot past COL99 would need a third digit and would not keep that
        /// order, since "col100" sorts between "col10" and "col11".
        /// </summary>
        public const string COL00 = "col00";

        public const string COL01 = "col01";

        public const string COL02 = "col02";

        public const string COL03 = "col03";

        public const string COL04 = "col04";

        public const string COL05 = "col05";

        public const string COL06 = "col06";

        public const string COL07 = "col07";

        public const string COL08 = "col08";

        public const string COL09 = "col09";

        public const string COL10 = "col10";

        public const string COL11 = "col11";

        public const string COL12 = "col12";

        public const string COL13 = "col13";

        public const string COL14 = "col14";

        public const string COL15 = "col15";

        public const string COL16 = "col16";

        public const string COL17 = "col17";

        public const string COL18 = "col18";

        public const string COL19 = "col19";

        public const string COL20 = "col20";

        public const string COL21 = "col21";

        public const string COL22 = "col22";

        public const string COL23 = "col23";

        public const string COL24 = "col24";

        public const string COL25 = "col25";

        public const string COL26 = "col26";

        public const string COL27 = "col27";

        public const string COL28 = "col28";

        public const string COL29 = "col29";

        public const string COL30 = "col30";

        public const string COL31 = "col31";

        public const string COL32 = "col32";

        public const string COL33 = "col33";

        public const string COL34 = "col34";

        public const string COL35 = "col35";

        public const string COL36 = "col36";

        public const string COL37 = "col37";

        public const string COL38 = "col38";

        public const string COL39 = "col39";

        public const string COL40 = "col40";

        public const string COL41 = "col41";

        public const string COL42 = "col42";

        public const string COL43 = "col43";

        public const string COL44 = "col44";

        public const string COL45 = "col45";

        public const string COL46 = "col46";

        public const string COL47 = "col47";

        public const string COL48 = "col48";

        public const string COL49 = "col49";

        public const string COL50 = "col50";

        public const string COL51 = "col51";

        public const string COL52 = "col52";

        public const string COL53 = "col53";

        public const string COL54 = "col54";

        public const string COL55 = "col55";

        public const string COL56 = "col56";

        public const string COL57 = "col57";

        public const string COL58 = "col58";

        public const string COL59 = "col59";

        public const string COL60 = "col60";

        public const string COL61 = "col61";

        public const string COL62 = "col62";

        public const string COL63 = "col63";

        public const string COL64 = "col64";

        public const string COL65 = "col65";

        public const string COL66 = "col66";

        public const string COL67 = "col67";

        public const string COL68 = "col68";

        public const string COL69 = "col69";

        public const string COL70 = "col70";

        public const string COL71 = "col71";

        public const string COL72 = "col72";

        public const string COL73 = "col73";

        public const string COL74 = "col74";

        public const string COL75 = "col75";

        public const string COL76 = "col76";

        public const string COL77 = "col77";

        public const string COL78 = "col78";

        public const string COL79 = "col79";

        public const string COL80 = "col80";

        public const string COL81 = "col81";

        public const string COL82 = "col82";

        public const string COL83 = "col83";

        public const string COL84 = "col84";

        public const string COL85 = "col85";

        public const string COL86 = "col86";

        public const string COL87 = "col87";

        public const string COL88 = "col88";

        public const string COL89 = "col89";

        public const string COL90 = "col90";

        public const string COL91 = "col91";

        public const string COL92 = "col92";

        public const string COL93 = "col93";

        public const string COL94 = "col94";

        public const string COL95 = "col95";

        public const string COL96 = "col96";

        public const string COL97 = "col97";

        public const string COL98 = "col98";

        /// <summary>
        /// COL99 closes the numbered run; together with COL00 it makes exactly 100 generic slots,
        /// which is most of the 118 entries counted for Columns.
        /// </summary>
        public const string COL99 = "col99";

        /// <summary>
        /// TOTAL, STATUS, DESCRIPTION and DEPTID return to Chinese labels; DESCRIPTION here uses
        /// different text from the DESCRIPTION constant of the PE and piece-pay Cn structs, so the
        /// two cannot be swapped by name alone.
        /// </summary>
        public const string TOTAL = "已发工资";

        public const string STATUS = "状态";

        public const string DESCRIPTION = "描述";

        public const string DEPTID = "部门编号";

        /// <summary>
        /// SALARYTEXT00 through SALARYTEXT09 are ten text slots named like the COL slots, lowercase
        /// with a two-digit number, so SALARYTEXT03 is "salarytext03"; they end the constant list,
        /// giving 4 + 100 + 4 + 10 = 118 names.
        /// </summary>
        public const string SALARYTEXT00 = "salarytext00";

        public const string SALARYTEXT01 = "salarytext01";

        public const string SALARYTEXT02 = "salarytext02";

        public const string SALARYTEXT03 = "salarytext03";

        public const string SALARYTEXT04 = "salarytext04";

        public const string SALARYTEXT05 = "salarytext05";

        public const string SALARYTEXT06 = "salarytext06";

        public const string SALARYTEXT07 = "salarytext07";

        public const string SALARYTEXT08 = "salarytext08";

        public const string SALARYTEXT09 = "salarytext09";

        /// <summary>
        /// Columns is a static readonly field: readonly fixes only the reference, while the array
        /// is one shared instance, so writing into an element changes what every other reader sees.
        /// Its length matches the 118 constants above, but its contents come from
        /// StringDecoder.Decode, not from those constants.
        /// </summary>
        public static readonly string[] Columns;

        /// <summary>
        /// The static constructor runs once, before the first read of Columns; using a constant
        /// never triggers it, because const values are copied into the caller at compile time. If
        /// StringDecoder.Decode throws here, the type's initialization fails and every later read
        /// of Columns throws TypeInitializationException.
        /// </summary>
        static SalaryCnColumn()
        {
            // The size 118 must equal the highest index written plus one; assigning index 118
            // would throw IndexOutOfRangeException, and a larger size would leave trailing null
            // entries.
            string[] array = new string[118];
            // Each entry is set by its own Decode call in index order, from 0 up to 117, with no
            // loop, so adding a column means adding a line here and raising the array size
            // together.
            array[0] = StringDecoder.Decode("");
            array[1] = StringDecoder.Decode("");
            array[2] = StringDecoder.Decode("");
            array[3] = StringDecoder.Decode("");
            array[4] = StringDecoder.Decode("");
            array[5] = StringDecoder.Decode("");
            array[6] = StringDecoder.Decode("");
            array[7] = StringDecoder.Decode("");
            array[8] = StringDecoder.Decode("");
            array[9] = StringDecoder.Decode("");
            array[10] = StringDecoder.Decode("");
            array[11] = StringDecoder.Decode("");
            array[12] = StringDecoder.Decode("");
            array[13] = StringDecoder.Decode("");
            array[14] = StringDecoder.Decode("");
            array[15] = StringDecoder.Decode("");
            array[16] = StringDecoder.Decode("");
            array[17] = StringDecoder.Decode("");
            array[18] = StringDecoder.Decode("");
            array[19] = StringDecoder.Decode("");
            array[20] = StringDecoder.Decode("");
            array[21] = StringDecoder.Decode("");
            array[22] = StringDecoder.Decode("");
            array[23] = StringDecoder.Decode("");
            array[24] = StringDecoder.Decode("");
            array[25] = StringDecoder.Decode("");
            array[26] = StringDecoder.Decode("");
            array[27] = StringDecoder.Decode("");
            array[28] = StringDecoder.Decode("");
            array[29] = StringDecoder.Decode("");
            array[30] = StringDecoder.Decode("");
            array[31] = StringDecoder.Decode("");
            array[32] = StringDecoder.Decode("");
            array[33] = StringDecoder.Decode("");
            array[34] = StringDecoder.Decode("");
            array[35] = StringDecoder.Decode("");
            array[36] = StringDecoder.Decode("");
            array[37] = StringDecoder.Decode("");
            array[38] = StringDecoder.Decode("");
            array[39] = StringDecoder.Decode("");
            array[40] = StringDecoder.Decode("");
            array[41] = StringDecoder.Decode("");
            array[42] = StringDecoder.Decode("");
            array[43] = StringDecoder.Decode("");
            array[44] = StringDecoder.Decode("");
            array[45] = StringDecoder.Decode("");
            array[46] = StringDecoder.Decode("");
            array[47] = StringDecoder.Decode("");
            array[48] = StringDecoder.Decode("");
            array[49] = StringDecoder.Decode("");
            array[50] = StringDecoder.Decode("");
            array[51] = StringDecoder.Decode("");
            array[52] = StringDecoder.Decode("");
            array[53] = StringDecoder.Decode("");
            array[54] = StringDecoder.Decode("");
            array[55] = StringDecoder.Decode("");
            array[56] = StringDecoder.Decode("");
            array[57] = StringDecoder.Decode("");
            array[58] = StringDecoder.Decode("");
            array[59] = StringDecoder.Decode("");
            array[60] = StringDecoder.Decode("");
            array[61] = StringDecoder.Decode("");
            array[62] = StringDecoder.Decode("");
            array[63] = StringDecoder.Decode("");
            array[64] = StringDecoder.Decode("");
            array[65] = StringDecoder.Decode("");
            array[66] = StringDecoder.Decode("");
            array[67] = StringDecoder.Decode("");
            array[68] = StringDecoder.Decode("");
            array[69] = StringDecoder.Decode("");
            array[70] = StringDecoder.Decode("");
            array[71] = StringDecoder.Decode("");
            array[72] = StringDecoder.Decode("");
            array[73] = StringDecoder.Decode("");
            array[74] = StringDecoder.Decode("");
            array[75] = StringDecoder.Decode("");
            array[76] = StringDecoder.Decode("");
            array[77] = StringDecoder.Decode("");
            array[78] = StringDecoder.Decode("");
            array[79] = StringDecoder.Decode("");
            array[80] = StringDecoder.Decode("");
            array[81] = StringDecoder.Decode("");
            array[82] = StringDecoder.Decode("");
            array[83] = StringDecoder.Decode("");
            array[84] = StringDecoder.Decode("");
            array[85] = StringDecoder.Decode("");
            array[86] = StringDecoder.Decode("");
            array[87] = StringDecoder.Decode("");
            array[88] = StringDecoder.Decode("");
            array[89] = StringDecoder.Decode("");
            array[90] = StringDecoder.Decode("");
            array[91] = StringDecoder.Decode("");
            array[92] = StringDecoder.Decode("");
            array[93] = StringDecoder.Decode("");
            array[94] = StringDecoder.Decode("");
            array[95] = StringDecoder.Decode("");
            array[96] = StringDecoder.Decode("");
            array[97] = StringDecoder.Decode("");
            array[98] = StringDecoder.Decode("");
            array[99] = StringDecoder.Decode("");
            array[100] = StringDecoder.Decode("");
            array[101] = StringDecoder.Decode("");
            array[102] = StringDecoder.Decode("");
            array[103] = StringDecoder.Decode("");
            array[104] = StringDecoder.Decode("");
            array[105] = StringDecoder.Decode("");
            array[106] = StringDecoder.Decode("");
            array[107] = StringDecoder.Decode("");
            array[108] = StringDecoder.Decode("");
            array[109] = StringDecoder.Decode("");
            array[110] = StringDecoder.Decode("");
            array[111] = StringDecoder.Decode("");
            array[112] = StringDecoder.Decode("");
            array[113] = StringDecoder.Decode("");
            array[114] = StringDecoder.Decode("");
            array[115] = StringDecoder.Decode("");
            array[116] = StringDecoder.Decode("");
            array[117] = StringDecoder.Decode("");
            // The local array is stored into Columns only after all 118 entries are set, so no
            // reader sees a partly filled array.
            Columns = array;
        }
    }
}
