/*
 * Adds null handling to the typed credit detail row: each column gets one method that tests for a
 * database null and one that clears the column to DBNull. Both resolve the column through the
 * row's owning table object, tableCreditDetail, so the row must belong to that table. An
 * event-argument class pairs a changed detail row with the DataRowAction that changed it, and two
 * delegate types give the handler signatures for detail and header row events.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.IM.Framework.DataModle;
namespace SelsaRo.U8.IM.Framework.DataModle {
    public partial class Credit
    {
        public partial class CreditDetailRow : IMDataRow
        {
            /// <summary>
            /// Writing DBNull goes through the DataRow column indexer, so column rules still apply:
            /// a column with AllowDBNull false throws instead of clearing, and a row that is not
            /// editable rejects the write.
            /// </summary>
            public void Setcinvdefine15Null()
            {
                    this[this.tableCreditDetail.cinvdefine15Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each Is…Null method asks DataRow.IsNull about the row's current data, so a column
            /// cleared by a Set…Null call reports true straight after it, before any AcceptChanges.
            /// </summary>
            public bool Iscinvdefine16Null()
            {
                return this.IsNull(this.tableCreditDetail.cinvdefine16Column);
            }
            
            public void Setcinvdefine16Null()
            {
                    this[this.tableCreditDetail.cinvdefine16Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// igrouptype and binvtype follow the same check-and-clear pattern as the cinvdefine
            /// columns, with no checks of their own.
            /// </summary>
            public bool IsigrouptypeNull()
            {
                return this.IsNull(this.tableCreditDetail.igrouptypeColumn);
            }
            
            public void SetigrouptypeNull()
            {
                    this[this.tableCreditDetail.igrouptypeColumn] = System.Convert.DBNull;
            }
            
            public bool IsbinvtypeNull()
            {
                return this.IsNull(this.tableCreditDetail.binvtypeColumn);
            }
            
            public void SetbinvtypeNull()
            {
                    this[this.tableCreditDetail.binvtypeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The unit columns below are handled one by one, so clearing cComunitCode leaves
            /// cComUnitName, cEnSingular and cEnPlural as they were; clear each column that must be
            /// empty.
            /// </summary>
            public bool IscComunitCodeNull()
            {
                return this.IsNull(this.tableCreditDetail.cComunitCodeColumn);
            }
            
            public void SetcComunitCodeNull()
            {
                    this[this.tableCreditDetail.cComunitCodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscComUnitNameNull()
            {
                return this.IsNull(this.tableCreditDetail.cComUnitNameColumn);
            }
            
            public void SetcComUnitNameNull()
            {
                    this[this.tableCreditDetail.cComUnitNameColumn] = System.Convert.DBNull;
            }
            
            public bool IscEnSingularNull()
            {
                return this.IsNull(this.tableCreditDetail.cEnSingularColumn);
            }
            
            public void SetcEnSingularNull()
            {
                    this[this.tableCreditDetail.cEnSingularColumn] = System.Convert.DBNull;
            }
            
            public bool IscEnPluralNull()
            {
                return this.IsNull(this.tableCreditDetail.cEnPluralColumn);
            }
            
            public void SetcEnPluralNull()
            {
                    this[this.tableCreditDetail.cEnPluralColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The cpu-prefixed unit columns are separate from the plain unit columns above, and
            /// clearing one set never touches the other.
            /// </summary>
            public bool IscpuComUnitNameNull()
            {
                return this.IsNull(this.tableCreditDetail.cpuComUnitNameColumn);
            }
            
            public void SetcpuComUnitNameNull()
            {
                    this[this.tableCreditDetail.cpuComUnitNameColumn] = System.Convert.DBNull;
            }
            
            public bool IscpuEnSingularNull()
            {
                return this.IsNull(this.tableCreditDetail.cpuEnSingularColumn);
            }
            
            public void SetcpuEnSingularNull()
            {
                    this[this.tableCreditDetail.cpuEnSingularColumn] = System.Convert.DBNull;
            }
            
            public bool IscpuEnPluralNull()
            {
                return this.IsNull(this.tableCreditDetail.cpuEnPluralColumn);
            }
            
            public void SetcpuEnPluralNull()
            {
                    this[this.tableCreditDetail.cpuEnPluralColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [DebuggerStepThrough()]
        public class CreditDetailRowChangeEvent : EventArgs
        {
            
            /// <summary>
            /// Set only in the constructor and exposed through Row alone, so the pair seen by a
            /// handler stays fixed for the life of the event object.
            /// </summary>
            private CreditDetailRow eventRow;
            
            private DataRowAction eventAction;
            
            /// <summary>
            /// Stores both arguments unchecked, so a null row is passed on to handlers as is.
            /// </summary>
            public CreditDetailRowChangeEvent(CreditDetailRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public CreditDetailRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Lets a handler tell apart the DataRowAction values, such as Add, Change and Delete,
            /// that came with the same row.
            /// </summary>
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents the method that handles the RowChanging event for the CreditDetail table.
        ///</summary>
        public delegate void CreditDetailRowChangeEventHandler(object sender, CreditDetailRowChangeEvent e);

        /// <summary>
        ///Represents the method that handles the RowChanging event for the CreditHeader table.
        ///</summary>
        public delegate void CreditHeaderRowChangeEventHandler(object sender, CreditHeaderRowChangeEvent e);
    }
}
