/*
 * Declares a typed DataSet holding one table, v_attdailyreport, whose 91 columns are created in a
 * fixed order by the table constructor and exposed through typed DataColumn getters. Callers
 * create DSDailyReport, fill the table under its name, and read rows by index or by foreach. Both
 * give v_attdailyreportRow, because the table overrides row creation. Column types are int for
 * attdailyreportid, decimal for att00 through att49, and string for the other 40. Clone or Copy of
 * the table yield the same typed table through CreateInstance.
 */
namespace att.report
{
	/// <summary>
	/// 考勤日报数据集：v_attdailyreport 的一张表
	/// </summary>
	[System.Serializable]
	public partial class DSDailyReport : System.Data.DataSet
	{
		/// <summary>
		/// Assigned in the constructor. The v_attdailyreport property hands out this reference,
		/// which is the same object held in Tables.
		/// </summary>
		private v_attdailyreportDataTable tablev_attdailyreport;

		public DSDailyReport()
		{
			// DataSetName is used as the root element name when the set is written as XML.
			this.DataSetName = "DSDailyReport";
			this.tablev_attdailyreport = new v_attdailyreportDataTable();
			// Adding the table to Tables lets name-based lookups such as
			// Tables["v_attdailyreport"] return this typed instance rather than a plain DataTable.
			this.Tables.Add(this.tablev_attdailyreport);
		}

		/// <summary>
		/// A typed shortcut to the single table that avoids a string lookup and a cast at every
		/// use.
		/// </summary>
		public v_attdailyreportDataTable v_attdailyreport
		{
			get { return this.tablev_attdailyreport; }
		}

		public partial class v_attdailyreportDataTable : System.Data.DataTable, System.Collections.IEnumerable
		{
			/// <summary>
			/// One field per column, so the Column getters below can return the exact DataColumn
			/// objects the constructor adds. The fields are declared in the same order the columns
			/// are added.
			/// </summary>
			private System.Data.DataColumn columnattdailyreportid;
			private System.Data.DataColumn columnemployeeid;
			private System.Data.DataColumn columnreportdate;
			private System.Data.DataColumn columnshiftname;
			/// <summary>
			/// in1 to out5 form five pairs of string columns at ordinals 4 to 13.
			/// </summary>
			private System.Data.DataColumn columnin1;
			private System.Data.DataColumn columnout1;
			private System.Data.DataColumn columnin2;
			private System.Data.DataColumn columnout2;
			private System.Data.DataColumn columnin3;
			private System.Data.DataColumn columnout3;
			private System.Data.DataColumn columnin4;
			private System.Data.DataColumn columnout4;
			private System.Data.DataColumn columnin5;
			private System.Data.DataColumn columnout5;
			/// <summary>
			/// att00 to att49 are fifty decimal columns at ordinals 14 through 63.
			/// </summary>
			private System.Data.DataColumn columnatt00;
			private System.Data.DataColumn columnatt01;
			private System.Data.DataColumn columnatt02;
			private System.Data.DataColumn columnatt03;
			private System.Data.DataColumn columnatt04;
			private System.Data.DataColumn columnatt05;
			private System.Data.DataColumn columnatt06;
			private System.Data.DataColumn columnatt07;
			private System.Data.DataColumn columnatt08;
			private System.Data.DataColumn columnatt09;
			private System.Data.DataColumn columnatt10;
			private System.Data.DataColumn columnatt11;
			private System.Data.DataColumn columnatt12;
			private System.Data.DataColumn columnatt13;
			private System.Data.DataColumn columnatt14;
			private System.Data.DataColumn columnatt15;
			private System.Data.DataColumn columnatt16;
			private System.Data.DataColumn columnatt17;
			private System.Data.DataColumn columnatt18;
			private System.Data.DataColumn columnatt19;
			private System.Data.DataColumn columnatt20;
			private System.Data.DataColumn columnatt21;
			private System.Data.DataColumn columnatt22;
			private System.Data.DataColumn columnatt23;
			private System.Data.DataColumn columnatt24;
			private System.Data.DataColumn columnatt25;
			private System.Data.DataColumn columnatt26;
			private System.Data.DataColumn columnatt27;
			private System.Data.DataColumn columnatt28;
			private System.Data.DataColumn columnatt29;
			private System.Data.DataColumn columnatt30;
			private System.Data.DataColumn columnatt31;
			private System.Data.DataColumn columnatt32;
			private System.Data.DataColumn columnatt33;
			private System.Data.DataColumn columnatt34;
			private System.Data.DataColumn columnatt35;
			private System.Data.DataColumn columnatt36;
			private System.Data.DataColumn columnatt37;
			private System.Data.DataColumn columnatt38;
			private System.Data.DataColumn columnatt39;
			private System.Data.DataColumn columnatt40;
			private System.Data.DataColumn columnatt41;
			private System.Data.DataColumn columnatt42;
			private System.Data.DataColumn columnatt43;
			private System.Data.DataColumn columnatt44;
			private System.Data.DataColumn columnatt45;
			private System.Data.DataColumn columnatt46;
			private System.Data.DataColumn columnatt47;
			private System.Data.DataColumn columnatt48;
			private System.Data.DataColumn columnatt49;
			/// <summary>
			/// attstring00 to attstring09 are ten string columns at ordinals 64 to 73.
			/// </summary>
			private System.Data.DataColumn columnattstring00;
			private System.Data.DataColumn columnattstring01;
			private System.Data.DataColumn columnattstring02;
			private System.Data.DataColumn columnattstring03;
			private System.Data.DataColumn columnattstring04;
			private System.Data.DataColumn columnattstring05;
			private System.Data.DataColumn columnattstring06;
			private System.Data.DataColumn columnattstring07;
			private System.Data.DataColumn columnattstring08;
			private System.Data.DataColumn columnattstring09;
			/// <summary>
			/// status and description sit at ordinals 74 and 75.
			/// </summary>
			private System.Data.DataColumn columnstatus;
			private System.Data.DataColumn columndescription;
			/// <summary>
			/// attclass1 to attclass5 take ordinals 76 to 80.
			/// </summary>
			private System.Data.DataColumn columnattclass1;
			private System.Data.DataColumn columnattclass2;
			private System.Data.DataColumn columnattclass3;
			private System.Data.DataColumn columnattclass4;
			private System.Data.DataColumn columnattclass5;
			/// <summary>
			/// countovertime1 to countovertime5 are string columns at ordinals 81 to 85, so a value
			/// read from them needs parsing before arithmetic.
			/// </summary>
			private System.Data.DataColumn columncountovertime1;
			private System.Data.DataColumn columncountovertime2;
			private System.Data.DataColumn columncountovertime3;
			private System.Data.DataColumn columncountovertime4;
			private System.Data.DataColumn columncountovertime5;
			/// <summary>
			/// The last five fields, dayofweek to deptname, cover ordinals 86 to 90, which brings
			/// the table to 91 columns.
			/// </summary>
			private System.Data.DataColumn columndayofweek;
			private System.Data.DataColumn columnemployeeno;
			private System.Data.DataColumn columnemployeename;
			private System.Data.DataColumn columndeptid;
			private System.Data.DataColumn columndeptname;

			/// <summary>
			/// Builds the schema eagerly by creating each column and adding it at once. Ordinals
			/// follow the order of these statements, so moving a statement changes that column's
			/// index and every index after it.
			/// </summary>
			public v_attdailyreportDataTable()
			{
				// The table name is the key for finding this table inside the dataset. Program
				// fills it under the same name.
				this.TableName = "v_attdailyreport";
				// Each column gets a null expression, so its values are stored rather than
				// computed, and MappingType.Element, so WriteXml writes it as a child element.
				// attdailyreportid is the only int column, and reading it yields a boxed int or
				// DBNull.
				this.columnattdailyreportid = new System.Data.DataColumn("attdailyreportid", typeof(int), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattdailyreportid);
				// employeeid is typed string, so a numeric value such as 1 placed in it is held as
				// the text "1".
				this.columnemployeeid = new System.Data.DataColumn("employeeid", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnemployeeid);
				// reportdate is text, so sorting and comparison on it are string-based. yyyy-MM-dd
				// values still sort in date order because every part has a fixed width.
				this.columnreportdate = new System.Data.DataColumn("reportdate", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnreportdate);
				this.columnshiftname = new System.Data.DataColumn("shiftname", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnshiftname);
				// The in/out columns are strings as well, so the table does no time arithmetic on
				// them.
				this.columnin1 = new System.Data.DataColumn("in1", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnin1);
				this.columnout1 = new System.Data.DataColumn("out1", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnout1);
				this.columnin2 = new System.Data.DataColumn("in2", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnin2);
				this.columnout2 = new System.Data.DataColumn("out2", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnout2);
				this.columnin3 = new System.Data.DataColumn("in3", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnin3);
				this.columnout3 = new System.Data.DataColumn("out3", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnout3);
				this.columnin4 = new System.Data.DataColumn("in4", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnin4);
				this.columnout4 = new System.Data.DataColumn("out4", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnout4);
				this.columnin5 = new System.Data.DataColumn("in5", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnin5);
				this.columnout5 = new System.Data.DataColumn("out5", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnout5);
				// From here to att49 every column is decimal. Assigning a value that cannot
				// convert to decimal fails instead of being stored.
				this.columnatt00 = new System.Data.DataColumn("att00", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt00);
				this.columnatt01 = new System.Data.DataColumn("att01", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt01);
				this.columnatt02 = new System.Data.DataColumn("att02", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt02);
				this.columnatt03 = new System.Data.DataColumn("att03", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt03);
				this.columnatt04 = new System.Data.DataColumn("att04", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt04);
				this.columnatt05 = new System.Data.DataColumn("att05", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt05);
				this.columnatt06 = new System.Data.DataColumn("att06", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt06);
				this.columnatt07 = new System.Data.DataColumn("att07", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt07);
				this.columnatt08 = new System.Data.DataColumn("att08", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt08);
				this.columnatt09 = new System.Data.DataColumn("att09", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt09);
				this.columnatt10 = new System.Data.DataColumn("att10", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt10);
				this.columnatt11 = new System.Data.DataColumn("att11", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt11);
				this.columnatt12 = new System.Data.DataColumn("att12", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt12);
				// att13 is the decimal column at ordinal 27 (14 + 13). Program writes 1.5 into it
				// and prints it back.
				this.columnatt13 = new System.Data.DataColumn("att13", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt13);
				this.columnatt14 = new System.Data.DataColumn("att14", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt14);
				this.columnatt15 = new System.Data.DataColumn("att15", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt15);
				this.columnatt16 = new System.Data.DataColumn("att16", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt16);
				this.columnatt17 = new System.Data.DataColumn("att17", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt17);
				this.columnatt18 = new System.Data.DataColumn("att18", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt18);
				this.columnatt19 = new System.Data.DataColumn("att19", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt19);
				this.columnatt20 = new System.Data.DataColumn("att20", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt20);
				this.columnatt21 = new System.Data.DataColumn("att21", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt21);
				this.columnatt22 = new System.Data.DataColumn("att22", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt22);
				this.columnatt23 = new System.Data.DataColumn("att23", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt23);
				this.columnatt24 = new System.Data.DataColumn("att24", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt24);
				this.columnatt25 = new System.Data.DataColumn("att25", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt25);
				this.columnatt26 = new System.Data.DataColumn("att26", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt26);
				this.columnatt27 = new System.Data.DataColumn("att27", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt27);
				this.columnatt28 = new System.Data.DataColumn("att28", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt28);
				this.columnatt29 = new System.Data.DataColumn("att29", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt29);
				this.columnatt30 = new System.Data.DataColumn("att30", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt30);
				this.columnatt31 = new System.Data.DataColumn("att31", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt31);
				this.columnatt32 = new System.Data.DataColumn("att32", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt32);
				this.columnatt33 = new System.Data.DataColumn("att33", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt33);
				this.columnatt34 = new System.Data.DataColumn("att34", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt34);
				this.columnatt35 = new System.Data.DataColumn("att35", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt35);
				this.columnatt36 = new System.Data.DataColumn("att36", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt36);
				this.columnatt37 = new System.Data.DataColumn("att37", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt37);
				this.columnatt38 = new System.Data.DataColumn("att38", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt38);
				this.columnatt39 = new System.Data.DataColumn("att39", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt39);
				this.columnatt40 = new System.Data.DataColumn("att40", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt40);
				this.columnatt41 = new System.Data.DataColumn("att41", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt41);
				this.columnatt42 = new System.Data.DataColumn("att42", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt42);
				this.columnatt43 = new System.Data.DataColumn("att43", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt43);
				this.columnatt44 = new System.Data.DataColumn("att44", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt44);
				this.columnatt45 = new System.Data.DataColumn("att45", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt45);
				this.columnatt46 = new System.Data.DataColumn("att46", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt46);
				this.columnatt47 = new System.Data.DataColumn("att47", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt47);
				this.columnatt48 = new System.Data.DataColumn("att48", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt48);
				// att49 closes the decimal block at ordinal 63.
				this.columnatt49 = new System.Data.DataColumn("att49", typeof(decimal), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnatt49);
				// String columns resume here with attstring00 at ordinal 64, the column Program
				// fills with its sample text.
				this.columnattstring00 = new System.Data.DataColumn("attstring00", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring00);
				this.columnattstring01 = new System.Data.DataColumn("attstring01", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring01);
				this.columnattstring02 = new System.Data.DataColumn("attstring02", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring02);
				this.columnattstring03 = new System.Data.DataColumn("attstring03", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring03);
				this.columnattstring04 = new System.Data.DataColumn("attstring04", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring04);
				this.columnattstring05 = new System.Data.DataColumn("attstring05", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring05);
				this.columnattstring06 = new System.Data.DataColumn("attstring06", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring06);
				this.columnattstring07 = new System.Data.DataColumn("attstring07", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring07);
				this.columnattstring08 = new System.Data.DataColumn("attstring08", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring08);
				this.columnattstring09 = new System.Data.DataColumn("attstring09", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattstring09);
				// status is a plain string column with no default value, so rows that lack it hold
				// DBNull.
				this.columnstatus = new System.Data.DataColumn("status", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnstatus);
				this.columndescription = new System.Data.DataColumn("description", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columndescription);
				// The attclass columns are also strings, with no constraint on their values.
				this.columnattclass1 = new System.Data.DataColumn("attclass1", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattclass1);
				this.columnattclass2 = new System.Data.DataColumn("attclass2", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattclass2);
				this.columnattclass3 = new System.Data.DataColumn("attclass3", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattclass3);
				this.columnattclass4 = new System.Data.DataColumn("attclass4", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattclass4);
				this.columnattclass5 = new System.Data.DataColumn("attclass5", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnattclass5);
				this.columncountovertime1 = new System.Data.DataColumn("countovertime1", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columncountovertime1);
				this.columncountovertime2 = new System.Data.DataColumn("countovertime2", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columncountovertime2);
				this.columncountovertime3 = new System.Data.DataColumn("countovertime3", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columncountovertime3);
				this.columncountovertime4 = new System.Data.DataColumn("countovertime4", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columncountovertime4);
				this.columncountovertime5 = new System.Data.DataColumn("countovertime5", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columncountovertime5);
				// dayofweek through deptname follow all the report values. deptname, added last,
				// is at ordinal 90.
				this.columndayofweek = new System.Data.DataColumn("dayofweek", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columndayofweek);
				this.columnemployeeno = new System.Data.DataColumn("employeeno", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnemployeeno);
				this.columnemployeename = new System.Data.DataColumn("employeename", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columnemployeename);
				this.columndeptid = new System.Data.DataColumn("deptid", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columndeptid);
				this.columndeptname = new System.Data.DataColumn("deptname", typeof(string), null, System.Data.MappingType.Element);
				this.Columns.Add(this.columndeptname);
			}

			/// <summary>
			/// The getters return the stored column objects, which can index a row directly, as
			/// Program does with row[employeeidColumn]. This avoids a name lookup on each access.
			/// </summary>
			public System.Data.DataColumn attdailyreportidColumn
			{
				get { return this.columnattdailyreportid; }
			}

			/// <summary>
			/// employeeidColumn is the column Program prints first for each row.
			/// </summary>
			public System.Data.DataColumn employeeidColumn
			{
				get { return this.columnemployeeid; }
			}

			/// <summary>
			/// reportdateColumn supplies the column Program prints after the employee id for each
			/// row.
			/// </summary>
			public System.Data.DataColumn reportdateColumn
			{
				get { return this.columnreportdate; }
			}

			public System.Data.DataColumn shiftnameColumn
			{
				get { return this.columnshiftname; }
			}

			/// <summary>
			/// in1Column to out5Column return the five in/out pairs in the same order as their
			/// ordinals.
			/// </summary>
			public System.Data.DataColumn in1Column
			{
				get { return this.columnin1; }
			}

			public System.Data.DataColumn out1Column
			{
				get { return this.columnout1; }
			}

			public System.Data.DataColumn in2Column
			{
				get { return this.columnin2; }
			}

			public System.Data.DataColumn out2Column
			{
				get { return this.columnout2; }
			}

			public System.Data.DataColumn in3Column
			{
				get { return this.columnin3; }
			}

			public System.Data.DataColumn out3Column
			{
				get { return this.columnout3; }
			}

			public System.Data.DataColumn in4Column
			{
				get { return this.columnin4; }
			}

			public System.Data.DataColumn out4Column
			{
				get { return this.columnout4; }
			}

			public System.Data.DataColumn in5Column
			{
				get { return this.columnin5; }
			}

			public System.Data.DataColumn out5Column
			{
				get { return this.columnout5; }
			}

			/// <summary>
			/// att00Column begins the fifty decimal getters, each returning the column created for
			/// the same number in the constructor.
			/// </summary>
			public System.Data.DataColumn att00Column
			{
				get { return this.columnatt00; }
			}

			public System.Data.DataColumn att01Column
			{
				get { return this.columnatt01; }
			}

			public System.Data.DataColumn att02Column
			{
				get { return this.columnatt02; }
			}

			public System.Data.DataColumn att03Column
			{
				get { return this.columnatt03; }
			}

			public System.Data.DataColumn att04Column
			{
				get { return this.columnatt04; }
			}

			public System.Data.DataColumn att05Column
			{
				get { return this.columnatt05; }
			}

			public System.Data.DataColumn att06Column
			{
				get { return this.columnatt06; }
			}

			public System.Data.DataColumn att07Column
			{
				get { return this.columnatt07; }
			}

			public System.Data.DataColumn att08Column
			{
				get { return this.columnatt08; }
			}

			public System.Data.DataColumn att09Column
			{
				get { return this.columnatt09; }
			}

			public System.Data.DataColumn att10Column
			{
				get { return this.columnatt10; }
			}

			public System.Data.DataColumn att11Column
			{
				get { return this.columnatt11; }
			}

			public System.Data.DataColumn att12Column
			{
				get { return this.columnatt12; }
			}

			/// <summary>
			/// att13Column is the column Program passes to IsNull before reading the att13 value.
			/// </summary>
			public System.Data.DataColumn att13Column
			{
				get { return this.columnatt13; }
			}

			public System.Data.DataColumn att14Column
			{
				get { return this.columnatt14; }
			}

			public System.Data.DataColumn att15Column
			{
				get { return this.columnatt15; }
			}

			public System.Data.DataColumn att16Column
			{
				get { return this.columnatt16; }
			}

			public System.Data.DataColumn att17Column
			{
				get { return this.columnatt17; }
			}

			public System.Data.DataColumn att18Column
			{
				get { return this.columnatt18; }
			}

			public System.Data.DataColumn att19Column
			{
				get { return this.columnatt19; }
			}

			public System.Data.DataColumn att20Column
			{
				get { return this.columnatt20; }
			}

			public System.Data.DataColumn att21Column
			{
				get { return this.columnatt21; }
			}

			public System.Data.DataColumn att22Column
			{
				get { return this.columnatt22; }
			}

			public System.Data.DataColumn att23Column
			{
				get { return this.columnatt23; }
			}

			public System.Data.DataColumn att24Column
			{
				get { return this.columnatt24; }
			}

			public System.Data.DataColumn att25Column
			{
				get { return this.columnatt25; }
			}

			public System.Data.DataColumn att26Column
			{
				get { return this.columnatt26; }
			}

			public System.Data.DataColumn att27Column
			{
				get { return this.columnatt27; }
			}

			public System.Data.DataColumn att28Column
			{
				get { return this.columnatt28; }
			}

			public System.Data.DataColumn att29Column
			{
				get { return this.columnatt29; }
			}

			public System.Data.DataColumn att30Column
			{
				get { return this.columnatt30; }
			}

			public System.Data.DataColumn att31Column
			{
				get { return this.columnatt31; }
			}

			public System.Data.DataColumn att32Column
			{
				get { return this.columnatt32; }
			}

			public System.Data.DataColumn att33Column
			{
				get { return this.columnatt33; }
			}

			public System.Data.DataColumn att34Column
			{
				get { return this.columnatt34; }
			}

			public System.Data.DataColumn att35Column
			{
				get { return this.columnatt35; }
			}

			public System.Data.DataColumn att36Column
			{
				get { return this.columnatt36; }
			}

			public System.Data.DataColumn att37Column
			{
				get { return this.columnatt37; }
			}

			public System.Data.DataColumn att38Column
			{
				get { return this.columnatt38; }
			}

			public System.Data.DataColumn att39Column
			{
				get { return this.columnatt39; }
			}

			public System.Data.DataColumn att40Column
			{
				get { return this.columnatt40; }
			}

			public System.Data.DataColumn att41Column
			{
				get { return this.columnatt41; }
			}

			public System.Data.DataColumn att42Column
			{
				get { return this.columnatt42; }
			}

			public System.Data.DataColumn att43Column
			{
				get { return this.columnatt43; }
			}

			public System.Data.DataColumn att44Column
			{
				get { return this.columnatt44; }
			}

			public System.Data.DataColumn att45Column
			{
				get { return this.columnatt45; }
			}

			public System.Data.DataColumn att46Column
			{
				get { return this.columnatt46; }
			}

			public System.Data.DataColumn att47Column
			{
				get { return this.columnatt47; }
			}

			public System.Data.DataColumn att48Column
			{
				get { return this.columnatt48; }
			}

			public System.Data.DataColumn att49Column
			{
				get { return this.columnatt49; }
			}

			/// <summary>
			/// attstring00Column begins the ten string getters, and Program checks IsNull against
			/// it.
			/// </summary>
			public System.Data.DataColumn attstring00Column
			{
				get { return this.columnattstring00; }
			}

			public System.Data.DataColumn attstring01Column
			{
				get { return this.columnattstring01; }
			}

			public System.Data.DataColumn attstring02Column
			{
				get { return this.columnattstring02; }
			}

			public System.Data.DataColumn attstring03Column
			{
				get { return this.columnattstring03; }
			}

			public System.Data.DataColumn attstring04Column
			{
				get { return this.columnattstring04; }
			}

			public System.Data.DataColumn attstring05Column
			{
				get { return this.columnattstring05; }
			}

			public System.Data.DataColumn attstring06Column
			{
				get { return this.columnattstring06; }
			}

			public System.Data.DataColumn attstring07Column
			{
				get { return this.columnattstring07; }
			}

			public System.Data.DataColumn attstring08Column
			{
				get { return this.columnattstring08; }
			}

			public System.Data.DataColumn attstring09Column
			{
				get { return this.columnattstring09; }
			}

			/// <summary>
			/// statusColumn and descriptionColumn return the two columns between the attstring
			/// block and the attclass block.
			/// </summary>
			public System.Data.DataColumn statusColumn
			{
				get { return this.columnstatus; }
			}

			public System.Data.DataColumn descriptionColumn
			{
				get { return this.columndescription; }
			}

			/// <summary>
			/// attclass1Column to attclass5Column follow ordinals 76 to 80.
			/// </summary>
			public System.Data.DataColumn attclass1Column
			{
				get { return this.columnattclass1; }
			}

			public System.Data.DataColumn attclass2Column
			{
				get { return this.columnattclass2; }
			}

			public System.Data.DataColumn attclass3Column
			{
				get { return this.columnattclass3; }
			}

			public System.Data.DataColumn attclass4Column
			{
				get { return this.columnattclass4; }
			}

			public System.Data.DataColumn attclass5Column
			{
				get { return this.columnattclass5; }
			}

			/// <summary>
			/// countovertime1Column to countovertime5Column return the string columns at ordinals
			/// 81 to 85.
			/// </summary>
			public System.Data.DataColumn countovertime1Column
			{
				get { return this.columncountovertime1; }
			}

			public System.Data.DataColumn countovertime2Column
			{
				get { return this.columncountovertime2; }
			}

			public System.Data.DataColumn countovertime3Column
			{
				get { return this.columncountovertime3; }
			}

			public System.Data.DataColumn countovertime4Column
			{
				get { return this.columncountovertime4; }
			}

			public System.Data.DataColumn countovertime5Column
			{
				get { return this.columncountovertime5; }
			}

			/// <summary>
			/// dayofweekColumn returns the column at ordinal 86.
			/// </summary>
			public System.Data.DataColumn dayofweekColumn
			{
				get { return this.columndayofweek; }
			}

			/// <summary>
			/// employeenoColumn and the department getters below expose the trailing employee and
			/// department columns.
			/// </summary>
			public System.Data.DataColumn employeenoColumn
			{
				get { return this.columnemployeeno; }
			}

			public System.Data.DataColumn employeenameColumn
			{
				get { return this.columnemployeename; }
			}

			public System.Data.DataColumn deptidColumn
			{
				get { return this.columndeptid; }
			}

			/// <summary>
			/// deptnameColumn returns the last column added, at ordinal 90.
			/// </summary>
			public System.Data.DataColumn deptnameColumn
			{
				get { return this.columndeptname; }
			}

			/// <summary>
			/// DataTable itself has no Count property, so this one mirrors Rows.Count. It is 0 on a
			/// newly created or emptied table, which Program prints before looping.
			/// </summary>
			public int Count
			{
				get { return this.Rows.Count; }
			}

			/// <summary>
			/// Casts the row at the given index. Rows the table creates are v_attdailyreportRow
			/// because of NewRowFromBuilder, and an index outside 0 to Count - 1 throws from Rows.
			/// </summary>
			public v_attdailyreportRow this[int index]
			{
				get { return (v_attdailyreportRow)this.Rows[index]; }
			}

			/// <summary>
			/// Adds a row made by Newv_attdailyreportRow. Rows.Add rejects a row that belongs to
			/// another table.
			/// </summary>
			public void Addv_attdailyreportRow(v_attdailyreportRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// NewRow goes through NewRowFromBuilder, which is why this cast succeeds. The row
			/// stays detached until it is added.
			/// </summary>
			public v_attdailyreportRow Newv_attdailyreportRow()
			{
				return (v_attdailyreportRow)this.NewRow();
			}

			/// <summary>
			/// Implementing IEnumerable over Rows lets foreach walk the table directly. Program
			/// does this with a typed loop variable that casts each element.
			/// </summary>
			public virtual System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// DataTable calls this whenever it needs a new table of the same kind, for example in
			/// Clone and Copy, so copies keep the typed columns and row class.
			/// </summary>
			protected override System.Data.DataTable CreateInstance()
			{
				return new v_attdailyreportDataTable();
			}

			/// <summary>
			/// Every row the table makes, whether from NewRow or while being filled, is created
			/// here as the typed row.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)
			{
				return new v_attdailyreportRow(builder);
			}

			/// <summary>
			/// Reports the typed row class to DataTable, which uses it when it builds row arrays.
			/// </summary>
			protected override System.Type GetRowType()
			{
				return typeof(v_attdailyreportRow);
			}
		}

		public partial class v_attdailyreportRow : System.Data.DataRow
		{
			/// <summary>
			/// A typed reference to the owning table, cached so it needs no cast from Table on
			/// later use.
			/// </summary>
			private v_attdailyreportDataTable tablev_attdailyreport;

			/// <summary>
			/// internal, so rows are created through a DataRowBuilder supplied by the table rather
			/// than by outside callers.
			/// </summary>
			internal v_attdailyreportRow(System.Data.DataRowBuilder rb)
				: base(rb)
			{
				// The cast relies on the row being built by v_attdailyreportDataTable, as
				// NewRowFromBuilder does.
				this.tablev_attdailyreport = (v_attdailyreportDataTable)this.Table;
			}
		}
	}
}
