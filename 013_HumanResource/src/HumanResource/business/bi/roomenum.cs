/*
 * Pairs the eleven columns of the Room table with Chinese captions. RoomCnColumn gives the
 * captions and RoomEnColumn the column names. The two Columns arrays follow one order, so a shared
 * index names one column.
 */
namespace humanresource.business.bi
{
    /// <summary>
    /// 包含了常驻表（Room）列标题的中文说明和英文列名称
    /// </summary>
    public struct RoomCnColumn
    {
        /// "房间编号"
        public const string ROOMID = "房间编号";
        /// "宿舍编号"
        public const string DORMITORYID = "宿舍编号";
        /// "房号"
        public const string ROOMNO = "房号";
        /// "状态"
        public const string STATUS = "状态";
        /// "床位数"
        public const string BEDNUMBER = "床位数";
        /// "获得荣誉"
        public const string HONOR = "获得荣誉";
        /// "装备"
        public const string EQUIPMENT = "装备";
        /// "备注"
        public const string DESCRIPTION = "备注";
        /// "部门编号"
        public const string DEPTID = "部门编号";
        /// "水量补贴"
        public const string WATERFEESALLOWANCE = "水量补贴";
        /// "电量补贴"
        public const string ELECPRICESALLOWANCE = "电量补贴";
        /// <summary>
        /// This array lines up index for index with RoomEnColumn.Columns. For example, index 9,
        /// 水量补贴, pairs with WATERFEESallowance, and index 10, 电量补贴, with ELECPRICESallowance.
        /// </summary>
        public static readonly string[] Columns = new string[] { "房间编号", "宿舍编号", "房号", "状态", "床位数", "获得荣誉", "装备", "备注", "部门编号", "水量补贴", "电量补贴" };
    }

    /// <summary>
    /// 包含了房间（Room）表中所要用到的列的英文名称，
    /// 此结构所包含的英文名称对小写是敏感的
    /// 主要是为了方便代码的后继维护工作，更重要是为下
    /// 一层提供中英列名称的对照
    /// </summary>
    public struct RoomEnColumn
    {
        /// "roomid"
        public const string ROOMID = "roomid";
        /// "dormitoryid"
        public const string DORMITORYID = "dormitoryid";
        /// "roomno"
        public const string ROOMNO = "roomno";
        /// "status"
        public const string STATUS = "status";
        /// "bednumber"
        public const string BEDNUMBER = "bednumber";
        /// "honor"
        public const string HONOR = "honor";
        /// "equipment"
        public const string EQUIPMENT = "equipment";
        /// "description"
        public const string DESCRIPTION = "description";
        /// "deptid"
        public const string DEPTID = "deptid";
        /// "WATERFEESallowance"
        public const string WATERFEESALLOWANCE = "WATERFEESallowance";
        /// "ELECPRICESallowance"
        public const string ELECPRICESALLOWANCE = "ELECPRICESallowance";
        /// <summary>
        /// The last two names are in mixed case, spelled exactly as the constants above, unlike the
        /// all-lowercase entries. When editing, keep both arrays the same length and in the same
        /// order.
        /// </summary>
        public static readonly string[] Columns = new string[] { "roomid", "dormitoryid", "roomno", "status", "bednumber", "honor", "equipment", "description", "deptid", "WATERFEESallowance", "ELECPRICESallowance" };
    }
}
