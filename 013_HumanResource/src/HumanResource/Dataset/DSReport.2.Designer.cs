namespace humanresource.Dataset {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReport : global::System.Data.DataSet {
        public partial class t_empcardDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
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
                attribute2.FixedValue = "t_empcardDataTable";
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
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class t_transferRow : global::System.Data.DataRow {
            
            private t_transferDataTable tablet_transfer;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_transferRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablet_transfer = ((t_transferDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string transferid {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.transferidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“transferid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.transferidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeid {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.employeeidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“employeeid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.employeeidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string transferdate {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.transferdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“transferdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.transferdateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string transfertype {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.transfertypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“transfertype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.transfertypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string olddeptid {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.olddeptidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“olddeptid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.olddeptidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string olddeptname {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.olddeptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“olddeptname”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.olddeptnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string oldposition {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.oldpositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“oldposition”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.oldpositionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string oldpositionpay {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.oldpositionpayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“oldpositionpay”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.oldpositionpayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string oldpositionfactor {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.oldpositionfactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“oldpositionfactor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.oldpositionfactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string oldbasesalary {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.oldbasesalaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“oldbasesalary”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.oldbasesalaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string oldbasesalaryfactor {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.oldbasesalaryfactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“oldbasesalaryfactor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.oldbasesalaryfactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string oldemployeetype {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.oldemployeetypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“oldemployeetype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.oldemployeetypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string oldpositiontype {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.oldpositiontypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“oldpositiontype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.oldpositiontypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string oldemployeestatus {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.oldemployeestatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“oldemployeestatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.oldemployeestatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newdeptid {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newdeptidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newdeptid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newdeptidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newdeptname {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newdeptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newdeptname”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newdeptnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newposition {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newpositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newposition”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newpositionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newpositionpay {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newpositionpayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newpositionpay”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newpositionpayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newpositionfactor {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newpositionfactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newpositionfactor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newpositionfactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newbasesalary {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newbasesalaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newbasesalary”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newbasesalaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newbasesalaryfactor {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newbasesalaryfactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newbasesalaryfactor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newbasesalaryfactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newemployeetype {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newemployeetypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newemployeetype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newemployeetypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newpositiontype {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newpositiontypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newpositiontype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newpositiontypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string newemployeestatus {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.newemployeestatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“newemployeestatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.newemployeestatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string description {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.descriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.descriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeno {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.employeenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“employeeno”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.employeenoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeename {
                get {
                    try {
                        return ((string)(this[this.tablet_transfer.employeenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_transfer”中列“employeename”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_transfer.employeenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstransferidNull() {
                return this.IsNull(this.tablet_transfer.transferidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettransferidNull() {
                this[this.tablet_transfer.transferidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeeidNull() {
                return this.IsNull(this.tablet_transfer.employeeidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeeidNull() {
                this[this.tablet_transfer.employeeidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstransferdateNull() {
                return this.IsNull(this.tablet_transfer.transferdateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettransferdateNull() {
                this[this.tablet_transfer.transferdateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstransfertypeNull() {
                return this.IsNull(this.tablet_transfer.transfertypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettransfertypeNull() {
                this[this.tablet_transfer.transfertypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsolddeptidNull() {
                return this.IsNull(this.tablet_transfer.olddeptidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetolddeptidNull() {
                this[this.tablet_transfer.olddeptidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsolddeptnameNull() {
                return this.IsNull(this.tablet_transfer.olddeptnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetolddeptnameNull() {
                this[this.tablet_transfer.olddeptnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoldpositionNull() {
                return this.IsNull(this.tablet_transfer.oldpositionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoldpositionNull() {
                this[this.tablet_transfer.oldpositionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoldpositionpayNull() {
                return this.IsNull(this.tablet_transfer.oldpositionpayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoldpositionpayNull() {
                this[this.tablet_transfer.oldpositionpayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoldpositionfactorNull() {
                return this.IsNull(this.tablet_transfer.oldpositionfactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoldpositionfactorNull() {
                this[this.tablet_transfer.oldpositionfactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoldbasesalaryNull() {
                return this.IsNull(this.tablet_transfer.oldbasesalaryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoldbasesalaryNull() {
                this[this.tablet_transfer.oldbasesalaryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoldbasesalaryfactorNull() {
                return this.IsNull(this.tablet_transfer.oldbasesalaryfactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoldbasesalaryfactorNull() {
                this[this.tablet_transfer.oldbasesalaryfactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoldemployeetypeNull() {
                return this.IsNull(this.tablet_transfer.oldemployeetypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoldemployeetypeNull() {
                this[this.tablet_transfer.oldemployeetypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoldpositiontypeNull() {
                return this.IsNull(this.tablet_transfer.oldpositiontypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoldpositiontypeNull() {
                this[this.tablet_transfer.oldpositiontypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoldemployeestatusNull() {
                return this.IsNull(this.tablet_transfer.oldemployeestatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoldemployeestatusNull() {
                this[this.tablet_transfer.oldemployeestatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewdeptidNull() {
                return this.IsNull(this.tablet_transfer.newdeptidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewdeptidNull() {
                this[this.tablet_transfer.newdeptidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewdeptnameNull() {
                return this.IsNull(this.tablet_transfer.newdeptnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewdeptnameNull() {
                this[this.tablet_transfer.newdeptnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewpositionNull() {
                return this.IsNull(this.tablet_transfer.newpositionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewpositionNull() {
                this[this.tablet_transfer.newpositionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewpositionpayNull() {
                return this.IsNull(this.tablet_transfer.newpositionpayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewpositionpayNull() {
                this[this.tablet_transfer.newpositionpayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewpositionfactorNull() {
                return this.IsNull(this.tablet_transfer.newpositionfactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewpositionfactorNull() {
                this[this.tablet_transfer.newpositionfactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewbasesalaryNull() {
                return this.IsNull(this.tablet_transfer.newbasesalaryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewbasesalaryNull() {
                this[this.tablet_transfer.newbasesalaryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewbasesalaryfactorNull() {
                return this.IsNull(this.tablet_transfer.newbasesalaryfactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewbasesalaryfactorNull() {
                this[this.tablet_transfer.newbasesalaryfactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewemployeetypeNull() {
                return this.IsNull(this.tablet_transfer.newemployeetypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewemployeetypeNull() {
                this[this.tablet_transfer.newemployeetypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewpositiontypeNull() {
                return this.IsNull(this.tablet_transfer.newpositiontypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewpositiontypeNull() {
                this[this.tablet_transfer.newpositiontypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnewemployeestatusNull() {
                return this.IsNull(this.tablet_transfer.newemployeestatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnewemployeestatusNull() {
                this[this.tablet_transfer.newemployeestatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdescriptionNull() {
                return this.IsNull(this.tablet_transfer.descriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdescriptionNull() {
                this[this.tablet_transfer.descriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenoNull() {
                return this.IsNull(this.tablet_transfer.employeenoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenoNull() {
                this[this.tablet_transfer.employeenoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tablet_transfer.employeenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tablet_transfer.employeenameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class t_trainingRow : global::System.Data.DataRow {
            
            private t_trainingDataTable tablet_training;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_trainingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablet_training = ((t_trainingDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string trainingid {
                get {
                    try {
                        return ((string)(this[this.tablet_training.trainingidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“trainingid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.trainingidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeid {
                get {
                    try {
                        return ((string)(this[this.tablet_training.employeeidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“employeeid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.employeeidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string trainingplanid {
                get {
                    try {
                        return ((string)(this[this.tablet_training.trainingplanidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“trainingplanid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.trainingplanidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string startdate {
                get {
                    try {
                        return ((string)(this[this.tablet_training.startdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“startdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.startdateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string enddate {
                get {
                    try {
                        return ((string)(this[this.tablet_training.enddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“enddate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.enddateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string starttime {
                get {
                    try {
                        return ((string)(this[this.tablet_training.starttimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“starttime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.starttimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string endtime {
                get {
                    try {
                        return ((string)(this[this.tablet_training.endtimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“endtime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.endtimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string coursename {
                get {
                    try {
                        return ((string)(this[this.tablet_training.coursenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“coursename”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.coursenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string trainingtype {
                get {
                    try {
                        return ((string)(this[this.tablet_training.trainingtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“trainingtype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.trainingtypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string trainingmode {
                get {
                    try {
                        return ((string)(this[this.tablet_training.trainingmodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“trainingmode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.trainingmodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string trainingorg {
                get {
                    try {
                        return ((string)(this[this.tablet_training.trainingorgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_training”中列“trainingorg”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_training.trainingorgColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
