/*
 * Copies fingerprint templates, per finger slot, from a device into a new dataset view and from a
 * given view back to the device, connecting first if needed.
 */
using att.business.dataset;
using System.Data.SqlClient;
using HR.Business;
using System.Data;

namespace att.business.function
{
    public class ZK10MachineControl : ZKMachineControl
    {
        public ZK10MachineControl()
            : base()
        { 
        
        }
        public override DataView DownloadFingerStr(string enrollno, string employeeid)
        {
            // Connect is tried once; if the second check still fails, the method returns null
            // rather than an empty view.
            if (!IsConnected)
                Connect();
            if (!IsConnected)
                return null;
            DataTable dt = new DSAttFingerPrint().t_attfingerprint;
            DataView dv = dt.DefaultView;
            // Slots 0 to 9 are probed; a slot whose read fails is skipped, so a user with no
            // templates yields an empty view.
            for (int fingerindex = 0; fingerindex < 10; fingerindex++)
            {
                string fingerstr; int fingerlen = 0; int flag = 0;
                if (!_CZKEM.GetUserTmpExStr(MachineNumber, enrollno, fingerindex, out flag, out fingerstr, out fingerlen))
                    continue;
                DataRowView drv = dv.AddNew();
                drv["fingerindex"] = fingerindex;
                drv["TMPTMP"] = fingerstr;
                drv["employeeid"] = employeeid;
                drv.EndEdit();
            }
            return dv;
        }
        public override bool UploadFingerStr(DataView dv)
        {
            if (!IsConnected)
                Connect();
            if (!IsConnected)
                return false;
            if (dv != null)
            {
                bool result = true;
                // The device stays disabled for the whole write loop and is re-enabled in finally,
                // even if a call throws.
                _CZKEM.EnableDevice(MachineNumber, false);
                try
                {
                    // A failed write doesn't stop the loop; one false makes the result false,
                    // while an empty view returns true.
                    for (int i = 0; i < dv.Count; i++)
                        result &= _CZKEM.SetUserTmpExStr(MachineNumber, dv[i]["enrollno"].ToString(), (int)dv[i]["fingerindex"], 1, dv[i]["TMPTMP"].ToString());
                }
                finally
                {
                    _CZKEM.EnableDevice(MachineNumber, true);
                }
                return result;
            }
            return false;
        }
    }
}
