namespace humanresource.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReport : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class t_transferDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columntransferid = new global::System.Data.DataColumn("transferid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntransferid);
                this.columnemployeeid = new global::System.Data.DataColumn("employeeid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeid);
                this.columntransferdate = new global::System.Data.DataColumn("transferdate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntransferdate);
                this.columntransfertype = new global::System.Data.DataColumn("transfertype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntransfertype);
                this.columnolddeptid = new global::System.Data.DataColumn("olddeptid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnolddeptid);
                this.columnolddeptname = new global::System.Data.DataColumn("olddeptname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnolddeptname);
                this.columnoldposition = new global::System.Data.DataColumn("oldposition", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoldposition);
                this.columnoldpositionpay = new global::System.Data.DataColumn("oldpositionpay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoldpositionpay);
                this.columnoldpositionfactor = new global::System.Data.DataColumn("oldpositionfactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoldpositionfactor);
                this.columnoldbasesalary = new global::System.Data.DataColumn("oldbasesalary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoldbasesalary);
                this.columnoldbasesalaryfactor = new global::System.Data.DataColumn("oldbasesalaryfactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoldbasesalaryfactor);
                this.columnoldemployeetype = new global::System.Data.DataColumn("oldemployeetype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoldemployeetype);
                this.columnoldpositiontype = new global::System.Data.DataColumn("oldpositiontype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoldpositiontype);
                this.columnoldemployeestatus = new global::System.Data.DataColumn("oldemployeestatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoldemployeestatus);
                this.columnnewdeptid = new global::System.Data.DataColumn("newdeptid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewdeptid);
                this.columnnewdeptname = new global::System.Data.DataColumn("newdeptname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewdeptname);
                this.columnnewposition = new global::System.Data.DataColumn("newposition", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewposition);
                this.columnnewpositionpay = new global::System.Data.DataColumn("newpositionpay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewpositionpay);
                this.columnnewpositionfactor = new global::System.Data.DataColumn("newpositionfactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewpositionfactor);
                this.columnnewbasesalary = new global::System.Data.DataColumn("newbasesalary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewbasesalary);
                this.columnnewbasesalaryfactor = new global::System.Data.DataColumn("newbasesalaryfactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewbasesalaryfactor);
                this.columnnewemployeetype = new global::System.Data.DataColumn("newemployeetype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewemployeetype);
                this.columnnewpositiontype = new global::System.Data.DataColumn("newpositiontype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewpositiontype);
                this.columnnewemployeestatus = new global::System.Data.DataColumn("newemployeestatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewemployeestatus);
                this.columndescription = new global::System.Data.DataColumn("description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescription);
                this.columnemployeeno = new global::System.Data.DataColumn("employeeno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeno);
                this.columnemployeename = new global::System.Data.DataColumn("employeename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeename);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_transferRow Newt_transferRow() {
                return ((t_transferRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new t_transferRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(t_transferRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.t_transferRowChanged != null)) {
                    this.t_transferRowChanged(this, new t_transferRowChangeEvent(((t_transferRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.t_transferRowChanging != null)) {
                    this.t_transferRowChanging(this, new t_transferRowChangeEvent(((t_transferRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.t_transferRowDeleted != null)) {
                    this.t_transferRowDeleted(this, new t_transferRowChangeEvent(((t_transferRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.t_transferRowDeleting != null)) {
                    this.t_transferRowDeleting(this, new t_transferRowChangeEvent(((t_transferRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removet_transferRow(t_transferRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DSReport ds = new DSReport();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "t_transferDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class t_trainingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columntrainingid;
            
            private global::System.Data.DataColumn columnemployeeid;
            
            private global::System.Data.DataColumn columntrainingplanid;
            
            private global::System.Data.DataColumn columnstartdate;
            
            private global::System.Data.DataColumn columnenddate;
            
            private global::System.Data.DataColumn columnstarttime;
            
            private global::System.Data.DataColumn columnendtime;
            
            private global::System.Data.DataColumn columncoursename;
            
            private global::System.Data.DataColumn columntrainingtype;
            
            private global::System.Data.DataColumn columntrainingmode;
            
            private global::System.Data.DataColumn columntrainingorg;
            
            private global::System.Data.DataColumn columnteacher;
            
            private global::System.Data.DataColumn columntrainingplace;
            
            private global::System.Data.DataColumn columnpurpose;
            
            private global::System.Data.DataColumn columndescription;
            
            private global::System.Data.DataColumn columntrainingfees;
            
            private global::System.Data.DataColumn columncompanypaid;
            
            private global::System.Data.DataColumn columnselfpaid;
            
            private global::System.Data.DataColumn columnresult;
            
            private global::System.Data.DataColumn columnispassed;
            
            private global::System.Data.DataColumn columncomment;
            
            private global::System.Data.DataColumn columncertification;
            
            private global::System.Data.DataColumn columnemployeeno;
            
            private global::System.Data.DataColumn columnemployeename;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_trainingDataTable() {
                this.TableName = "t_training";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_trainingDataTable(global::System.Data.DataTable table) {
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
            protected t_trainingDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn trainingidColumn {
                get {
                    return this.columntrainingid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeeidColumn {
                get {
                    return this.columnemployeeid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn trainingplanidColumn {
                get {
                    return this.columntrainingplanid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn startdateColumn {
                get {
                    return this.columnstartdate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn enddateColumn {
                get {
                    return this.columnenddate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn starttimeColumn {
                get {
                    return this.columnstarttime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn endtimeColumn {
                get {
                    return this.columnendtime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn coursenameColumn {
                get {
                    return this.columncoursename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn trainingtypeColumn {
                get {
                    return this.columntrainingtype;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn trainingmodeColumn {
                get {
                    return this.columntrainingmode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn trainingorgColumn {
                get {
                    return this.columntrainingorg;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn teacherColumn {
                get {
                    return this.columnteacher;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn trainingplaceColumn {
                get {
                    return this.columntrainingplace;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn purposeColumn {
                get {
                    return this.columnpurpose;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn descriptionColumn {
                get {
                    return this.columndescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn trainingfeesColumn {
                get {
                    return this.columntrainingfees;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn companypaidColumn {
                get {
                    return this.columncompanypaid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn selfpaidColumn {
                get {
                    return this.columnselfpaid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn resultColumn {
                get {
                    return this.columnresult;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ispassedColumn {
                get {
                    return this.columnispassed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn commentColumn {
                get {
                    return this.columncomment;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn certificationColumn {
                get {
                    return this.columncertification;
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
            public t_trainingRow this[int index] {
                get {
                    return ((t_trainingRow)(this.Rows[index]));
                }
            }
            
            public event t_trainingRowChangeEventHandler t_trainingRowChanging;
            
            public event t_trainingRowChangeEventHandler t_trainingRowChanged;
            
            public event t_trainingRowChangeEventHandler t_trainingRowDeleting;
            
            public event t_trainingRowChangeEventHandler t_trainingRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addt_trainingRow(t_trainingRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_trainingRow Addt_trainingRow(string trainingid, string employeeid, string trainingplanid, string startdate, string enddate, string starttime, string endtime, string coursename, string trainingtype, string trainingmode, string trainingorg, string teacher, string trainingplace, string purpose, string description, string trainingfees, string companypaid, string selfpaid, string result, string ispassed, string comment, string certification, string employeeno, string employeename) {
                t_trainingRow rowt_trainingRow = ((t_trainingRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        trainingid,
                        employeeid,
                        trainingplanid,
                        startdate,
                        enddate,
                        starttime,
                        endtime,
                        coursename,
                        trainingtype,
                        trainingmode,
                        trainingorg,
                        teacher,
                        trainingplace,
                        purpose,
                        description,
                        trainingfees,
                        companypaid,
                        selfpaid,
                        result,
                        ispassed,
                        comment,
                        certification,
                        employeeno,
                        employeename};
                rowt_trainingRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowt_trainingRow);
                return rowt_trainingRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                t_trainingDataTable cln = ((t_trainingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new t_trainingDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columntrainingid = base.Columns["trainingid"];
                this.columnemployeeid = base.Columns["employeeid"];
                this.columntrainingplanid = base.Columns["trainingplanid"];
                this.columnstartdate = base.Columns["startdate"];
                this.columnenddate = base.Columns["enddate"];
                this.columnstarttime = base.Columns["starttime"];
                this.columnendtime = base.Columns["endtime"];
                this.columncoursename = base.Columns["coursename"];
                this.columntrainingtype = base.Columns["trainingtype"];
                this.columntrainingmode = base.Columns["trainingmode"];
                this.columntrainingorg = base.Columns["trainingorg"];
                this.columnteacher = base.Columns["teacher"];
                this.columntrainingplace = base.Columns["trainingplace"];
                this.columnpurpose = base.Columns["purpose"];
                this.columndescription = base.Columns["description"];
                this.columntrainingfees = base.Columns["trainingfees"];
                this.columncompanypaid = base.Columns["companypaid"];
                this.columnselfpaid = base.Columns["selfpaid"];
                this.columnresult = base.Columns["result"];
                this.columnispassed = base.Columns["ispassed"];
                this.columncomment = base.Columns["comment"];
                this.columncertification = base.Columns["certification"];
                this.columnemployeeno = base.Columns["employeeno"];
                this.columnemployeename = base.Columns["employeename"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columntrainingid = new global::System.Data.DataColumn("trainingid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrainingid);
                this.columnemployeeid = new global::System.Data.DataColumn("employeeid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeid);
                this.columntrainingplanid = new global::System.Data.DataColumn("trainingplanid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrainingplanid);
                this.columnstartdate = new global::System.Data.DataColumn("startdate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstartdate);
                this.columnenddate = new global::System.Data.DataColumn("enddate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnenddate);
                this.columnstarttime = new global::System.Data.DataColumn("starttime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstarttime);
                this.columnendtime = new global::System.Data.DataColumn("endtime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnendtime);
                this.columncoursename = new global::System.Data.DataColumn("coursename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoursename);
                this.columntrainingtype = new global::System.Data.DataColumn("trainingtype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrainingtype);
                this.columntrainingmode = new global::System.Data.DataColumn("trainingmode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrainingmode);
                this.columntrainingorg = new global::System.Data.DataColumn("trainingorg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrainingorg);
                this.columnteacher = new global::System.Data.DataColumn("teacher", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnteacher);
                this.columntrainingplace = new global::System.Data.DataColumn("trainingplace", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrainingplace);
                this.columnpurpose = new global::System.Data.DataColumn("purpose", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpurpose);
                this.columndescription = new global::System.Data.DataColumn("description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescription);
                this.columntrainingfees = new global::System.Data.DataColumn("trainingfees", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntrainingfees);
                this.columncompanypaid = new global::System.Data.DataColumn("companypaid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompanypaid);
                this.columnselfpaid = new global::System.Data.DataColumn("selfpaid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnselfpaid);
                this.columnresult = new global::System.Data.DataColumn("result", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnresult);
                this.columnispassed = new global::System.Data.DataColumn("ispassed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnispassed);
                this.columncomment = new global::System.Data.DataColumn("comment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncomment);
                this.columncertification = new global::System.Data.DataColumn("certification", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncertification);
                this.columnemployeeno = new global::System.Data.DataColumn("employeeno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeeno);
                this.columnemployeename = new global::System.Data.DataColumn("employeename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeename);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_trainingRow Newt_trainingRow() {
                return ((t_trainingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new t_trainingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(t_trainingRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.t_trainingRowChanged != null)) {
                    this.t_trainingRowChanged(this, new t_trainingRowChangeEvent(((t_trainingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.t_trainingRowChanging != null)) {
                    this.t_trainingRowChanging(this, new t_trainingRowChangeEvent(((t_trainingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.t_trainingRowDeleted != null)) {
                    this.t_trainingRowDeleted(this, new t_trainingRowChangeEvent(((t_trainingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.t_trainingRowDeleting != null)) {
                    this.t_trainingRowDeleting(this, new t_trainingRowChangeEvent(((t_trainingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removet_trainingRow(t_trainingRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
#pragma warning restore 1591
