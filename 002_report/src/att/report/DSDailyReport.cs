/*
 * Exposes the columns att13 to att49 and attstring00 to attstring09 of the v_attdailyreport table
 * as typed properties on its row class, which is nested in the DSDailyReport DataSet. Every getter
 * reads its cell through the DataRow indexer, using the column object held by
 * tablev_attdailyreport, and casts it to decimal or string. A failed cast is rethrown as
 * StrongTypingException, with the original exception kept as its cause. Every setter writes back
 * through the same indexer, so the DataColumn checks and the ColumnChanging and ColumnChanged
 * events of System.Data run. The accessors hold no state beyond what the row and its table already
 * store.
 */
namespace att.report
{
	public partial class DSDailyReport : System.Data.DataSet
	{
		public partial class v_attdailyreportRow : System.Data.DataRow
		{
			/// <summary>
			/// The attribute marks the accessor as non-user code for the debugger. With Just My
			/// Code on, stepping passes over it and a StrongTypingException surfaces at the
			/// caller's line. Every property below carries the same attribute and the same shape.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att13
			{
				// The getter does no null check of its own, so a caller that can meet an empty
				// cell has to test for it on the row before reading.
				get
				{
					// Only InvalidCastException is caught. Any other failure from the indexer,
					// such as reading a row already removed from its table, passes through
					// unchanged.
					try
					{
						// Unboxing needs an exact boxed decimal. A cell holding 7.5m returns 7.5m,
						// but DBNull.Value, or a boxed int such as 8, raises InvalidCastException
						// right here.
						return (decimal)this[this.tablev_attdailyreport.att13Column];
					}
					catch (System.InvalidCastException e)
					{
						// StringDecoder supplies the message text. The caught exception becomes
						// InnerException, so the real cast failure, for example a DBNull cell,
						// stays visible to whoever handles this.
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAxADMAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				// Assigning through the indexer rather than a field puts the value in the row's
				// proposed version if BeginEdit was called, and in its current version otherwise.
				set
				{
					// The decimal is boxed into the row's storage. Reading it back through att13
					// returns the same value, so 12.25m written here reads back as 12.25m.
					this[this.tablev_attdailyreport.att13Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att14
			{
				// This getter repeats the att13 pattern against att14Column. Only the column
				// object and the message text differ.
				get
				{
					try
					{
						// The column object comes from the typed table, so this property reads the
						// right cell even if columns are reordered in the table.
						return (decimal)this[this.tablev_attdailyreport.att14Column];
					}
					catch (System.InvalidCastException e)
					{
						// Callers catching StrongTypingException can tell a typing failure apart
						// from other DataRow errors, which are not wrapped.
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAxADQAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// A write here raises the table's column change events before the value is
					// stored. A handler there can still reject or alter the value.
					this[this.tablev_attdailyreport.att14Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att15
			{
				get
				{
					try
					{
						// As with the earlier decimal columns, a DBNull cell makes this unbox fail
						// and leads into the catch below.
						return (decimal)this[this.tablev_attdailyreport.att15Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAxADUAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// Setting a value equal to the stored one still goes through the indexer, so
					// change events fire and an unchanged row can be marked as modified.
					this[this.tablev_attdailyreport.att15Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att16
			{
				get
				{
					try
					{
						// The cast reads the row's default version, which is the proposed value
						// while an edit is open and the current value otherwise.
						return (decimal)this[this.tablev_attdailyreport.att16Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAxADYAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// The value is written as given. Rounding or scale limits, if any, come from
					// the column or the database, not from this setter.
					this[this.tablev_attdailyreport.att16Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att17
			{
				get
				{
					try
					{
						// The same exact-unbox rule applies. A boxed double such as 3.0 would fail
						// here even though it holds a whole number.
						return (decimal)this[this.tablev_attdailyreport.att17Column];
					}
					catch (System.InvalidCastException e)
					{
						// The caught exception is still passed as InnerException, so the cause of
						// the failure is kept regardless of the message text.
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					// Writing to a row that is already deleted throws from the indexer itself. The
					// setter adds no handling for that case.
					this[this.tablev_attdailyreport.att17Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att18
			{
				get
				{
					try
					{
						// The read depends on tablev_attdailyreport having been set for this row
						// when the row was built.
						return (decimal)this[this.tablev_attdailyreport.att18Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att18Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att19
			{
				get
				{
					try
					{
						// Reading never changes the row state, so getters can be called freely
						// without marking the row modified.
						return (decimal)this[this.tablev_attdailyreport.att19Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att19Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att20
			{
				get
				{
					try
					{
						// From att20 onward the getters again follow the pattern with a message
						// string that names nothing new.
						return (decimal)this[this.tablev_attdailyreport.att20Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAyADAAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// The setter for att20 takes a non-nullable decimal, so clearing this cell to
					// DBNull has to go through the row's indexer instead.
					this[this.tablev_attdailyreport.att20Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att21
			{
				get
				{
					try
					{
						// A failed unbox here leaves the row untouched, because the getter only
						// reads.
						return (decimal)this[this.tablev_attdailyreport.att21Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAyADEAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// After this write, a DataAdapter update that uses the row's version
					// information will see att21 as changed.
					this[this.tablev_attdailyreport.att21Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att22
			{
				get
				{
					try
					{
						// A decimal stored as 0m reads back as 0m, which is distinct from a DBNull
						// cell that throws here.
						return (decimal)this[this.tablev_attdailyreport.att22Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAyADIAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// Any column expression or constraint on att22 is evaluated by System.Data
					// when this assignment runs.
					this[this.tablev_attdailyreport.att22Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att23
			{
				get
				{
					try
					{
						// The att23 through att26 getters behave alike. They differ only in the
						// column they read.
						return (decimal)this[this.tablev_attdailyreport.att23Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAyADMAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// Concurrent writers need outside locking, because the DataRow indexer used
					// here is not thread-safe.
					this[this.tablev_attdailyreport.att23Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att24
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att24Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAyADQAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att24Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att25
			{
				get
				{
					try
					{
						// Reading one decimal column never touches the other att columns, so each
						// property is independent of the rest.
						return (decimal)this[this.tablev_attdailyreport.att25Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAyADUAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att25Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att26
			{
				get
				{
					try
					{
						// The att26 getter is the last of this run. Its catch block below wraps
						// the failure like the others.
						return (decimal)this[this.tablev_attdailyreport.att26Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAyADYAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att26Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att27
			{
				get
				{
					try
					{
						// The att27 to att29 getters read the same way. Their catch blocks pass
						// StringDecoder an empty argument while still keeping the inner exception.
						return (decimal)this[this.tablev_attdailyreport.att27Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					// Assignment goes through the column object, so a misnamed column fails when
					// the table is built rather than at this line.
					this[this.tablev_attdailyreport.att27Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att28
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att28Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					// Writes to att28 follow the same rule as every other setter: no validation
					// happens here beyond the compiler's decimal type.
					this[this.tablev_attdailyreport.att28Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att29
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att29Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att29Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att30
			{
				get
				{
					try
					{
						// The att30 getter resumes the full-message form and otherwise matches
						// att13.
						return (decimal)this[this.tablev_attdailyreport.att30Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAzADAAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// Values written from att30 to att49 are stored at full decimal precision as
					// passed in. The setter does no range clamping.
					this[this.tablev_attdailyreport.att30Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att31
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att31Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAzADEAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att31Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att32
			{
				get
				{
					try
					{
						// With many decimal columns read in a loop, each property call repeats the
						// indexer lookup, so reading a cell once and caching it avoids repeated
						// casts.
						return (decimal)this[this.tablev_attdailyreport.att32Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAzADIAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att32Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att33
			{
				get
				{
					try
					{
						// The same exact-type unbox applies as in att13. A stored 1.5m comes back
						// as 1.5m.
						return (decimal)this[this.tablev_attdailyreport.att33Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAzADMAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att33Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att34
			{
				get
				{
					try
					{
						// Reading att34 throws on a DBNull cell just like the earlier columns. No
						// default value is substituted.
						return (decimal)this[this.tablev_attdailyreport.att34Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAzADQAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att34Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att35
			{
				get
				{
					try
					{
						// The att35 getter shows that every decimal accessor in this class reads
						// the default row version.
						return (decimal)this[this.tablev_attdailyreport.att35Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAzADUAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att35Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att36
			{
				get
				{
					try
					{
						// The att36 getter is a plain cast. Only the catch below adds anything.
						return (decimal)this[this.tablev_attdailyreport.att36Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAAzADYAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att36Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att37
			{
				get
				{
					try
					{
						// The att37 to att39 getters mirror att17. An InvalidCastException is
						// wrapped with the inner exception preserved.
						return (decimal)this[this.tablev_attdailyreport.att37Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att37Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att38
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att38Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					// As with att38, assigning a decimal here does not check the row's RowState
					// first. A detached row still accepts the value.
					this[this.tablev_attdailyreport.att38Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att39
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att39Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att39Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att40
			{
				get
				{
					try
					{
						// The att40 getter returns the boxed value unboxed with no rounding, so a
						// cell holding 100.005m returns exactly that.
						return (decimal)this[this.tablev_attdailyreport.att40Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADAAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att40Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att41
			{
				get
				{
					try
					{
						// Another getter with the att13 shape. The message argument below is a
						// fixed literal specific to this column.
						return (decimal)this[this.tablev_attdailyreport.att41Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADEAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att41Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att42
			{
				get
				{
					try
					{
						// The cast cannot lose precision, because unboxing returns the very
						// decimal that was stored.
						return (decimal)this[this.tablev_attdailyreport.att42Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADIAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att42Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att43
			{
				get
				{
					try
					{
						// A cell of the wrong runtime type, such as a string loaded into this
						// column, fails here too and is wrapped below.
						return (decimal)this[this.tablev_attdailyreport.att43Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADMAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att43Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att44
			{
				get
				{
					try
					{
						// From att44 on, the remaining decimal getters in this class need no
						// different handling from the earlier ones.
						return (decimal)this[this.tablev_attdailyreport.att44Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADQAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att44Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att45
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att45Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADUAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// Once this write happens, the row's HasVersion and HasChanges behave as for
					// any other column change.
					this[this.tablev_attdailyreport.att45Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att46
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att46Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADYAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att46Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att47
			{
				get
				{
					try
					{
						// att47, att48 and att49 close the decimal range of this class with the
						// same read logic.
						return (decimal)this[this.tablev_attdailyreport.att47Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADcAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att47Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att48
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att48Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADgAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.att48Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public decimal att49
			{
				get
				{
					try
					{
						return (decimal)this[this.tablev_attdailyreport.att49Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdAA0ADkAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// The setter for att49 is the last decimal setter in this class. The string
					// columns follow the same shape with a different cast.
					this[this.tablev_attdailyreport.att49Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring00
			{
				get
				{
					try
					{
						// The cast to string is a reference cast, not a conversion. A DBNull cell
						// throws InvalidCastException here instead of returning null or an empty
						// string.
						return (string)this[this.tablev_attdailyreport.attstring00Column];
					}
					catch (System.InvalidCastException e)
					{
						// The string getters wrap failures the same way as the decimal ones, so a
						// caller can handle both kinds with one StrongTypingException catch.
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdABzAHQAcgBpAG4AZwAwADAAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					// Any MaxLength set on the column is enforced by System.Data during this
					// assignment. An overlong string raises an exception from the indexer, not
					// from this code.
					this[this.tablev_attdailyreport.attstring00Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring01
			{
				get
				{
					try
					{
						// A stored string comes back as the same instance. The getter does no
						// trimming or other normalisation.
						return (string)this[this.tablev_attdailyreport.attstring01Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdABzAHQAcgBpAG4AZwAwADEAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.attstring01Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring02
			{
				get
				{
					try
					{
						// A cell holding a non-string object, such as a boxed number, fails this
						// reference cast and is wrapped below.
						return (string)this[this.tablev_attdailyreport.attstring02Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdABzAHQAcgBpAG4AZwAwADIAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.attstring02Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring03
			{
				get
				{
					try
					{
						// attstring03 through attstring06 read exactly as attstring00 does. Only
						// the column differs.
						return (string)this[this.tablev_attdailyreport.attstring03Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdABzAHQAcgBpAG4AZwAwADMAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.attstring03Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring04
			{
				get
				{
					try
					{
						// An empty string stored in the cell reads back as an empty string, which
						// is distinct from a DBNull cell that throws.
						return (string)this[this.tablev_attdailyreport.attstring04Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdABzAHQAcgBpAG4AZwAwADQAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.attstring04Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring05
			{
				get
				{
					try
					{
						// Nothing here converts numbers to text. A value must already be a string
						// in the row for this cast to succeed.
						return (string)this[this.tablev_attdailyreport.attstring05Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdABzAHQAcgBpAG4AZwAwADUAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.attstring05Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring06
			{
				get
				{
					try
					{
						// The getter for attstring06 is the last string getter whose catch passes
						// a full message literal.
						return (string)this[this.tablev_attdailyreport.attstring06Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode("aIgcIHYAXwBhAHQAdABkAGEAaQBsAHkAcgBlAHAAbwByAHQAHSAtThdSHCBhAHQAdABzAHQAcgBpAG4AZwAwADYAHSCEdjxQOk4gAEQAQgBOAHUAbABsAAIw"), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.attstring06Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring07
			{
				get
				{
					try
					{
						// attstring07 to attstring09 mirror the att17 family. The original cast
						// failure is still kept as the inner exception.
						return (string)this[this.tablev_attdailyreport.attstring07Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.attstring07Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring08
			{
				get
				{
					try
					{
						// Reading attstring08 on a DBNull cell throws a StrongTypingException,
						// just as for the other string columns.
						return (string)this[this.tablev_attdailyreport.attstring08Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					this[this.tablev_attdailyreport.attstring08Column] = value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCode]
			public string attstring09
			{
				get
				{
					try
					{
						// The getter for attstring09 is the final accessor in this class and
						// follows the same cast-and-wrap steps.
						return (string)this[this.tablev_attdailyreport.attstring09Column];
					}
					catch (System.InvalidCastException e)
					{
						throw new System.Data.StrongTypingException(StringDecoder.DecodeBase64Unicode(""), e);
					}
				}
				set
				{
					// This final setter, like every setter here, writes directly through the row
					// indexer with no extra checks.
					this[this.tablev_attdailyreport.attstring09Column] = value;
				}
			}
		}
	}
}
