/*
 * Fills in members of BomDS's nested tables. ComponentSubDataTable gets a DataColumn field for
 * each of its columns, each read through a matching read-only property, together with row-change
 * events, a constructor and typed access to its rows. ParentDataTable and ComponentOptDataTable
 * each get a lookup by one key column. On a table with no primary key yet, that lookup first makes
 * the column the key, because DataRowCollection.Find can only search by primary key.
 */
namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// The members the pieces of BomDS use that none of them holds: column fields and properties,
    /// row events, constructors, and the table set-up where a piece lacks it.
    /// </summary>
    public partial class BomDS
    {
        public partial class ComponentOptDataTable
        {
        }

        public partial class ComponentSubDataTable
        {
            /// <summary>
            /// The properties below return these fields as they stand, so a property read before
            /// its field is assigned returns null.
            /// </summary>
            private global::System.Data.DataColumn columnComponentSubId;
            private global::System.Data.DataColumn columnDefine_22;
            private global::System.Data.DataColumn columnDefine_23;
            private global::System.Data.DataColumn columnDefine_24;
            private global::System.Data.DataColumn columnDefine_25;
            private global::System.Data.DataColumn columnDefine_26;
            private global::System.Data.DataColumn columnDefine_27;
            private global::System.Data.DataColumn columnDefine_28;
            private global::System.Data.DataColumn columnDefine_29;
            private global::System.Data.DataColumn columnDefine_30;
            private global::System.Data.DataColumn columnDefine_31;
            private global::System.Data.DataColumn columnDefine_32;
            private global::System.Data.DataColumn columnDefine_33;
            private global::System.Data.DataColumn columnDefine_34;
            private global::System.Data.DataColumn columnDefine_35;
            private global::System.Data.DataColumn columnDefine_36;
            private global::System.Data.DataColumn columnDefine_37;
            private global::System.Data.DataColumn columnEffBegDate;
            private global::System.Data.DataColumn columnEffEndDate;
            private global::System.Data.DataColumn columnEngineerFigNo;
            private global::System.Data.DataColumn columnFactor;
            private global::System.Data.DataColumn columnInvCode;
            private global::System.Data.DataColumn columnInvFree_1;
            /// <summary>
            /// InvFree_10 sits between InvFree_1 and InvFree_2 in ordinal text order, both here and
            /// among the properties; the order has no effect on lookups.
            /// </summary>
            private global::System.Data.DataColumn columnInvFree_10;
            private global::System.Data.DataColumn columnInvFree_2;
            private global::System.Data.DataColumn columnInvFree_3;
            private global::System.Data.DataColumn columnInvFree_4;
            private global::System.Data.DataColumn columnInvFree_5;
            private global::System.Data.DataColumn columnInvFree_6;
            private global::System.Data.DataColumn columnInvFree_7;
            private global::System.Data.DataColumn columnInvFree_8;
            private global::System.Data.DataColumn columnInvFree_9;
            private global::System.Data.DataColumn columnOpComponentId;
            private global::System.Data.DataColumn columnReplaceFlag;
            private global::System.Data.DataColumn columnSequence;

            /// <summary>
            /// Each Column property gives the DataColumn itself, not a row's value; passing it to a
            /// row's indexer, as in row[column], reads that column without a name lookup.
            /// </summary>
            public global::System.Data.DataColumn ComponentSubIdColumn
            {
                get { return this.columnComponentSubId; }
            }

            public global::System.Data.DataColumn Define_22Column
            {
                get { return this.columnDefine_22; }
            }

            public global::System.Data.DataColumn Define_23Column
            {
                get { return this.columnDefine_23; }
            }

            public global::System.Data.DataColumn Define_24Column
            {
                get { return this.columnDefine_24; }
            }

            public global::System.Data.DataColumn Define_25Column
            {
                get { return this.columnDefine_25; }
            }

            public global::System.Data.DataColumn Define_26Column
            {
                get { return this.columnDefine_26; }
            }

            public global::System.Data.DataColumn Define_27Column
            {
                get { return this.columnDefine_27; }
            }

            public global::System.Data.DataColumn Define_28Column
            {
                get { return this.columnDefine_28; }
            }

            public global::System.Data.DataColumn Define_29Column
            {
                get { return this.columnDefine_29; }
            }

            public global::System.Data.DataColumn Define_30Column
            {
                get { return this.columnDefine_30; }
            }

            public global::System.Data.DataColumn Define_31Column
            {
                get { return this.columnDefine_31; }
            }

            public global::System.Data.DataColumn Define_32Column
            {
                get { return this.columnDefine_32; }
            }

            public global::System.Data.DataColumn Define_33Column
            {
                get { return this.columnDefine_33; }
            }

            public global::System.Data.DataColumn Define_34Column
            {
                get { return this.columnDefine_34; }
            }

            public global::System.Data.DataColumn Define_35Column
            {
                get { return this.columnDefine_35; }
            }

            public global::System.Data.DataColumn Define_36Column
            {
                get { return this.columnDefine_36; }
            }

            public global::System.Data.DataColumn Define_37Column
            {
                get { return this.columnDefine_37; }
            }

            public global::System.Data.DataColumn EffBegDateColumn
            {
                get { return this.columnEffBegDate; }
            }

            public global::System.Data.DataColumn EffEndDateColumn
            {
                get { return this.columnEffEndDate; }
            }

            public global::System.Data.DataColumn EngineerFigNoColumn
            {
                get { return this.columnEngineerFigNo; }
            }

            public global::System.Data.DataColumn FactorColumn
            {
                get { return this.columnFactor; }
            }

            public global::System.Data.DataColumn InvCodeColumn
            {
                get { return this.columnInvCode; }
            }

            public global::System.Data.DataColumn InvFree_1Column
            {
                get { return this.columnInvFree_1; }
            }

            public global::System.Data.DataColumn InvFree_10Column
            {
                get { return this.columnInvFree_10; }
            }

            public global::System.Data.DataColumn InvFree_2Column
            {
                get { return this.columnInvFree_2; }
            }

            public global::System.Data.DataColumn InvFree_3Column
            {
                get { return this.columnInvFree_3; }
            }

            public global::System.Data.DataColumn InvFree_4Column
            {
                get { return this.columnInvFree_4; }
            }

            public global::System.Data.DataColumn InvFree_5Column
            {
                get { return this.columnInvFree_5; }
            }

            public global::System.Data.DataColumn InvFree_6Column
            {
                get { return this.columnInvFree_6; }
            }

            public global::System.Data.DataColumn InvFree_7Column
            {
                get { return this.columnInvFree_7; }
            }

            public global::System.Data.DataColumn InvFree_8Column
            {
                get { return this.columnInvFree_8; }
            }

            public global::System.Data.DataColumn InvFree_9Column
            {
                get { return this.columnInvFree_9; }
            }

            public global::System.Data.DataColumn OpComponentIdColumn
            {
                get { return this.columnOpComponentId; }
            }

            public global::System.Data.DataColumn ReplaceFlagColumn
            {
                get { return this.columnReplaceFlag; }
            }

            public global::System.Data.DataColumn SequenceColumn
            {
                get { return this.columnSequence; }
            }

            /// <summary>
            /// Only code inside ComponentSubDataTable can raise these field-like events; outside
            /// subscribers can only add or remove handlers.
            /// </summary>
            public event ComponentSubRowChangeEventHandler ComponentSubRowChanged;

            public event ComponentSubRowChangeEventHandler ComponentSubRowChanging;

            public event ComponentSubRowChangeEventHandler ComponentSubRowDeleted;

            public event ComponentSubRowChangeEventHandler ComponentSubRowDeleting;
        }

        public partial class ParentDataTable
        {
        }

        public partial class ComponentSubDataTable
        {
            /// <summary>
            /// TableName is set before InitClass runs, and InitClass runs between BeginInit and
            /// EndInit, so the DataTable holds back finishing steps such as column expressions and
            /// constraints until EndInit.
            /// </summary>
            public ComponentSubDataTable()
            {
                this.TableName = "ComponentSub";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Same as Rows.Count, which includes rows marked deleted that are still in the
            /// collection.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Casts Rows[index] to ComponentSubRow; an index outside 0 to Count-1 throws
            /// IndexOutOfRangeException, and a row of another class throws InvalidCastException.
            /// </summary>
            public ComponentSubRow this[int index]
            {
                get { return ((ComponentSubRow)(this.Rows[index])); }
            }
        }

        public partial class ParentDataTable
        {
            /// <summary>
            /// Returns the row whose key equals BomId, or null when none does. With rows of BomId 1
            /// and 2, FindByBomId(2) gives the second row and FindByBomId(3) gives null. The first
            /// call on a table with no primary key makes BomId the key, which adds a unique
            /// constraint, so it throws if loaded rows already share a BomId or hold null there.
            /// </summary>
            public ParentRow FindByBomId(int BomId)
            {
                // The key is set only when none exists; if another key is already set, Find
                // compares BomId against that key's column instead.
                if (this.PrimaryKey.Length == 0)
                    this.PrimaryKey = new global::System.Data.DataColumn[] { this.BomIdColumn };
                return ((ParentRow)(this.Rows.Find(new object[] { BomId })));
            }
        }

        public partial class ComponentOptDataTable
        {
            /// <summary>
            /// Same lookup keyed on OptionsId, a string. Find compares by the table's CaseSensitive
            /// setting, so when it is false "a1" also finds "A1". On a table with no primary key,
            /// the first call makes OptionsId the key under the same duplicate and null rules.
            /// </summary>
            public ComponentOptRow FindByOptionsId(string OptionsId)
            {
                if (this.PrimaryKey.Length == 0)
                    this.PrimaryKey = new global::System.Data.DataColumn[] { this.OptionsIdColumn };
                return ((ComponentOptRow)(this.Rows.Find(new object[] { OptionsId })));
            }
        }
    }
}
