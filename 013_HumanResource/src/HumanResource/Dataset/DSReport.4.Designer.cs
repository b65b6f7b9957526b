namespace humanresource.Dataset {
    
    
    /// <summary>
    ///DSReport 的定义表示。
    ///</summary>
    public partial class DSReport : global::System.Data.DataSet {
        
        /// <summary>
        ///代表“t_borrowdetail”表的一个强类型行。
        ///</summary>
        public partial class t_borrowdetailRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeename {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.employeenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“employeename”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.employeenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string warehouseman {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.warehousemanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“warehouseman”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.warehousemanColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string assessor {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.assessorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“assessor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.assessorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string borrowdate {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.borrowdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“borrowdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.borrowdateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string borrowdetailsid {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.borrowdetailsidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“borrowdetailsid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.borrowdetailsidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string resno {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.resnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“resno”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.resnoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string amount {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.amountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“amount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.amountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string price {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.priceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“price”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.priceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string units {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.unitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“units”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.unitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string state {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.stateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“state”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.stateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string returndate {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.returndateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“returndate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.returndateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string description {
                get {
                    try {
                        return ((string)(this[this.tablet_borrowdetail.descriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_borrowdetail”中列“description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_borrowdetail.descriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsborrowidNull() {
                return this.IsNull(this.tablet_borrowdetail.borrowidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetborrowidNull() {
                this[this.tablet_borrowdetail.borrowidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeeidNull() {
                return this.IsNull(this.tablet_borrowdetail.employeeidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeeidNull() {
                this[this.tablet_borrowdetail.employeeidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenoNull() {
                return this.IsNull(this.tablet_borrowdetail.employeenoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenoNull() {
                this[this.tablet_borrowdetail.employeenoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tablet_borrowdetail.employeenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tablet_borrowdetail.employeenameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IswarehousemanNull() {
                return this.IsNull(this.tablet_borrowdetail.warehousemanColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetwarehousemanNull() {
                this[this.tablet_borrowdetail.warehousemanColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsassessorNull() {
                return this.IsNull(this.tablet_borrowdetail.assessorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetassessorNull() {
                this[this.tablet_borrowdetail.assessorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsborrowdateNull() {
                return this.IsNull(this.tablet_borrowdetail.borrowdateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetborrowdateNull() {
                this[this.tablet_borrowdetail.borrowdateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsborrowdetailsidNull() {
                return this.IsNull(this.tablet_borrowdetail.borrowdetailsidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetborrowdetailsidNull() {
                this[this.tablet_borrowdetail.borrowdetailsidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsresnoNull() {
                return this.IsNull(this.tablet_borrowdetail.resnoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetresnoNull() {
                this[this.tablet_borrowdetail.resnoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsamountNull() {
                return this.IsNull(this.tablet_borrowdetail.amountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetamountNull() {
                this[this.tablet_borrowdetail.amountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspriceNull() {
                return this.IsNull(this.tablet_borrowdetail.priceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpriceNull() {
                this[this.tablet_borrowdetail.priceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitsNull() {
                return this.IsNull(this.tablet_borrowdetail.unitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitsNull() {
                this[this.tablet_borrowdetail.unitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstateNull() {
                return this.IsNull(this.tablet_borrowdetail.stateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstateNull() {
                this[this.tablet_borrowdetail.stateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsreturndateNull() {
                return this.IsNull(this.tablet_borrowdetail.returndateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetreturndateNull() {
                this[this.tablet_borrowdetail.returndateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdescriptionNull() {
                return this.IsNull(this.tablet_borrowdetail.descriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdescriptionNull() {
                this[this.tablet_borrowdetail.descriptionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///代表“t_empcard”表的一个强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class t_empcardRow : global::System.Data.DataRow {
            
            private t_empcardDataTable tablet_empcard;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal t_empcardRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablet_empcard = ((t_empcardDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string deptname {
                get {
                    try {
                        return ((string)(this[this.tablet_empcard.deptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_empcard”中列“deptname”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_empcard.deptnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeename {
                get {
                    try {
                        return ((string)(this[this.tablet_empcard.employeenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_empcard”中列“employeename”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_empcard.employeenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string positionname {
                get {
                    try {
                        return ((string)(this[this.tablet_empcard.positionnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_empcard”中列“positionname”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_empcard.positionnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeeno {
                get {
                    try {
                        return ((string)(this[this.tablet_empcard.employeenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_empcard”中列“employeeno”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_empcard.employeenoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] sourcefile {
                get {
                    try {
                        return ((byte[])(this[this.tablet_empcard.sourcefileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_empcard”中列“sourcefile”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_empcard.sourcefileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string startdate {
                get {
                    try {
                        return ((string)(this[this.tablet_empcard.startdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_empcard”中列“startdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_empcard.startdateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string sex {
                get {
                    try {
                        return ((string)(this[this.tablet_empcard.sexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“t_empcard”中列“sex”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablet_empcard.sexColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdeptnameNull() {
                return this.IsNull(this.tablet_empcard.deptnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdeptnameNull() {
                this[this.tablet_empcard.deptnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tablet_empcard.employeenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tablet_empcard.employeenameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspositionnameNull() {
                return this.IsNull(this.tablet_empcard.positionnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpositionnameNull() {
                this[this.tablet_empcard.positionnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenoNull() {
                return this.IsNull(this.tablet_empcard.employeenoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenoNull() {
                this[this.tablet_empcard.employeenoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssourcefileNull() {
                return this.IsNull(this.tablet_empcard.sourcefileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsourcefileNull() {
                this[this.tablet_empcard.sourcefileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstartdateNull() {
                return this.IsNull(this.tablet_empcard.startdateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstartdateNull() {
                this[this.tablet_empcard.startdateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssexNull() {
                return this.IsNull(this.tablet_empcard.sexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsexNull() {
                this[this.tablet_empcard.sexColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示在强类型 DataSet 中，t_transfer 表的行的 DataRow 更改事件的类。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class t_transferRowChangeEvent : global::System.EventArgs {
            
            private t_transferRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_transferRowChangeEvent(t_transferRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_transferRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示在强类型 DataSet 中，t_training 表的行的 DataRow 更改事件的类。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class t_trainingRowChangeEvent : global::System.EventArgs {
            
            private t_trainingRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_trainingRowChangeEvent(t_trainingRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_trainingRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示在强类型 DataSet 中，t_reward 表的行的 DataRow 更改事件的类。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class t_rewardRowChangeEvent : global::System.EventArgs {
            
            private t_rewardRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_rewardRowChangeEvent(t_rewardRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_rewardRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示在强类型 DataSet 中，t_employee 表的行的 DataRow 更改事件的类。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class t_employeeRowChangeEvent : global::System.EventArgs {
            
            private t_employeeRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_employeeRowChangeEvent(t_employeeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_employeeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示在强类型 DataSet 中，t_borrowdetail 表的行的 DataRow 更改事件的类。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class t_borrowdetailRowChangeEvent : global::System.EventArgs {
            
            private t_borrowdetailRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_borrowdetailRowChangeEvent(t_borrowdetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_borrowdetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示在强类型 DataSet 中，t_empcard 表的行的 DataRow 更改事件的类。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class t_empcardRowChangeEvent : global::System.EventArgs {
            
            private t_empcardRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_empcardRowChangeEvent(t_empcardRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public t_empcardRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void t_borrowdetailRowChangeEventHandler(object sender, t_borrowdetailRowChangeEvent e);

        public delegate void t_empcardRowChangeEventHandler(object sender, t_empcardRowChangeEvent e);

        public delegate void t_employeeRowChangeEventHandler(object sender, t_employeeRowChangeEvent e);
        
        public delegate void t_rewardRowChangeEventHandler(object sender, t_rewardRowChangeEvent e);
        
        public delegate void t_trainingRowChangeEventHandler(object sender, t_trainingRowChangeEvent e);
        
        public delegate void t_transferRowChangeEventHandler(object sender, t_transferRowChangeEvent e);
    }
}
