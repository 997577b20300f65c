/*
 * Holds one user-defined data item of the hr_pf_CustomizeData table and manages the extra database
 * column that backs it. Attribute values live in a private hashtable keyed by upper-cased, trimmed
 * "table-column" names, and the typed properties read and write through GetAttrib and SetAttrib.
 * The fk_PK_hr_pf_WorkDataClass attribute drives two lookups, vTableCode() and vCardNum(), which
 * fetch the target table and card number from hr_pf_WorkDataClass. AddTableField, DelTableField
 * and UpdateTableField each build one semicolon-joined SQL batch from these values and run it
 * through a new PersistBroker, turning exceptions into a failed ResultInfo. The foreign key, and
 * for the field operations vItemName or vFieldCode, should be set before those calls.
 */
namespace SelsaRo.U8.HR.Performance.BL
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using SelsaRo.U8.HR.Common;
    using SelsaRo.U8.HR.Common.BussinessLayer;
    using SelsaRo.U8.HR.Common.DataAccessLayer;
    using SelsaRo.U8.HR.Common.DataType;

    /// <summary>
    /// Business item exposed to COM with an automatic dual interface. Its state is the attribute
    /// hashtable below, filled through SetAttrib by the typed properties.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CustomizeDataItem : BaseBussinessItem
    {
        private ArrayList m_pArrayList;
        /// <summary>
        /// Attribute store keyed by the upper-cased, trimmed attribute name, so
        /// "hr_pf_CustomizeData-vItemName" and " HR_PF_CUSTOMIZEDATA-VITEMNAME" reach the same
        /// entry.
        /// </summary>
        private Hashtable _CustomizeDataAtributes = new Hashtable();

        public CustomizeDataItem()
        {
        }

        /// <summary>
        /// Validation accepts every instance unconditionally; no field is inspected.
        /// </summary>
        public override ResultInfo Check()
        {
            return new ResultInfo(true);
        }

        /// <summary>
        /// Delegates schema validation of one value to TableRecordAccesser.FieldCheck for the given
        /// table and field codes.
        /// </summary>
        public ResultInfo SchemaFieldCheck(string TableCode, string FieldCode, ExtendDataType FieldValue)
        {
            return TableRecordAccesser.FieldCheck(TableCode, FieldCode, FieldValue);
        }

        /// <summary>
        /// Accepts every cell name and value without checking either.
        /// </summary>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            return new ResultInfo(true);
        }

        /// <summary>
        /// A missing name yields null. A stored value that is not an ExtendDataType makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            return (ExtendDataType)this.GetAttribFromHashTable(AttribName);
        }

        public override ArrayList GetAttribNameList()
        {
            // Attribute names come from the shared table metadata of hr_pf_CustomizeData rather
            // than from the hashtable contents.
            return base.GetTableAttribNameList("hr_pf_CustomizeData");
        }

        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            this.SetAttribToHashTable(AttribName, Value);
            // Returns null instead of a BoolEx, so callers get no status from a set.
            return null;
        }

        /// <summary>
        /// Each typed property maps to the hashtable key "hr_pf_CustomizeData-&lt;column&gt;"; an
        /// unset property reads as null.
        /// </summary>
        public StringEX vItemName
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_CustomizeData-vItemName");
            }
            set
            {
                this.SetAttrib("hr_pf_CustomizeData-vItemName", value);
            }
        }

        public StringEX vUfoFunction
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_CustomizeData-vUfoFunction");
            }
            set
            {
                this.SetAttrib("hr_pf_CustomizeData-vUfoFunction", value);
            }
        }

        public StringEX vRemark
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_CustomizeData-vRemark");
            }
            set
            {
                this.SetAttrib("hr_pf_CustomizeData-vRemark", value);
            }
        }

        /// <summary>
        /// The object identity maps to the table's primary key column.
        /// </summary>
        public override GuidEX ObjectGUID
        {
            get
            {
                return (GuidEX)this.GetAttrib("hr_pf_CustomizeData-PK_hr_pf_CustomizeData");
            }
            set
            {
                this.SetAttrib("hr_pf_CustomizeData-PK_hr_pf_CustomizeData", value);
            }
        }

        /// <summary>
        /// The time flag maps to the hrts column of the table.
        /// </summary>
        public override StringEX TimeFlag
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_CustomizeData-hrts");
            }
            set
            {
                this.SetAttrib("hr_pf_CustomizeData-hrts", value);
            }
        }

        /// <summary>
        /// Looks up the physical table code of the linked work data class.
        /// fk_PK_hr_pf_WorkDataClass must be set, because its Value is read before the try block.
        /// Any query error leaves the result as an empty StringEX.
        /// </summary>
        public StringEX vTableCode()
        {
            string cmdText = "";
            StringEX _ex = new StringEX("");
            cmdText = "select isnull(vTableCode,'') as vTableCode from hr_pf_WorkDataClass where PK_hr_pf_WorkDataClass='" + SqlText(this.fk_PK_hr_pf_WorkDataClass.Value) + "'";
            PersistBroker broker = new PersistBroker();
            try
            {
                ADODB.Recordset recordset = broker.Query(cmdText);
                // The condition is false only when EOF and BOF are both true, that is, when no row
                // matched, and then the empty default is kept.
                if ((!recordset.EOF || !recordset.BOF))
                {
                    _ex.Value = recordset.Fields["vTableCode"].Value.ToString();
                }
                recordset.Close();
            }
            catch (Exception)
            {
                return _ex;
            }
            return _ex;
        }

        /// <summary>
        /// Same lookup pattern as vTableCode(), but reads the card number that keys the voucher and
        /// column metadata cleared or renamed by the field operations.
        /// </summary>
        public StringEX vCardNum()
        {
            string cmdText = "";
            StringEX _ex = new StringEX("");
            cmdText = "select isnull(vCardNum,'') as vCardNum from hr_pf_WorkDataClass where PK_hr_pf_WorkDataClass='" + SqlText(this.fk_PK_hr_pf_WorkDataClass.Value) + "'";
            PersistBroker broker = new PersistBroker();
            try
            {
                ADODB.Recordset recordset = broker.Query(cmdText);
                if ((!recordset.EOF || !recordset.BOF))
                {
                    _ex.Value = recordset.Fields["vCardNum"].Value.ToString();
                }
                recordset.Close();
            }
            catch (Exception)
            {
                return _ex;
            }
            return _ex;
        }

        public StringEX vFieldCode
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_CustomizeData-vFieldCode");
            }
            set
            {
                this.SetAttrib("hr_pf_CustomizeData-vFieldCode", value);
            }
        }

        public StringEX fk_PK_hr_pf_WorkDataClass
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_CustomizeData-fk_PK_hr_pf_WorkDataClass");
            }
            set
            {
                this.SetAttrib("hr_pf_CustomizeData-fk_PK_hr_pf_WorkDataClass", value);
            }
        }

        /// <summary>
        /// Returns null for an unknown name instead of throwing. The key is normalized the same way
        /// as in SetAttribToHashTable.
        /// </summary>
        public object GetAttribFromHashTable(string AttribName)
        {
            if (this._CustomizeDataAtributes.ContainsKey(AttribName.ToUpper().Trim()))
            {
                return this._CustomizeDataAtributes[AttribName.ToUpper().Trim()];
            }
            return null;
        }

        public void SetAttribToHashTable(string AttribName, object Instance)
        {
            // Recreates the store if it has been set to null, so a set never fails on a missing
            // table.
            if (this._CustomizeDataAtributes == null)
            {
                this._CustomizeDataAtributes = new Hashtable();
            }
            // Hashtable.Add throws on a duplicate key, so an existing entry is removed first; the
            // net effect is an overwrite.
            if (this._CustomizeDataAtributes.ContainsKey(AttribName.ToUpper().Trim()))
            {
                this._CustomizeDataAtributes.Remove(AttribName.ToUpper().Trim());
            }
            this._CustomizeDataAtributes.Add(AttribName.ToUpper().Trim(), Instance);
        }

        /// <summary>
        /// Modification is always allowed; no condition is checked.
        /// </summary>
        public ResultInfo CanBeModified()
        {
            return new ResultInfo(true);
        }

        /// <summary>
        /// Adds a new nvarchar(100) column to the target table and registers it in hr_sys_itemdict
        /// under the next free vDataItemNNNN code. A blank argument falls back to the table looked
        /// up from the work data class. vItemName must be set, and vFieldCode receives the
        /// generated code.
        /// </summary>
        public ResultInfo AddTableField(string vTableCode)
        {
            string sql;
            if (vTableCode.Trim() != "")
            {
                vTableCode = vTableCode;
            }
            else
            {
                vTableCode = this.vTableCode().Value;
            }
            string itemStr = "";
            ResultInfo info = new ResultInfo(true);
            PersistBroker broker = new PersistBroker();
            try
            {
                string cItemCode = "";
                // The maximum is taken over the code strings. Because the number is zero-padded to
                // four digits, string order matches numeric order.
                sql = "select isnull(max(cItemCode),'') as cItemCode from hr_sys_itemdict where ctablecode like '" + SqlText(vTableCode) + "' and citemcode like 'vDataItem%'";
                ADODB.Recordset recordset = broker.Query(sql);
                if ((!recordset.EOF || !recordset.BOF))
                {
                    cItemCode = recordset.Fields["cItemCode"].Value.ToString();
                }
                if (cItemCode == "")
                {
                    cItemCode = "vDataItem0000";
                }
                // Parses the four digits after the prefix and adds one, for example
                // "vDataItem0007" becomes 7 + 1 = 8, giving "vDataItem0008". With no existing item
                // the default "vDataItem0000" gives "vDataItem0001". A code too short for
                // Substring throws, and the catch returns a failed result.
                itemStr = "vDataItem" + Convert.ToString(Convert.ToInt32(cItemCode.Substring("vDataItem".Length, 4)) + 1).PadLeft(4, '0');
                string ishoworder = "";
                // The new item is shown after every existing item except hrts: a current maximum
                // of 12 gives 13, and an empty table gives 0 + 1 = 1.
                sql = "select isnull(max(ishoworder),0)+1 as ishoworder from hr_sys_itemdict where ctablecode like '" + SqlText(vTableCode) + "' and citemcode not in ('hrts')";
                recordset = broker.Query(sql);
                if ((!recordset.EOF || !recordset.BOF))
                {
                    ishoworder = recordset.Fields["ishoworder"].Value.ToString();
                }
                recordset.Close();
                // The dictionary insert and the ALTER TABLE are joined into one batch, so both run
                // in a single ExecNoData call. The table and column names are bracket-quoted by
                // SqlName.
                sql = string.Concat(new object[] { "insert into hr_sys_itemdict([cTableCode],[citemCode],[vitemName],[vdescription],[iitemType],[vReferenceObj],[bLastLevelFlag],[iitemLen],[iitemDec],[bsysFlag],[brecordFlag],[bnullFlag],[vDefault],[bdelFlag],[ishowOrder],[bdefault],[bDisplay],[vMemo])values('", SqlText(vTableCode), "','", itemStr, "','", SqlText(this.vItemName.Value), "','','2','','1','100','0','0','0','0','','0','", ishoworder, "','0','1','');" });
                sql = sql + "alter table " + SqlName(vTableCode) + " add " + SqlName(itemStr) + " nvarchar(100) null;";
                this.vFieldCode.Value = itemStr;
                info = broker.ExecNoData(sql);
            }
            catch (Exception exception)
            {
                info.ISSuccess = false;
                info.ErrorMessage = exception.Message;
                return info;
            }
            return info;
        }

        /// <summary>
        /// Removes a custom column and its metadata. Blank arguments fall back to the stored
        /// vFieldCode and the looked-up table code. vCardNum() is always called, so the foreign key
        /// must be set even when both arguments are given.
        /// </summary>
        public ResultInfo DelTableField(string vTableCode, string vFieldCode)
        {
            string sql;
            string ItemType;
            if (vFieldCode.Trim() != "")
            {
                vFieldCode = vFieldCode;
            }
            else
            {
                vFieldCode = this.vFieldCode.Value;
            }
            if (vTableCode.Trim() != "")
            {
                vTableCode = vTableCode;
            }
            else
            {
                vTableCode = this.vTableCode().Value;
            }
            ResultInfo info = new ResultInfo(true);
            PersistBroker broker = new PersistBroker();
            sql = "delete  hr_sys_itemdict_base  where cTableCode='" + SqlText(vTableCode) + "' and cItemCode='" + SqlText(vFieldCode) + "';";
            ItemType = this.vCardNum().Value;
            // The card metadata and views are cleared before the column is dropped, all within the
            // same batch string.
            sql = sql + this.GetDelItemSql(ItemType);
            sql = sql + "alter table " + SqlName(vTableCode) + " drop COLUMN " + SqlName(vFieldCode) + " ;";
            try
            {
                info = broker.ExecNoData(sql);
            }
            catch (Exception exception)
            {
                info.ISSuccess = false;
                info.ErrorMessage = exception.Message;
                return info;
            }
            return info;
        }

        /// <summary>
        /// Builds the statements that delete the field's voucher items, their language rows and its
        /// column dictionary entry, clear every column set of the card, and drop the card's two
        /// views hr_v_&lt;card&gt; and hr_v_&lt;card&gt;_show. The field code comes from the
        /// vFieldCode property, not from any argument given to DelTableField.
        /// </summary>
        private string GetDelItemSql(string vCardNum)
        {
            string sql = "";
            sql = sql + "delete  voucheritems where fieldname='" + SqlText(this.vFieldCode.Value) + "' and cardnum='" + SqlText(vCardNum) + "';";
            sql = sql + "delete  voucheritems_lang where fieldname='" + SqlText(this.vFieldCode.Value) + "' and cardnum='" + SqlText(vCardNum) + "';";
            sql = sql + "delete  aa_columndic_base  where cFld='" + SqlText(this.vFieldCode.Value) + "' and ckey='" + SqlText(vCardNum) + "';";
            sql = sql + "delete  aa_columnset_base where ckey='" + SqlText(vCardNum) + "';";
            return (sql + "drop view " + SqlName("hr_v_" + vCardNum) + ";drop view " + SqlName("hr_v_" + vCardNum + "_show") + ";");
        }

        /// <summary>
        /// Renames the item everywhere its caption is stored, using only the current properties.
        /// The card captions are updated and the views dropped first, then the name in
        /// hr_sys_itemdict_base is updated, all in one batch.
        /// </summary>
        public ResultInfo UpdateTableField()
        {
            string sql = "";
            string vTableCode = "";
            string vFieldCode = "";
            string vCardNum = "";
            ResultInfo info = new ResultInfo(true);
            PersistBroker broker = new PersistBroker();
            vTableCode = this.vTableCode().Value;
            vFieldCode = this.vFieldCode.Value;
            vCardNum = this.vCardNum().Value;
            sql = sql + this.GetChgNameSql(vCardNum);
            sql = sql + "update  hr_sys_itemdict_base set vItemName='" + SqlText(this.vItemName.Value) + "'  where cTableCode='" + SqlText(vTableCode) + "' and cItemCode='" + SqlText(vFieldCode) + "';";
            try
            {
                info = broker.ExecNoData(sql);
            }
            catch (Exception exception)
            {
                info.ISSuccess = false;
                info.ErrorMessage = exception.Message;
                return info;
            }
            return info;
        }

        /// <summary>
        /// Sets the card item name and both card formula columns to the new name, updates the
        /// column caption, clears the card's column sets and drops its two views.
        /// </summary>
        private string GetChgNameSql(string vCardNum)
        {
            string sql = "";
            sql = sql + "update  voucheritems_lang set carditemname='" + SqlText(this.vItemName.Value) + "',cardformula1='" + SqlText(this.vItemName.Value) + "',cardformula2='" + SqlText(this.vItemName.Value) + "'  where fieldname='" + SqlText(this.vFieldCode.Value) + "' and cardnum='" + SqlText(vCardNum) + "';";
            sql = sql + "update  aa_columndic_base set cCaption='" + SqlText(this.vItemName.Value) + "'  where cFld='" + SqlText(this.vFieldCode.Value) + "' and ckey='" + SqlText(vCardNum) + "';";
            sql = sql + "delete  aa_columnset_base where ckey='" + SqlText(vCardNum) + "';";
            return (sql + "drop view " + SqlName("hr_v_" + vCardNum) + ";drop view " + SqlName("hr_v_" + vCardNum + "_show") + ";");
        }

        /// <summary>
        /// Same as GetChgNameSql except that voucheritems_lang is left untouched.
        /// </summary>
        private string GetChgItemSql(string vCardNum)
        {
            string sql = "";
            sql = sql + "update  aa_columndic_base set cCaption='" + SqlText(this.vItemName.Value) + "'  where cFld='" + SqlText(this.vFieldCode.Value) + "' and ckey='" + SqlText(vCardNum) + "';";
            sql = sql + "delete  aa_columnset_base where ckey='" + SqlText(vCardNum) + "';";
            return (sql + "drop view " + SqlName("hr_v_" + vCardNum) + ";drop view " + SqlName("hr_v_" + vCardNum + "_show") + ";");
        }

        /// <summary>
        /// Quotes an identifier in square brackets and doubles any closing bracket, so "a]b"
        /// becomes "[a]]b]". Null gives "[]".
        /// </summary>
        private static string SqlName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted literal, so "O'Neil" becomes "O''Neil". A
        /// null input stays null, and string concatenation then inserts it as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Chooses the SQL column type for a data item by its GUID. The six listed values map to
        /// numeric with length 15 and 2 decimals; any other value, including null, maps to int with
        /// empty length and decimals. The return value equals the ItemType output.
        /// </summary>
        private string GetItemType(GuidEX DataItemGuid, out string ItemLen, out string ItemDec, out string ItemType)
        {
            string str;
            switch (DataItemGuid.Value)
            {
                case "420F675C-86B8-4C2F-BF20-9069CD7C4003":
                case "420F675C-86B8-4C2F-BF20-9069CD7C4008":
                case "420F675C-86B8-4C2F-BF20-9069CD7C4009":
                case "420F675C-86B8-4C2F-BF20-9069CD7C4010":
                case "420F675C-86B8-4C2F-BF20-9069CD7C4011":
                case "420F675C-86B8-4C2F-BF20-9069CD7C4012":
                    str = "numeric";
                    ItemLen = "15";
                    ItemDec = "2";
                    break;
                default:
                    str = "int";
                    ItemLen = "";
                    ItemDec = "";
                    break;
            }
            ItemType = str;
            return str;
        }

        /// <summary>
        /// Maps the item class codes "1" to "5" to their work table names. Matching is exact, so
        /// any other string, including " 1", gives an empty string.
        /// </summary>
        public string GetWorkTableCode(string ItemClass)
        {
            string workTableCode = "";
            switch (ItemClass)
            {
                case "1":
                    workTableCode = "hr_pf_TimeVacation";
                    break;
                case "2":
                    workTableCode = "hr_pf_SaleManager";
                    break;
                case "3":
                    workTableCode = "hr_pf_PlanReceive";
                    break;
                case "4":
                    workTableCode = "hr_pf_BudgetManager";
                    break;
                case "5":
                    workTableCode = "hr_pf_StockManager";
                    break;
            }
            return workTableCode;
        }

        /// <summary>
        /// Person card numbers for the same class codes as GetWorkTableCode; an unknown code gives
        /// an empty string.
        /// </summary>
        public string GetPsnCardNum(string ItemClass)
        {
            string psnCardNum = "";
            switch (ItemClass)
            {
                case "1":
                    psnCardNum = "PF1B";
                    break;
                case "2":
                    psnCardNum = "PF1C";
                    break;
                case "3":
                    psnCardNum = "PF1D";
                    break;
                case "4":
                    psnCardNum = "PF1E";
                    break;
                case "5":
                    psnCardNum = "PF1F";
                    break;
            }
            return psnCardNum;
        }

        /// <summary>
        /// Department card numbers for the same class codes, differing from the person cards only
        /// in the "PF0" prefix; an unknown code gives an empty string.
        /// </summary>
        public string GetDptCardNum(string ItemClass)
        {
            string dptCardNum = "";
            switch (ItemClass)
            {
                case "1":
                    dptCardNum = "PF0B";
                    break;
                case "2":
                    dptCardNum = "PF0C";
                    break;
                case "3":
                    dptCardNum = "PF0D";
                    break;
                case "4":
                    dptCardNum = "PF0E";
                    break;
                case "5":
                    dptCardNum = "PF0F";
                    break;
            }
            return dptCardNum;
        }
    }
}
