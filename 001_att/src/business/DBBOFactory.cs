/*
 * Supplies the business objects and device controllers used by the rest of the application. Each
 * data accessor returns a new database-backed object for its interface. Device controllers are
 * built either from a machine record loaded by ID or from settings passed in directly. Attendance
 * controllers share one cached instance and the ID it was built for, so a repeated request for the
 * same connected machine reuses it, while any other request first disconnects the current one.
 * Issue and consume controllers are built anew on every call and are not kept.
 */
using att.business.bi;
using att.business.bo;
using att.business.function;

namespace att.business
{
	/// <summary>
	/// 数据库工厂类
	/// </summary>
	public class DBBOFactory : ABOFactory
	{
        /// <summary>
        /// The one attendance controller shared by all GetMachineControl overloads; a request for
        /// another machine replaces it rather than adding a second one.
        /// </summary>
        private IMachineControl _machinecontrol;
        /// <summary>
        /// Machine ID that _machinecontrol was last requested for; only the ID-based overload
        /// writes it, the settings-based overload leaves it unchanged.
        /// </summary>
        private string _machineid;

		/// <summary>
		/// Nothing is set up here; _machinecontrol stays null until a GetMachineControl overload
		/// builds one.
		/// </summary>
		public DBBOFactory()
		{
		}

        /// <summary>
        /// Each accessor from here through GetIssueMachineBI returns a new instance per call, so
        /// callers never share an object or the data it has loaded.
        /// </summary>
        public override MonthConfigBI GetMonthConfigBI()
		{
			return new MonthConfigBO();
		}

		public override AttMachineBI GetAttMachineBI()
		{
			return new AttMachineBO();
		}

		public override AttClassBI GetAttClassBI()
		{
			return new AttClassBO();
		}

		public override AttParamBI GetAttParamBI()
		{
			return new AttParamBO();
		}

		public override ShiftBI GetShiftBI()
		{
			return new ShiftBO();
		}

		public override ShiftDetailBI GetShiftDetailBI()
		{
			return new ShiftDetailBO();
		}

		public override EmployeeShiftBI GetEmployeeShiftBI()
		{
			return new EmployeeShiftBO();
		}

		public override TempShiftBI GetTempShiftBI()
		{
			return new TempShiftBO();
		}

		public override AttRecordBI GetAttRecordBI()
		{
			return new AttRecordBO();
		}

		public override AttRawRecordBI GetAttRawRecordBI()
		{
			return new AttRawRecordBO();
		}

		public override AttDailyReportBI GetAttDailyReportBI()
		{
			return new AttDailyReportBO();
		}

		public override DailyReportItemBI GetDailyReportItemBI()
		{
			return new DailyReportItemBO();
		}

		public override AttMonthReportBI GetAttMonthReportBI()
		{
			return new AttMonthReportBO();
		}

		public override MonthReportItemBI GetMonthReportItemBI()
		{
			return new MonthReportItemBO();
		}

		public override AddCheckBillBI GetAddCheckBillBI()
		{
			return new AddCheckBillBO();
		}

		public override AttLeaveBillBI GetAttLeaveBillBI()
		{
			return new AttLeaveBillBO();
		}

		public override AttLeaveTypeBI GetAttLeaveTypeBI()
		{
			return new AttLeaveTypeBO();
		}

		public override AttChangeBillBI GetAttChangeBillBI()
		{
			return new AttChangeBillBO();
		}

		public override ChangeAfterDetailBI GetChangeAfterDetailBI()
		{
			return new ChangeAfterDetailBO();
		}

		public override ChangeBeforeDetailBI GetChangeBeforeDetailBI()
		{
			return new ChangeBeforeDetailBO();
		}

		public override AttChangeEmployeeBI GetAttChangeEmployeeBI()
		{
			return new AttChangeEmployeeBO();
		}

		public override AttOvertimeBillBI GetAttOvertimeBillBI()
		{
			return new AttOvertimeBillBO();
		}

		public override OvertimeTypeBI GetOvertimeTypeBI()
		{
			return new OvertimeTypeBO();
		}

		public override HolidayBI GetHolidayBI()
		{
			return new HolidayBO();
		}

		public override AttUserInfoBI GetAttUserInfoBI()
		{
			return new AttUserInfoBO();
		}

		public override AttFingerPrintBI GetAttFingerPrintBI()
		{
			return new AttFingerPrintBO();
		}

		public override AttFacialFeatureBI GetFacialFeatureBI()
		{
			return new AttFacialFeatureBO();
		}

		public override ConsumeMachineBI GetConsumeMachineBI()
		{
			return new ConsumeMachineBO();
		}

		public override ChargeRecordBI GetChargeRecordBI()
		{
			return new ChargeRecordBO();
		}

		public override ConsumeRecordBI GetConsumeRecordBI()
		{
			return new ConsumeRecordBO();
		}

		public override LostCardBI GetLostCardBI()
		{
			return new LostCardBO();
		}

		public override IssueMachineBI GetIssueMachineBI()
		{
			return new IssueMachineBO();
		}

		/// <summary>
		/// Returns whatever the last GetMachineControl overload left in the cache, or null if none
		/// has run; it neither builds nor connects a controller.
		/// </summary>
		public override IMachineControl GetMachineControl()
		{
			return _machinecontrol;
		}

        public override IMachineControl GetMachineControl(string machineid)
        {
            // Reuse requires all three: the same ID, an existing controller and a live connection.
            // A disconnected controller for the same ID is rebuilt.
            if (this._machineid == machineid && _machinecontrol != null && _machinecontrol.IsConnected)
            {
                return _machinecontrol;
            }

            // Disconnects the old controller before it is replaced so that it does not stay
            // connected after being dropped.
            if (_machinecontrol != null && _machinecontrol.IsConnected)
            {
                _machinecontrol.Disconnect();
            }

            // The ID is recorded before the lookup, so it changes even when retrieval or
            // verification below fails.
            _machineid = machineid;

            // Loads the machine record by ID; Retrieve returns false when no record is found,
            // which leads to a null result.
            AttMachineBI machine = GetAttMachineBI();
            machine.IDValue = machineid;
            if (machine.Retrieve())
            {
                // A new controller is built only for a record that passes Vefify on its SERIALPORT
                // and DESCRIPTION.
                if (machine.Vefify(machine.SERIALPORT, machine.DESCRIPTION))
                {
                    // SDKTYPE selects the controller class. A value that matches none of the cases
                    // falls back to ZKMachineControl, so a verified record always gets a
                    // controller.
                    if (machine.SDKTYPE == StringDecoder.Decode("LU6nYy0AQQA="))
                    {
                        _machinecontrol = new ZKOldMachineControl();
                    }
                    else if (machine.SDKTYPE == StringDecoder.Decode("LU6nYy0AQgA="))
                    {
                        _machinecontrol = new ZKMachineControl();
                    }
                    else if (machine.SDKTYPE == StringDecoder.Decode("LU6nYy0AMQAwAA=="))
                    {
                        _machinecontrol = new ZK10MachineControl();
                    }
                    else if (machine.SDKTYPE == StringDecoder.Decode("") || machine.SDKTYPE == StringDecoder.Decode(""))
                    {
                        _machinecontrol = new RealandControl();
                    }
                    else if (machine.SDKTYPE == StringDecoder.Decode(""))
                    {
                        _machinecontrol = new EastRiverAttControl();
                    }
                    else if (machine.SDKTYPE == StringDecoder.Decode(""))
                    {
                        _machinecontrol = new FIRSAttControl();
                    }
                    else
                        _machinecontrol = new ZKMachineControl();
                    // int.Parse throws FormatException when ATTMACHINENO is not an integer string,
                    // and by then _machinecontrol has already been replaced with the new,
                    // unconfigured instance.
                    _machinecontrol.MachineNumber = int.Parse(machine.ATTMACHINENO);
                    _machinecontrol.ConnectType = machine.CONNECTTYPE;
                    _machinecontrol.CommPwd = machine.COMMPWD;
                    _machinecontrol.IPAddress = machine.IPADDRESS;
                }
                else if (_machinecontrol != null)
                    _machinecontrol.IPAddress = "";
            }
            else
                _machinecontrol = null;

            // A record not found gives null. A record that fails verification returns the previous
            // controller, if any, with its IPAddress cleared; it may already have been
            // disconnected above.
            return _machinecontrol;
        }

        /// <summary>
        /// Builds a controller from the given settings without a database lookup. It always
        /// disconnects a connected cached controller and always creates a new one.
        /// </summary>
        public override IMachineControl GetMachineControl(string spec, string sdktype, string connecttype, string ipaddress, string commpwd, int machineno)
        {
            if (_machinecontrol != null && _machinecontrol.IsConnected)
            {
                _machinecontrol.Disconnect();
            }

            // Uses the same SDKTYPE-to-class mapping as the ID-based overload, with
            // ZKMachineControl as the default.
            if (sdktype == StringDecoder.Decode("LU6nYy0AQQA="))
            {
                _machinecontrol = new ZKOldMachineControl();
            }
            else if (sdktype == StringDecoder.Decode("LU6nYy0AQgA="))
            {
                _machinecontrol = new ZKMachineControl();
            }
            else if (sdktype == StringDecoder.Decode("LU6nYy0AMQAwAA=="))
            {
                _machinecontrol = new ZK10MachineControl();
            }
            else if (sdktype == StringDecoder.Decode("") || sdktype == StringDecoder.Decode(""))
            {
                _machinecontrol = new RealandControl();
            }
            else if (sdktype == StringDecoder.Decode(""))
            {
                _machinecontrol = new EastRiverAttControl();
            }
            else if (sdktype == StringDecoder.Decode(""))
            {
                _machinecontrol = new FIRSAttControl();
            }
            else
                _machinecontrol = new ZKMachineControl();

            // The settings are copied exactly as passed, without any checks.
            _machinecontrol.ConnectType = connecttype;
            _machinecontrol.IPAddress = ipaddress;
            _machinecontrol.CommPwd = commpwd;
            _machinecontrol.MachineNumber = machineno;

            return _machinecontrol;
        }

        /// <summary>
        /// Builds a new issue controller on each call without caching it. The result is null when
        /// the record is missing or its SDKTYPE matches neither case, because there is no default
        /// class here.
        /// </summary>
        public override IIssueControl GetIssueControl(string machineid)
        {
            IssueMachineBI machine = GetIssueMachineBI();
            machine.IDValue = machineid;

            IIssueControl m_IssueControl = null;
            if (machine.Retrieve())
            {
                if (machine.SDKTYPE == StringDecoder.Decode(""))
                {
                    m_IssueControl = new EastRiverIssueControl();
                    // int.Parse throws FormatException when MACHINENO is not an integer string;
                    // the same holds in the second branch below.
                    m_IssueControl.MachineNumber = int.Parse(machine.MACHINENO);
                    m_IssueControl.ConnectType = machine.CONNECTTYPE;
                    m_IssueControl.IPAddress = machine.IPADDRESS;
                }
                else if (machine.SDKTYPE == StringDecoder.Decode(""))
                {
                    m_IssueControl = new KemiIssueControl();
                    m_IssueControl.MachineNumber = int.Parse(machine.MACHINENO);
                    m_IssueControl.ConnectType = machine.CONNECTTYPE;
                    m_IssueControl.IPAddress = machine.IPADDRESS;
                }
            }
            return m_IssueControl;
        }

        /// <summary>
        /// Any consume machine that is found gets an EastRiverConsumeControl whatever its type; a
        /// missing record gives null. A new controller is built on each call and is not kept.
        /// </summary>
        public override IConsumeControl GetConsumeControl(string machineid)
        {
            ConsumeMachineBI machine = GetConsumeMachineBI();
            machine.IDValue = machineid;

            IConsumeControl m_ConsumeControl = null;
            if (machine.Retrieve())
            {
                m_ConsumeControl = new EastRiverConsumeControl();
                // int.Parse throws FormatException when MACHINENO is not an integer string.
                m_ConsumeControl.MachineNumber = int.Parse(machine.MACHINENO);
                m_ConsumeControl.ConnectType = machine.CONNECTTYPE;
                m_ConsumeControl.IPAddress = machine.IPADDRESS;
            }
            return m_ConsumeControl;
        }
	}
}
