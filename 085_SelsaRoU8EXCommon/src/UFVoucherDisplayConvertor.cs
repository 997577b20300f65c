/*
 * Serialises a UFDataTable into ADO persisted-recordset XML. The output is a prolog declaring the
 * s, dt, rs and z namespaces, then an s:Schema with one attribute per column, then an rs:data
 * block of z:row elements, then a closing </xml>. The public entry points pick a writer through
 * Create and drive one of two paths. The string path returns a fragment from each step, while the
 * New path appends everything to one shared StringBuilder. Column names can be renamed through an
 * optional lower-case-keyed table, columns ending in CellStateConst.State_Filed_Postfix are
 * skipped, and each row carries an editprop flag taken from its row state. Several voucher-related
 * enums are declared alongside.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common.ChangedItems;

namespace SelsaRo.U8.EX.Common
{
    /// <summary>
    /// Base writer. The subclasses override only the string-returning GetDataTableDataXML, so the
    /// New data path runs this base implementation for both writers.
    /// </summary>
    public class UFVoucherDisplayConvertor
    {
        /// <summary>
        /// Produces the same voucher output as GetVoucherXML but through the string path, whose
        /// schema declares every column as a 200-character string.
        /// </summary>
        private static string GetVoucherXML_Old(UFDataTable table)
        {
            return GetVoucherXML(table, null, ConvertorType.Voucher);
        }
        /// <summary>
        /// Voucher entry point. It takes the New path, so columns get typed schema entries from
        /// GetNodeSchema, and no rename table is passed.
        /// </summary>
        public static string GetVoucherXML(UFDataTable table)
        {
            return GetVoucherXMLNew(table, null, ConvertorType.Voucher);
        }
        /// <summary>
        /// Recordset entry point. It takes the string path with RecordSetConventor, so deleted rows
        /// are appended from their original values and every schema column is declared as a string
        /// with maxLength 200.
        /// </summary>
        public static string GetDataTableXmlWithRecordSetSchema(UFDataTable table, System.Collections.Hashtable columnConfig)
        {
            return GetVoucherXML(table, columnConfig, ConvertorType.Recordset);
        }
        /// <summary>
        /// Writes the parts in document order. The schema must come before the data because the z
        /// prefix resolves to #RowsetSchema, which is the id given to the s:Schema element.
        /// </summary>
        private static string GetVoucherXML(UFDataTable table, Hashtable columnConfig, ConvertorType type)
        {
            StringBuilder sb = new StringBuilder();
            UFVoucherDisplayConvertor conventor = Create(type);
            sb.Append(conventor.GetRecordSetXmlDocumentProlog());
            sb.Append('\r');
            sb.Append(conventor.GetDataTableSchemaXML(table.InnerTable, columnConfig));
            sb.Append(conventor.GetDataTableDataXML(table, columnConfig));
            sb.Append('\r');
            sb.Append("</xml>");
            return sb.ToString();
        }
        /// <summary>
        /// Follows the same order as the string path, but each step appends straight into sb
        /// instead of returning a fragment that is then copied.
        /// </summary>
        private static string GetVoucherXMLNew(UFDataTable table, Hashtable columnConfig, ConvertorType type)
        {
            StringBuilder sb = new StringBuilder();
            UFVoucherDisplayConvertor conventor = Create(type);
            sb.Append(conventor.GetRecordSetXmlDocumentProlog());
            sb.Append('\r');
            conventor.GetDataTableSchemaXMLNew(table.InnerTable, columnConfig, sb);
            conventor.GetDataTableDataXMLNew(table, columnConfig, sb);
            sb.Append('\r');
            sb.Append("</xml>");
            return sb.ToString();
        }
        /// <summary>
        /// Maps the ConvertorType to its writer. Any other value, such as a cast integer, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static UFVoucherDisplayConvertor Create(ConvertorType type)
        {
            if (type == ConvertorType.Recordset)
            {
                return new RecordSetConventor();
            }
            else if (type == ConvertorType.Voucher)
            {
                return new VoucherConvertor();
            }
            else
            {
                throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Maps a full CLR type name, as Type.ToString() gives it, to an ADO dt:type. Guid becomes
        /// string, Byte[] and System.Array become bin.hex, and any unlisted type, e.g. System.Char,
        /// falls back to variant.
        /// </summary>
        public static string TypeToADODataType(string typeName)
        {
            switch (typeName)
            {
                case "System.Byte":
                    return "ui1";
                case "System.Int16":
                    return "i2";
                case "System.Int32":
                    return "int";
                case "System.Int64":
                    return "i8";
                case "System.Single":
                    return "r4";
                case "System.Decimal":
                    return "number";
                case "System.Double":
                    return "float";
                case "System.Boolean":
                    return "boolean";
                case "System.DateTime":
                    return "dateTime";
                case "System.String":
                    return "string";
                case "System.Array":
                case "System.Byte[]":
                    Console.WriteLine("byte[]");
                    return "bin.hex";
                case "System.Guid":
                    return "string";
                default:
                    return "variant";
            }
        }

        /// <summary>
        /// Builds the s:datatype element for one column. For example, a Decimal column becomes
        /// dt:type='number' with maxLength 19, scale 6 and precision 30, a String or Guid column
        /// gets maxLength 200, and an Int32 column gets only dt:type='int'.
        /// </summary>
        private string GetNodeSchema(DataColumn column)
        {
            string dataType = column.DataType.ToString();
            string scType = TypeToADODataType(dataType);
            StringBuilder sb = new StringBuilder();
            sb.Append("<s:datatype dt:type='");
            sb.Append(scType);
            sb.Append("' ");
            if (scType == "number")
            {
                sb.Append(" dt:maxLength='19' ");
                sb.Append(" rs:scale='6' ");
                sb.Append(" rs:precision='30' ");
            }else if (scType == "string")
            {
                sb.Append(" dt:maxLength='200' ");
            }
            sb.Append(" />");
            return sb.ToString();
        }

        private string GetDataTableSchemaXML(DataTable table, Hashtable columnConfig)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<s:Schema id='RowsetSchema'>\r\n\t\t\t\t\t\t\t\t<s:ElementType name='row' content='eltOnly' rs:CommandTimeout='1200'>");

            // rs:number counts only the columns actually emitted, so skipped state columns leave
            // no gap. For example, cCode, its state column and iQuantity become 1 and 2, and a
            // synthetic editprop then gets 3.
            int count = 1;
            foreach (DataColumn column in table.Columns)
            {
                // State-postfix columns are kept out of the schema. The row writers skip the same
                // columns, so attributes and declarations line up.
                if (!column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix))
                {
                    sb.AppendFormat("<s:AttributeType name='{0}' rs:number='{1}' rs:nullable='true' rs:writeunknown='true'>",
                        GetColumnName(columnConfig, column.ColumnName.ToLower()), count.ToString());
                    //type string, value length is 200
                    sb.Append("<s:datatype dt:type='string' dt:maxLength='200'/>");
                    sb.Append("</s:AttributeType>");
                    count++;
                }
            }

            // count now holds the next free ordinal, which the synthetic editprop attribute takes.
            AppendEditpropFieldSchema(table, sb, count);

            sb.Append("<s:extends type='rs:rowbase'/>\r\n\t\t\t\t\t\t\t\t</s:ElementType>\r\n\t\t\t\t\t\t\t</s:Schema>");
            return sb.ToString();
        }

        private void GetDataTableSchemaXMLNew(DataTable table, Hashtable columnConfig,StringBuilder builder)
        {
            builder.Append("<s:Schema id='RowsetSchema'>\r\n\t\t\t\t\t\t\t\t<s:ElementType name='row' content='eltOnly' rs:CommandTimeout='1200'>");
            int count = 1;
            foreach (DataColumn column in table.Columns)
            {
                if (!column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix))
                {
                    // Unlike the string path, the datatype here comes from GetNodeSchema, so each
                    // column is declared with its mapped ADO type.
                    builder.Append(@"<s:AttributeType name='" + GetColumnName(columnConfig, column.ColumnName.ToLower()) +
                       "' rs:number='" + count.ToString() + "' rs:nullable='true' rs:writeunknown='true'>" + GetNodeSchema(column) + "</s:AttributeType>");
                    count++;
                }
            }

            AppendEditpropFieldSchema(table, builder, count);
            builder.Append("<s:extends type='rs:rowbase'/>\r\n\t\t\t\t\t\t\t\t</s:ElementType>\r\n\t\t\t\t\t\t\t</s:Schema>");
        }

        /// <summary>
        /// Adds the synthetic editprop attribute only when the table has no editprop column of its
        /// own. AppendEdipPropertyFields skips on the same test, so the schema and the rows stay in
        /// step.
        /// </summary>
        protected void AppendEditpropFieldSchema(DataTable table, StringBuilder builder, int number)
        {
            if (table.Columns.Contains("editprop"))
            {
                return;
            }
            builder.Append("<s:AttributeType name='editprop' rs:number='" 
                + number.ToString() + "' rs:nullable='true' rs:writeunknown='true'><s:datatype dt:type='string' dt:maxLength='200'/></s:AttributeType>");
        }
        public static ItemBase GetNewDetailItems(UFDataRowView detail,string section,int row)
        {
            return null;
        }
        private string GetRecordSetXmlDocumentProlog()
        {
            // The s, dt and rs namespaces are the fixed ones ADO uses for persisted recordsets,
            // and z points at the RowsetSchema id written by the schema step.
            return "<?xml version='1.0' encoding='utf-8'?><xml xmlns:s='uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882' xmlns:dt='uuid:C2F41010-65B3-11d1-A29F-00AA00C14882' xmlns:rs='urn:schemas-microsoft-com:rowset' xmlns:z='#RowsetSchema'>";
        }
        /// <summary>
        /// The base string path walks every entry of table.Rows and relies on GetDataRowDataXML to
        /// drop detached and deleted rows.
        /// </summary>
        protected virtual string GetDataTableDataXML(UFDataTable table, Hashtable columnConfig)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('\r');
            sb.Append("<rs:data>");
            for (int i = 0; i < table.Rows.Count; i++)
            {
                UFDataRow row = table.Rows[i];
                sb.Append(GetDataRowDataXML(row, columnConfig));
            }
            sb.Append('\r');
            sb.Append("</rs:data>");
            return sb.ToString();
        }
        /// <summary>
        /// Walks PrimaryView rather than Rows. GetDataRowDataXMLNew drops detached and deleted rows
        /// by checking the inner DataRow's state.
        /// </summary>
        protected virtual void GetDataTableDataXMLNew(UFDataTable table, Hashtable columnConfig, StringBuilder builder)
        {
            builder.Append('\r');
            builder.Append("<rs:data>");
            for (int i = 0; i < table.PrimaryView.Count; i++)
            {
                UFDataRow row = table.PrimaryView[i].Row;
                GetDataRowDataXMLNew(row, columnConfig, builder);
            }
            builder.Append('\r');
            builder.Append("</rs:data>");
        }
        protected string GetDataRowDataXML(UFDataRow row, Hashtable columnConfig)
        {
            // Detached and deleted rows produce an empty fragment, so a row written here never
            // carries editprop d.
            if (row.RowState == UFDataRowState.Detached || row.RowState == UFDataRowState.Deleted)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append('\r');
            sb.Append("<z:row");

            // Reads values from the wrapped DataRow and walks all columns of that row's table.
            DataRow tableRow = (DataRow)row.InnerRow;
            foreach (DataColumn column in tableRow.Table.Columns)
            {
                if (!column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix))
                {
                    string columnName = column.ColumnName;
                    object value = tableRow[columnName];
                    // Null and DBNull values write no attribute at all; in ADO row XML a missing
                    // attribute stands for a null field.
                    if (value != null && value != DBNull.Value)
                    {
                        // DateTime values are parsed back from their string form and rewritten as
                        // yyyy-MM-dd HH:mm:ss, which drops fractional seconds.
                        if (column.DataType.Name == "DateTime")
                        {
                            sb.AppendFormat(" {0}='{1}'", GetColumnName(columnConfig, columnName.ToLower()),
                                DateTime.Parse(value.ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                        else
                        {
                            // All other values pass through CommonFunction.DealOddXmlChar before
                            // being placed inside single quotes.
                            sb.AppendFormat(" {0}='{1}'", GetColumnName(columnConfig, columnName.ToLower()),
                                CommonFunction.DealOddXmlChar(value.ToString()));
                        }
                    }
                }
            }
            // append editprop column
            AppendEdipPropertyFields(row, sb);
            sb.Append("/>");
            return sb.ToString();
        }
        protected void GetDataRowDataXMLNew(UFDataRow row, Hashtable columnConfig,StringBuilder builder)
        {
            DataRow tableRow = (DataRow)row.InnerRow;
            // Checks the inner DataRow's DataRowState here, instead of the wrapper's
            // UFDataRowState used by the string path.
            if (tableRow.RowState == DataRowState.Detached || tableRow.RowState == DataRowState.Deleted)
            {
                return;
            }
            builder.Append('\r');
            // Every attribute written below is followed by a space, so the opening tag needs its
            // own trailing space before the first one.
            builder.Append("<z:row ");
            foreach (DataColumn column in tableRow.Table.Columns)
            {
                if (!column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix))
                {
                    string columnName = column.ColumnName;
                    object value = tableRow[columnName];
                    if (value != null &&  value != DBNull.Value)
                    {
                        if (column.DataType.Name == "DateTime")
                        {
                            builder.Append(GetColumnName(columnConfig, columnName.ToLower()))
                                .Append("='").Append(DateTime.Parse(value.ToString()).ToString("yyyy-MM-dd HH:mm:ss")).Append("' ");
                        }
                        else
                        {
                            builder.Append(GetColumnName(columnConfig, columnName.ToLower()))
                                .Append("='").Append(CommonFunction.DealOddXmlChar(value.ToString())).Append("' ");
                        }
                    }
                }
            }
            // append editprop column
            AppendEdipPropertyFields(row, builder);
            builder.Append("/>");
        }
        /// <summary>
        /// Skipped when the table has its own editprop column, matching the test in
        /// AppendEditpropFieldSchema.
        /// </summary>
        protected void AppendEdipPropertyFields(UFDataRow row,StringBuilder builder)
        {
            if (((DataRow)row.InnerRow).Table.Columns.Contains("editprop"))
            {
                return;
            }
            builder.Append(" editprop='").Append(GetEditPropValue(row)).Append("'");
        }
        /// <summary>
        /// Maps row state to the edit flag. Added gives a, Deleted or Detached gives d, Modified
        /// gives m, and any other state, such as Unchanged, gives an empty flag written as
        /// editprop=''.
        /// </summary>
        protected string GetEditPropValue(UFDataRow row)
        {
            if (row.RowState == UFDataRowState.Added)
            {
                return "a";
            }
            else if (row.RowState == UFDataRowState.Deleted || row.RowState == UFDataRowState.Detached)
            {
                return "d";
            }
            else if (row.RowState == UFDataRowState.Modified)
            {
                return "m";
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the configured alias when columnConfig holds the name, otherwise the name
        /// unchanged. Callers pass lower-cased names, so keys must be lower case: a key ccode
        /// mapped to VoucherCode renames column cCode, while a key spelled cCode never matches.
        /// </summary>
        protected string GetColumnName(Hashtable columnConfig, string columnName)
        {
            if (columnConfig != null && columnConfig.Contains(columnName.ToLower()))
            {
                return columnConfig[columnName].ToString();
            }
            return columnName;
        }
    }

    /// <summary>
    /// Voucher writer. Its override affects only the string path; it walks PrimaryView instead of
    /// Rows and skips detached and deleted rows before formatting.
    /// </summary>
    internal class VoucherConvertor : UFVoucherDisplayConvertor
    {
        protected override string GetDataTableDataXML(UFDataTable table, Hashtable columnConfig)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('\r');
            sb.Append("<rs:data>");
            for (int i = 0; i < table.PrimaryView.Count; i++)
            {
                UFDataRow row = table.PrimaryView[i].Row;
                if (row.RowState != UFDataRowState.Detached && row.RowState != UFDataRowState.Deleted)
                {
                    sb.Append(GetDataRowDataXML(row, columnConfig));
                }
            }
            sb.Append('\r');
            sb.Append("</rs:data>");
            return sb.ToString();
        }
    }

    /// <summary>
    /// Recordset writer. After the live rows, it appends the rows deleted from the inner DataTable,
    /// each flagged editprop d.
    /// </summary>
    internal class RecordSetConventor : UFVoucherDisplayConvertor
    {
        protected override string GetDataTableDataXML(UFDataTable table, Hashtable columnConfig)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('\r');
            sb.Append("<rs:data>");
            for (int i = 0; i < table.PrimaryView.Count; i++)
            {
                UFDataRow row = table.PrimaryView[i].Row;
                if (row.RowState != UFDataRowState.Detached && row.RowState != UFDataRowState.Deleted)
                {
                    sb.Append(GetDataRowDataXML(row, columnConfig));
                }
            }
            // Select with DataViewRowState.Deleted returns the rows marked for deletion. Their
            // current values cannot be read, so GetDeleteDataRowViewDataXML reads the Original
            // version.
            DataRow[] deletedRows = (table.InnerTable as DataTable).Select("", "", DataViewRowState.Deleted);
            for (int i = 0; i < deletedRows.Length; i++)
            {
                sb.Append(GetDeleteDataRowViewDataXML(deletedRows[i], columnConfig));
            }
            sb.Append('\r');
            sb.Append("</rs:data>");
            return sb.ToString();
        }
        protected string GetDeleteDataRowViewDataXML(DataRow row, Hashtable columnConfig)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('\r');
            sb.Append("<z:row");
            foreach (DataColumn column in row.Table.Columns)
            {
                if (!column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix))
                {
                    string columnName = column.ColumnName;
                    // The Original version is the one still readable on a deleted row. DBNull is
                    // not filtered here, so its empty string form becomes an empty attribute.
                    object value = row[columnName, DataRowVersion.Original];
                    if (value != null)
                    {
                        sb.AppendFormat(" {0}='{1}'", GetColumnName(columnConfig, columnName.ToLower()),
                            CommonFunction.DealOddXmlChar(value.ToString()));
                    }
                }
            }
            // editprop is always d here, written directly rather than through GetEditPropValue.
            sb.AppendFormat("  {0} = '{1}'", "editprop", "d");
            sb.Append("/>");
            return sb.ToString();
        }
        /// <summary>
        /// Writes one row from a UFDataRowView, reading values through its indexer and taking
        /// editprop from the state of the wrapped row.
        /// </summary>
        protected string GetDataRowViewDataXML(UFDataRowView row, Hashtable columnConfig)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('\r');
            sb.Append("<z:row");
            foreach (DataColumn column in ((DataRowView)row.InnerDataRowView).Row.Table.Columns)
            {
                if (!column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix))
                {
                    string columnName = column.ColumnName;
                    object value = row[columnName];
                    if (value != null)
                    {
                        sb.AppendFormat(" {0}='{1}'", GetColumnName(columnConfig, columnName.ToLower()),
                            CommonFunction.DealOddXmlChar(value.ToString()));
                    }
                }
            }
            sb.AppendFormat("  {0} = '{1}'", "editprop", GetEditPropValue(row.Row));
            sb.Append("/>");
            return sb.ToString();
        }
    }
	
	/// <summary>
	/// Edit state of a voucher form, numbered 0 to 4.
	/// </summary>
	public enum VoucherStatus
	{
		Browse = 0,
		Edit = 1,
		Add = 2,
		Change = 3,
		Draft = 4,
	}
	
	/// <summary>
	/// Says which part of a voucher a value belongs to: Header is 0 and Detail is 1.
	/// </summary>
	public  enum VoucherSectionType
	{
		Header = 0,
		Detail = 1,
	}
	
	/// <summary>
	/// Business operations numbered 1 to 74, with no member for 0, so a default value of this type
	/// matches no named member.
	/// </summary>
	public enum UFBizOperationTypeEnum
	{		
		Audit = 1,
		UnAudit = 2,
		Close = 3,
		Open = 4,
		Query = 5,
		Lock = 6,
		UnLock = 7,
		Change = 8,
		QueryHistory = 9,
		ChangeAudit = 10,
		ChangeUnAudit = 11,
		Produce = 12,
		StockupPacking = 13,
		Refer = 14,
		PlanReferOrder = 15,
		QueryList = 16,
		Save = 17,
		FinishStock = 18,
		Delete = 19,
		ChangeDelete = 20,
		UnconsignmentReferOrder = 21,
		InvoiceReferConsignment = 22,
		UnInvoiceReferUnconsignment = 23,
		StockupPackingConsignment = 24,
		InvoiceReferOrder = 25,
		Commit = 26,
		UndoCommit = 27,
		ImOrderReferExOrder = 28,
		ImOrderReferSaOrder = 29,
		ImOrderReferMRP = 30,
        CopyVoucher = 31,
        Modify = 32,
        Edit = 33,
        Add = 34,
        View = 35,
        ubot_Operation_Approve = 36,
        ubot_Operation_Watching = 37,
        ubot_Operation_Conspire = 38,
        ubot_Operation_InitialState = 39,
        ubot_Operation_DoTHStockUp = 40,
        工作流送审 = 41,
        工作流终止 = 42,
        弃单 = 43,
        取消关闭 = 44,
        如果经销商订单那么订单还没用作过期充而且没有关闭 = 45,
        打开为执行 = 46,
        批量修改 = 47,
        批量关闭 = 48,
        缺省 = 49,
        取消 = 50,
        重做 = 51,
        在途 = 52,
        作废 = 53,
        反作废 = 54,
        单据开票 = 55,
        开票 = 56,
        上下文查询 = 57,
        设置操作员 = 58,
        未委托在途 = 59,
        OPERATION = 60,
        Nothing = 61,
        Browse = 62,
        Select = 63,
        Query2 = 64,
        SaleOut = 65,
        融资 = 66,
        CreditAdjust = 67,
        Consignment = 68,
        Quotation2Order = 69,
        Order2Order = 70,
        Consignment2Invoice = 71,
        Unconsignment2Invoice = 72,
        Uninvoice2Invoice = 73,
        UnHoldWholeGroup = 74
	}
    /// <summary>
    /// Internal selector for Create: Voucher picks VoucherConvertor and Recordset picks
    /// RecordSetConventor.
    /// </summary>
    enum ConvertorType
    {
        Voucher,
        Recordset
    }
	#region OrderTypeEnum
	/// <summary>
	/// Ordering keys: Time is 0 and ID is 1.
	/// </summary>
	public enum OrderTypeEnum
	{
		Time = 0,
		
		/// <summary>
		/// ID
		/// </summary>
		ID = 1
	}
	#endregion
}
