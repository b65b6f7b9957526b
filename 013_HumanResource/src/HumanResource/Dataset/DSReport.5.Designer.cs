namespace humanresource.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("DSReport")]
    public partial class DSReport : global::System.Data.DataSet {
        
        private t_transferDataTable tablet_transfer;

        private t_trainingDataTable tablet_training;

        private t_rewardDataTable tablet_reward;

        private t_employeeDataTable tablet_employee;

        private t_borrowdetailDataTable tablet_borrowdetail;

        private t_empcardDataTable tablet_empcard;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DSReport() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DSReport(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            this.InitVars();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public t_transferDataTable t_transfer {
            get {
                return this.tablet_transfer;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public t_trainingDataTable t_training {
            get {
                return this.tablet_training;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public t_rewardDataTable t_reward {
            get {
                return this.tablet_reward;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public t_employeeDataTable t_employee {
            get {
                return this.tablet_employee;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public t_borrowdetailDataTable t_borrowdetail {
            get {
                return this.tablet_borrowdetail;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public t_empcardDataTable t_empcard {
            get {
                return this.tablet_empcard;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DSReport cln = ((DSReport)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tablet_transfer = ((t_transferDataTable)(base.Tables["t_transfer"]));
            if ((this.tablet_transfer != null)) {
                this.tablet_transfer.InitVars();
            }
            this.tablet_training = ((t_trainingDataTable)(base.Tables["t_training"]));
            if ((this.tablet_training != null)) {
                this.tablet_training.InitVars();
            }
            this.tablet_reward = ((t_rewardDataTable)(base.Tables["t_reward"]));
            if ((this.tablet_reward != null)) {
                this.tablet_reward.InitVars();
            }
            this.tablet_employee = ((t_employeeDataTable)(base.Tables["t_employee"]));
            if ((this.tablet_employee != null)) {
                this.tablet_employee.InitVars();
            }
            this.tablet_borrowdetail = ((t_borrowdetailDataTable)(base.Tables["t_borrowdetail"]));
            if ((this.tablet_borrowdetail != null)) {
                this.tablet_borrowdetail.InitVars();
            }
            this.tablet_empcard = ((t_empcardDataTable)(base.Tables["t_empcard"]));
            if ((this.tablet_empcard != null)) {
                this.tablet_empcard.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DSReport";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DSReport.xsd";
            this.EnforceConstraints = true;
            this.tablet_transfer = new t_transferDataTable();
            base.Tables.Add(this.tablet_transfer);
            this.tablet_training = new t_trainingDataTable();
            base.Tables.Add(this.tablet_training);
            this.tablet_reward = new t_rewardDataTable();
            base.Tables.Add(this.tablet_reward);
            this.tablet_employee = new t_employeeDataTable();
            base.Tables.Add(this.tablet_employee);
            this.tablet_borrowdetail = new t_borrowdetailDataTable();
            base.Tables.Add(this.tablet_borrowdetail);
            this.tablet_empcard = new t_empcardDataTable();
            base.Tables.Add(this.tablet_empcard);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class t_transferDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columntransferid;

            private global::System.Data.DataColumn columnemployeeid;

            private global::System.Data.DataColumn columntransferdate;

            private global::System.Data.DataColumn columntransfertype;

            private global::System.Data.DataColumn columnolddeptid;

            private global::System.Data.DataColumn columnolddeptname;

            private global::System.Data.DataColumn columnoldposition;

            private global::System.Data.DataColumn columnoldpositionpay;

            private global::System.Data.DataColumn columnoldpositionfactor;

            private global::System.Data.DataColumn columnoldbasesalary;

            private global::System.Data.DataColumn columnoldbasesalaryfactor;

            private global::System.Data.DataColumn columnoldemployeetype;

            private global::System.Data.DataColumn columnoldpositiontype;

            private global::System.Data.DataColumn columnoldemployeestatus;

            private global::System.Data.DataColumn columnnewdeptid;

            private global::System.Data.DataColumn columnnewdeptname;

            private global::System.Data.DataColumn columnnewposition;

            private global::System.Data.DataColumn columnnewpositionpay;

            private global::System.Data.DataColumn columnnewpositionfactor;

            private global::System.Data.DataColumn columnnewbasesalary;

            private global::System.Data.DataColumn columnnewbasesalaryfactor;

            private global::System.Data.DataColumn columnnewemployeetype;

            private global::System.Data.DataColumn columnnewpositiontype;

            private global::System.Data.DataColumn columnnewemployeestatus;

            private global::System.Data.DataColumn columndescription;

            private global::System.Data.DataColumn columnemployeeno;

            private global::System.Data.DataColumn columnemployeename;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_transferDataTable() {
                this.TableName = "t_transfer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_transferDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected t_transferDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn transferidColumn {
                get {
                    return this.columntransferid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeeidColumn {
                get {
                    return this.columnemployeeid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn transferdateColumn {
                get {
                    return this.columntransferdate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn transfertypeColumn {
                get {
                    return this.columntransfertype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn olddeptidColumn {
                get {
                    return this.columnolddeptid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn olddeptnameColumn {
                get {
                    return this.columnolddeptname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn oldpositionColumn {
                get {
                    return this.columnoldposition;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn oldpositionpayColumn {
                get {
                    return this.columnoldpositionpay;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn oldpositionfactorColumn {
                get {
                    return this.columnoldpositionfactor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn oldbasesalaryColumn {
                get {
                    return this.columnoldbasesalary;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn oldbasesalaryfactorColumn {
                get {
                    return this.columnoldbasesalaryfactor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn oldemployeetypeColumn {
                get {
                    return this.columnoldemployeetype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn oldpositiontypeColumn {
                get {
                    return this.columnoldpositiontype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn oldemployeestatusColumn {
                get {
                    return this.columnoldemployeestatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newdeptidColumn {
                get {
                    return this.columnnewdeptid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newdeptnameColumn {
                get {
                    return this.columnnewdeptname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newpositionColumn {
                get {
                    return this.columnnewposition;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newpositionpayColumn {
                get {
                    return this.columnnewpositionpay;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newpositionfactorColumn {
                get {
                    return this.columnnewpositionfactor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newbasesalaryColumn {
                get {
                    return this.columnnewbasesalary;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newbasesalaryfactorColumn {
                get {
                    return this.columnnewbasesalaryfactor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newemployeetypeColumn {
                get {
                    return this.columnnewemployeetype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newpositiontypeColumn {
                get {
                    return this.columnnewpositiontype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn newemployeestatusColumn {
                get {
                    return this.columnnewemployeestatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn descriptionColumn {
                get {
                    return this.columndescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenoColumn {
                get {
                    return this.columnemployeeno;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenameColumn {
                get {
                    return this.columnemployeename;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_transferRow this[int index] {
                get {
                    return ((t_transferRow)(this.Rows[index]));
                }
            }

            public event t_transferRowChangeEventHandler t_transferRowChanging;
            
            public event t_transferRowChangeEventHandler t_transferRowChanged;
            
            public event t_transferRowChangeEventHandler t_transferRowDeleting;
            
            public event t_transferRowChangeEventHandler t_transferRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addt_transferRow(t_transferRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_transferRow Addt_transferRow(string transferid, string employeeid, string transferdate, string transfertype, string olddeptid, string olddeptname, string oldposition, string oldpositionpay, string oldpositionfactor, string oldbasesalary, string oldbasesalaryfactor, string oldemployeetype, string oldpositiontype, string oldemployeestatus, string newdeptid, string newdeptname, string newposition, string newpositionpay, string newpositionfactor, string newbasesalary, string newbasesalaryfactor, string newemployeetype, string newpositiontype, string newemployeestatus, string description, string employeeno, string employeename) {
                t_transferRow rowt_transferRow = ((t_transferRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        transferid,
                        employeeid,
                        transferdate,
                        transfertype,
                        olddeptid,
                        olddeptname,
                        oldposition,
                        oldpositionpay,
                        oldpositionfactor,
                        oldbasesalary,
                        oldbasesalaryfactor,
                        oldemployeetype,
                        oldpositiontype,
                        oldemployeestatus,
                        newdeptid,
                        newdeptname,
                        newposition,
                        newpositionpay,
                        newpositionfactor,
                        newbasesalary,
                        newbasesalaryfactor,
                        newemployeetype,
                        newpositiontype,
                        newemployeestatus,
                        description,
                        employeeno,
                        employeename};
                rowt_transferRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowt_transferRow);
                return rowt_transferRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                t_transferDataTable cln = ((t_transferDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new t_transferDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columntransferid = base.Columns["transferid"];
                this.columnemployeeid = base.Columns["employeeid"];
                this.columntransferdate = base.Columns["transferdate"];
                this.columntransfertype = base.Columns["transfertype"];
                this.columnolddeptid = base.Columns["olddeptid"];
                this.columnolddeptname = base.Columns["olddeptname"];
                this.columnoldposition = base.Columns["oldposition"];
                this.columnoldpositionpay = base.Columns["oldpositionpay"];
                this.columnoldpositionfactor = base.Columns["oldpositionfactor"];
                this.columnoldbasesalary = base.Columns["oldbasesalary"];
                this.columnoldbasesalaryfactor = base.Columns["oldbasesalaryfactor"];
                this.columnoldemployeetype = base.Columns["oldemployeetype"];
                this.columnoldpositiontype = base.Columns["oldpositiontype"];
                this.columnoldemployeestatus = base.Columns["oldemployeestatus"];
                this.columnnewdeptid = base.Columns["newdeptid"];
                this.columnnewdeptname = base.Columns["newdeptname"];
                this.columnnewposition = base.Columns["newposition"];
                this.columnnewpositionpay = base.Columns["newpositionpay"];
                this.columnnewpositionfactor = base.Columns["newpositionfactor"];
                this.columnnewbasesalary = base.Columns["newbasesalary"];
                this.columnnewbasesalaryfactor = base.Columns["newbasesalaryfactor"];
                this.columnnewemployeetype = base.Columns["newemployeetype"];
                this.columnnewpositiontype = base.Columns["newpositiontype"];
                this.columnnewemployeestatus = base.Columns["newemployeestatus"];
                this.columndescription = base.Columns["description"];
                this.columnemployeeno = base.Columns["employeeno"];
                this.columnemployeename = base.Columns["employeename"];
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class t_rewardDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnrewardid;

            private global::System.Data.DataColumn columnemployeeid;

            private global::System.Data.DataColumn columnrewardtype;

            private global::System.Data.DataColumn columnamount;

            private global::System.Data.DataColumn columnrewarddate;

            private global::System.Data.DataColumn columnispayed;

            private global::System.Data.DataColumn columndescription;

            private global::System.Data.DataColumn columnemployeeno;

            private global::System.Data.DataColumn columnemployeename;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_rewardDataTable() {
                this.TableName = "t_reward";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_rewardDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected t_rewardDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn rewardidColumn {
                get {
                    return this.columnrewardid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeeidColumn {
                get {
                    return this.columnemployeeid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn rewardtypeColumn {
                get {
                    return this.columnrewardtype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn amountColumn {
                get {
                    return this.columnamount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn rewarddateColumn {
                get {
                    return this.columnrewarddate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ispayedColumn {
                get {
                    return this.columnispayed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn descriptionColumn {
                get {
                    return this.columndescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenoColumn {
                get {
                    return this.columnemployeeno;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenameColumn {
                get {
                    return this.columnemployeename;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_rewardRow this[int index] {
                get {
                    return ((t_rewardRow)(this.Rows[index]));
                }
            }

            public event t_rewardRowChangeEventHandler t_rewardRowChanging;
            
            public event t_rewardRowChangeEventHandler t_rewardRowChanged;
            
            public event t_rewardRowChangeEventHandler t_rewardRowDeleting;
            
            public event t_rewardRowChangeEventHandler t_rewardRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addt_rewardRow(t_rewardRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_rewardRow Addt_rewardRow(string rewardid, string employeeid, string rewardtype, string amount, string rewarddate, string ispayed, string description, string employeeno, string employeename) {
                t_rewardRow rowt_rewardRow = ((t_rewardRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        rewardid,
                        employeeid,
                        rewardtype,
                        amount,
                        rewarddate,
                        ispayed,
                        description,
                        employeeno,
                        employeename};
                rowt_rewardRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowt_rewardRow);
                return rowt_rewardRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                t_rewardDataTable cln = ((t_rewardDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new t_rewardDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnrewardid = base.Columns["rewardid"];
                this.columnemployeeid = base.Columns["employeeid"];
                this.columnrewardtype = base.Columns["rewardtype"];
                this.columnamount = base.Columns["amount"];
                this.columnrewarddate = base.Columns["rewarddate"];
                this.columnispayed = base.Columns["ispayed"];
                this.columndescription = base.Columns["description"];
                this.columnemployeeno = base.Columns["employeeno"];
                this.columnemployeename = base.Columns["employeename"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnrewardid = new global::System.Data.DataColumn("rewardid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrewardid);
                this.columnemployeeid = new global::System.Data.DataColumn("employeeid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeid);
                this.columnrewardtype = new global::System.Data.DataColumn("rewardtype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrewardtype);
                this.columnamount = new global::System.Data.DataColumn("amount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnamount);
                this.columnrewarddate = new global::System.Data.DataColumn("rewarddate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrewarddate);
                this.columnispayed = new global::System.Data.DataColumn("ispayed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnispayed);
                this.columndescription = new global::System.Data.DataColumn("description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescription);
                this.columnemployeeno = new global::System.Data.DataColumn("employeeno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeno);
                this.columnemployeename = new global::System.Data.DataColumn("employeename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeename);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_rewardRow Newt_rewardRow() {
                return ((t_rewardRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new t_rewardRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(t_rewardRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.t_rewardRowChanged != null)) {
                    this.t_rewardRowChanged(this, new t_rewardRowChangeEvent(((t_rewardRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.t_rewardRowChanging != null)) {
                    this.t_rewardRowChanging(this, new t_rewardRowChangeEvent(((t_rewardRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.t_rewardRowDeleted != null)) {
                    this.t_rewardRowDeleted(this, new t_rewardRowChangeEvent(((t_rewardRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.t_rewardRowDeleting != null)) {
                    this.t_rewardRowDeleting(this, new t_rewardRowChangeEvent(((t_rewardRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removet_rewardRow(t_rewardRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class t_employeeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnemployeeid;

            private global::System.Data.DataColumn columnemployeeno;

            private global::System.Data.DataColumn columnemployeename;

            private global::System.Data.DataColumn columnoutdate;

            private global::System.Data.DataColumn columnleavetype;

            private global::System.Data.DataColumn columnleavecause;

            private global::System.Data.DataColumn columnstatus;

            private global::System.Data.DataColumn columndeptname;

            private global::System.Data.DataColumn columnstarttime;

            private global::System.Data.DataColumn columnpositiontype;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_employeeDataTable() {
                this.TableName = "t_employee";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_employeeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected t_employeeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeeidColumn {
                get {
                    return this.columnemployeeid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenoColumn {
                get {
                    return this.columnemployeeno;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenameColumn {
                get {
                    return this.columnemployeename;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn outdateColumn {
                get {
                    return this.columnoutdate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn leavetypeColumn {
                get {
                    return this.columnleavetype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn leavecauseColumn {
                get {
                    return this.columnleavecause;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn statusColumn {
                get {
                    return this.columnstatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn deptnameColumn {
                get {
                    return this.columndeptname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn starttimeColumn {
                get {
                    return this.columnstarttime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn positiontypeColumn {
                get {
                    return this.columnpositiontype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_employeeRow this[int index] {
                get {
                    return ((t_employeeRow)(this.Rows[index]));
                }
            }

            public event t_employeeRowChangeEventHandler t_employeeRowChanging;
            
            public event t_employeeRowChangeEventHandler t_employeeRowChanged;
            
            public event t_employeeRowChangeEventHandler t_employeeRowDeleting;
            
            public event t_employeeRowChangeEventHandler t_employeeRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addt_employeeRow(t_employeeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_employeeRow Addt_employeeRow(string employeeid, string employeeno, string employeename, string outdate, string leavetype, string leavecause, string status, string deptname, string starttime, string positiontype) {
                t_employeeRow rowt_employeeRow = ((t_employeeRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        employeeid,
                        employeeno,
                        employeename,
                        outdate,
                        leavetype,
                        leavecause,
                        status,
                        deptname,
                        starttime,
                        positiontype};
                rowt_employeeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowt_employeeRow);
                return rowt_employeeRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                t_employeeDataTable cln = ((t_employeeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new t_employeeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnemployeeid = base.Columns["employeeid"];
                this.columnemployeeno = base.Columns["employeeno"];
                this.columnemployeename = base.Columns["employeename"];
                this.columnoutdate = base.Columns["outdate"];
                this.columnleavetype = base.Columns["leavetype"];
                this.columnleavecause = base.Columns["leavecause"];
                this.columnstatus = base.Columns["status"];
                this.columndeptname = base.Columns["deptname"];
                this.columnstarttime = base.Columns["starttime"];
                this.columnpositiontype = base.Columns["positiontype"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnemployeeid = new global::System.Data.DataColumn("employeeid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeid);
                this.columnemployeeno = new global::System.Data.DataColumn("employeeno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeno);
                this.columnemployeename = new global::System.Data.DataColumn("employeename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeename);
                this.columnoutdate = new global::System.Data.DataColumn("outdate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoutdate);
                this.columnleavetype = new global::System.Data.DataColumn("leavetype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnleavetype);
                this.columnleavecause = new global::System.Data.DataColumn("leavecause", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnleavecause);
                this.columnstatus = new global::System.Data.DataColumn("status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstatus);
                this.columndeptname = new global::System.Data.DataColumn("deptname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndeptname);
                this.columnstarttime = new global::System.Data.DataColumn("starttime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstarttime);
                this.columnpositiontype = new global::System.Data.DataColumn("positiontype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpositiontype);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_employeeRow Newt_employeeRow() {
                return ((t_employeeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new t_employeeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(t_employeeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.t_employeeRowChanged != null)) {
                    this.t_employeeRowChanged(this, new t_employeeRowChangeEvent(((t_employeeRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.t_employeeRowChanging != null)) {
                    this.t_employeeRowChanging(this, new t_employeeRowChangeEvent(((t_employeeRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.t_employeeRowDeleted != null)) {
                    this.t_employeeRowDeleted(this, new t_employeeRowChangeEvent(((t_employeeRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.t_employeeRowDeleting != null)) {
                    this.t_employeeRowDeleting(this, new t_employeeRowChangeEvent(((t_employeeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removet_employeeRow(t_employeeRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class t_borrowdetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnborrowid;

            private global::System.Data.DataColumn columnemployeeid;

            private global::System.Data.DataColumn columnemployeeno;

            private global::System.Data.DataColumn columnemployeename;

            private global::System.Data.DataColumn columnwarehouseman;

            private global::System.Data.DataColumn columnassessor;

            private global::System.Data.DataColumn columnborrowdate;

            private global::System.Data.DataColumn columnborrowdetailsid;

            private global::System.Data.DataColumn columnresno;

            private global::System.Data.DataColumn columnamount;

            private global::System.Data.DataColumn columnprice;

            private global::System.Data.DataColumn columnunits;

            private global::System.Data.DataColumn columnstate;

            private global::System.Data.DataColumn columnreturndate;

            private global::System.Data.DataColumn columndescription;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_borrowdetailDataTable() {
                this.TableName = "t_borrowdetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_borrowdetailDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected t_borrowdetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn borrowidColumn {
                get {
                    return this.columnborrowid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeeidColumn {
                get {
                    return this.columnemployeeid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenoColumn {
                get {
                    return this.columnemployeeno;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenameColumn {
                get {
                    return this.columnemployeename;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn warehousemanColumn {
                get {
                    return this.columnwarehouseman;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn assessorColumn {
                get {
                    return this.columnassessor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn borrowdateColumn {
                get {
                    return this.columnborrowdate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn borrowdetailsidColumn {
                get {
                    return this.columnborrowdetailsid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn resnoColumn {
                get {
                    return this.columnresno;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn amountColumn {
                get {
                    return this.columnamount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn priceColumn {
                get {
                    return this.columnprice;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitsColumn {
                get {
                    return this.columnunits;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn stateColumn {
                get {
                    return this.columnstate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn returndateColumn {
                get {
                    return this.columnreturndate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn descriptionColumn {
                get {
                    return this.columndescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_borrowdetailRow this[int index] {
                get {
                    return ((t_borrowdetailRow)(this.Rows[index]));
                }
            }

            public event t_borrowdetailRowChangeEventHandler t_borrowdetailRowChanging;
            
            public event t_borrowdetailRowChangeEventHandler t_borrowdetailRowChanged;
            
            public event t_borrowdetailRowChangeEventHandler t_borrowdetailRowDeleting;
            
            public event t_borrowdetailRowChangeEventHandler t_borrowdetailRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addt_borrowdetailRow(t_borrowdetailRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_borrowdetailRow Addt_borrowdetailRow(string borrowid, string employeeid, string employeeno, string employeename, string warehouseman, string assessor, string borrowdate, string borrowdetailsid, string resno, string amount, string price, string units, string state, string returndate, string description) {
                t_borrowdetailRow rowt_borrowdetailRow = ((t_borrowdetailRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        borrowid,
                        employeeid,
                        employeeno,
                        employeename,
                        warehouseman,
                        assessor,
                        borrowdate,
                        borrowdetailsid,
                        resno,
                        amount,
                        price,
                        units,
                        state,
                        returndate,
                        description};
                rowt_borrowdetailRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowt_borrowdetailRow);
                return rowt_borrowdetailRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                t_borrowdetailDataTable cln = ((t_borrowdetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new t_borrowdetailDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnborrowid = base.Columns["borrowid"];
                this.columnemployeeid = base.Columns["employeeid"];
                this.columnemployeeno = base.Columns["employeeno"];
                this.columnemployeename = base.Columns["employeename"];
                this.columnwarehouseman = base.Columns["warehouseman"];
                this.columnassessor = base.Columns["assessor"];
                this.columnborrowdate = base.Columns["borrowdate"];
                this.columnborrowdetailsid = base.Columns["borrowdetailsid"];
                this.columnresno = base.Columns["resno"];
                this.columnamount = base.Columns["amount"];
                this.columnprice = base.Columns["price"];
                this.columnunits = base.Columns["units"];
                this.columnstate = base.Columns["state"];
                this.columnreturndate = base.Columns["returndate"];
                this.columndescription = base.Columns["description"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnborrowid = new global::System.Data.DataColumn("borrowid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnborrowid);
                this.columnemployeeid = new global::System.Data.DataColumn("employeeid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeid);
                this.columnemployeeno = new global::System.Data.DataColumn("employeeno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeno);
                this.columnemployeename = new global::System.Data.DataColumn("employeename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeename);
                this.columnwarehouseman = new global::System.Data.DataColumn("warehouseman", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnwarehouseman);
                this.columnassessor = new global::System.Data.DataColumn("assessor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnassessor);
                this.columnborrowdate = new global::System.Data.DataColumn("borrowdate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnborrowdate);
                this.columnborrowdetailsid = new global::System.Data.DataColumn("borrowdetailsid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnborrowdetailsid);
                this.columnresno = new global::System.Data.DataColumn("resno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnresno);
                this.columnamount = new global::System.Data.DataColumn("amount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnamount);
                this.columnprice = new global::System.Data.DataColumn("price", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprice);
                this.columnunits = new global::System.Data.DataColumn("units", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunits);
                this.columnstate = new global::System.Data.DataColumn("state", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstate);
                this.columnreturndate = new global::System.Data.DataColumn("returndate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreturndate);
                this.columndescription = new global::System.Data.DataColumn("description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescription);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_borrowdetailRow Newt_borrowdetailRow() {
                return ((t_borrowdetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new t_borrowdetailRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(t_borrowdetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.t_borrowdetailRowChanged != null)) {
                    this.t_borrowdetailRowChanged(this, new t_borrowdetailRowChangeEvent(((t_borrowdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.t_borrowdetailRowChanging != null)) {
                    this.t_borrowdetailRowChanging(this, new t_borrowdetailRowChangeEvent(((t_borrowdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.t_borrowdetailRowDeleted != null)) {
                    this.t_borrowdetailRowDeleted(this, new t_borrowdetailRowChangeEvent(((t_borrowdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.t_borrowdetailRowDeleting != null)) {
                    this.t_borrowdetailRowDeleting(this, new t_borrowdetailRowChangeEvent(((t_borrowdetailRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removet_borrowdetailRow(t_borrowdetailRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class t_empcardDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columndeptname;

            private global::System.Data.DataColumn columnemployeename;

            private global::System.Data.DataColumn columnpositionname;

            private global::System.Data.DataColumn columnemployeeno;

            private global::System.Data.DataColumn columnsourcefile;

            private global::System.Data.DataColumn columnstartdate;

            private global::System.Data.DataColumn columnsex;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_empcardDataTable() {
                this.TableName = "t_empcard";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_empcardDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected t_empcardDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn deptnameColumn {
                get {
                    return this.columndeptname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenameColumn {
                get {
                    return this.columnemployeename;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn positionnameColumn {
                get {
                    return this.columnpositionname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenoColumn {
                get {
                    return this.columnemployeeno;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sourcefileColumn {
                get {
                    return this.columnsourcefile;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn startdateColumn {
                get {
                    return this.columnstartdate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sexColumn {
                get {
                    return this.columnsex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_empcardRow this[int index] {
                get {
                    return ((t_empcardRow)(this.Rows[index]));
                }
            }

            public event t_empcardRowChangeEventHandler t_empcardRowChanging;
            
            public event t_empcardRowChangeEventHandler t_empcardRowChanged;
            
            public event t_empcardRowChangeEventHandler t_empcardRowDeleting;
            
            public event t_empcardRowChangeEventHandler t_empcardRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addt_empcardRow(t_empcardRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_empcardRow Addt_empcardRow(string deptname, string employeename, string positionname, string employeeno, string sourcefile, string startdate, string sex) {
                t_empcardRow rowt_empcardRow = ((t_empcardRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        deptname,
                        employeename,
                        positionname,
                        employeeno,
                        sourcefile,
                        startdate,
                        sex};
                rowt_empcardRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowt_empcardRow);
                return rowt_empcardRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                t_empcardDataTable cln = ((t_empcardDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new t_empcardDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columndeptname = base.Columns["deptname"];
                this.columnemployeename = base.Columns["employeename"];
                this.columnpositionname = base.Columns["positionname"];
                this.columnemployeeno = base.Columns["employeeno"];
                this.columnsourcefile = base.Columns["sourcefile"];
                this.columnstartdate = base.Columns["startdate"];
                this.columnsex = base.Columns["sex"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columndeptname = new global::System.Data.DataColumn("deptname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndeptname);
                this.columnemployeename = new global::System.Data.DataColumn("employeename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeename);
                this.columnpositionname = new global::System.Data.DataColumn("positionname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpositionname);
                this.columnemployeeno = new global::System.Data.DataColumn("employeeno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeno);
                this.columnsourcefile = new global::System.Data.DataColumn("sourcefile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsourcefile);
                this.columnstartdate = new global::System.Data.DataColumn("startdate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstartdate);
                this.columnsex = new global::System.Data.DataColumn("sex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsex);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_empcardRow Newt_empcardRow() {
                return ((t_empcardRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new t_empcardRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(t_empcardRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.t_empcardRowChanged != null)) {
                    this.t_empcardRowChanged(this, new t_empcardRowChangeEvent(((t_empcardRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.t_empcardRowChanging != null)) {
                    this.t_empcardRowChanging(this, new t_empcardRowChangeEvent(((t_empcardRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.t_empcardRowDeleted != null)) {
                    this.t_empcardRowDeleted(this, new t_empcardRowChangeEvent(((t_empcardRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.t_empcardRowDeleting != null)) {
                    this.t_empcardRowDeleting(this, new t_empcardRowChangeEvent(((t_empcardRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removet_empcardRow(t_empcardRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
