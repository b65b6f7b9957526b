using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// RoomFees 业务处理逻辑接口
	/// </summary>
	public interface RoomFeesBI : DefaultRoomFeesBI
	{
		/// <summary>
		/// 取得水电杂费
		/// </summary>
		DataView GetWaterfeesElecfees(string month);

		/// <summary>
		/// 取得指定房间和指定月份的月初用水
		/// </summary>
		decimal GetInitialWaterMeter(string roomid,string month);

		/// <summary>
		/// 取得指定房间和指定月份的月初用电
		/// </summary>
		decimal GetInitialElecMeter(string roomid,string month);

		/// <summary>
		/// 根据资料主键值进行扣款
		/// </summary>
		bool Account(string idvalue,string roomno,string dormitoryname);

		/// <summary>
		/// 冲减已扣款的项目
		/// </summary>
		bool Disaccount(string idvalue,string roomno,string dormitoryname);
	}
}
