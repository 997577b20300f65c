/*
 * Converts voucher data between XML text and U8 entity datasets for an external system, with COM
 * seeing the class only through IEAITransfer. AddVoucher maps the root's table elements by
 * position onto the tables of an EntityBase for the voucher type, turns field text into column
 * values through GetValueByType, and saves. Query loads entities with a caller filter.
 * GenerateDataXmlString then writes one element per header row, using GenerateTmpDataSet to gather
 * that header's body rows and the two element writers to emit table, entry and field elements.
 * Both entry points apply an optional login before building any entity.
 */
#region Using Directives
using System;
using System.Text;
using System.Xml;
using System.Data;
using System.Runtime.InteropServices;

using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.CustomVoucher.VoucherManagement;
using SelsaRo.U8.CustomVoucher.EntityInfo;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.EX.Common;
#endregion

namespace SelsaRo.U8.Ex.EAI.BusinessLib
{
    /// <summary>
    /// 外部系统接口交互类
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class EAITransfer : IEAITransfer
    {
        /// <summary>
        /// 保存单据数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="vouchertype"></param>
        public string AddVoucher(object data, string vouchertype, object login)
        {
            // When login is null, setLogin is skipped and IDataDictionary keeps whatever state it
            // already has.
            if (login != null)
                IDataDictionary.setLogin(login);

            IVoucherContext context = new VoucherContext();
            // The external type string loses its first seven characters to give the U8 voucher
            // type (see GetVoucherTypeByEaiID).
            context.VoucherType = GetVoucherTypeByEaiID(vouchertype);

            // Only the root's direct table children are read. With none, nothing is loaded or
            // saved, and the method still returns EX_EAI_OK.
            XmlNodeList tables = GetTalbeNode(data as string);

            if (tables.Count > 0)
            {
                try
                {
                    string headertable = string.Empty;
                    object value;
                    DataRow row;
                    EntityInfo entityInfo;
                    EntityBase _entity = new EntityBase(context);
                    // This load supplies the dataset whose tables, in order, decide which columns
                    // each XML table element fills.
                    _entity.SetFilterString("Guid ='" + context.VoucherGuid.ToString() + "'");
                    _entity.LoadData("");
                    Guid headerguid = Guid.Empty;

                    // Dataset table i is paired with XML table element i by position. The XML
                    // therefore needs at least as many table elements as the dataset has tables,
                    // with the header first and then the bodies in dataset order.
                    for (int i = 0; i < _entity.Data.Tables.Count; i++)
                    {
                        DataTable table = _entity.Data.Tables[i];

                        // The first table is the voucher header: exactly one row is built from it,
                        // and its name becomes the entity's main data source.
                        if (i == 0)
                        {
                            entityInfo = new EntityInfo();
                            headertable = table.TableName;
                            entityInfo.DataSource = headertable;
                            _entity.EntityInfo = entityInfo;

                            row = table.NewRow();

                            foreach (DataColumn column in table.Columns)
                            {
                                // An empty table element assigns no column, so the row keeps only
                                // what NewRow and NewHeaderRow give it.
                                if (tables[i].HasChildNodes)
                                {
                                    // Fields are matched by element name equal to column name. A
                                    // missing element stores DBNull, and the audit columns are
                                    // forced to DBNull whatever the XML holds.
                                    XmlNode node = tables[i].SelectSingleNode(column.ColumnName);
                                    if (node == null)
                                        value = DBNull.Value;
                                    else
                                        value = GetValueByType(node.InnerText, column.DataType);
                                    row[column.ColumnName] = value;

                                    if (IsInClearDataFields(column.ColumnName))
                                        row[column.ColumnName] = DBNull.Value;
                                }
                            }

                            // The row is added before NewHeaderRow, and its Guid is read
                            // afterwards. Body rows use that Guid as HeaderGuid, so the cast needs
                            // the column to hold a Guid by this point.
                            _entity.Data.Tables[0].Rows.Add(row);
                          
                            //创建新的Header
                            _entity.NewHeaderRow(row);

                            headerguid = (Guid)row["Guid"];
                            _entity.Current = row;
                        }
                        else
                        {
                            // Each later table is registered as a Grid source under the header's
                            // EntityInfo and gets one row per entry child of its table element.
                            entityInfo = new EntityInfo();
                            entityInfo.DataSource = table.TableName;
                            entityInfo.Type = "Grid";

                            _entity.EntityInfo.Add(entityInfo);

                            XmlNodeList list = tables[i].SelectNodes("entry");

                            foreach (XmlNode r in list)
                            {
                                row = table.NewRow();

                                foreach (DataColumn column in table.Columns)
                                {
                                    if (r.HasChildNodes)
                                    {
                                        XmlNode node = r.SelectSingleNode(column.ColumnName);
                                        if (node == null)
                                            value = DBNull.Value;
                                        else
                                            value = GetValueByType(node.InnerText, column.DataType);
                                        row[column.ColumnName] = value;

                                        if (IsInClearDataFields(column.ColumnName))
                                            row[column.ColumnName] = DBNull.Value;
                                    }
                                }
                                // These columns are set after the XML values, so the XML cannot
                                // override the link to the header, the row's own Guid, uts or
                                // UserID.
                                row["HeaderGuid"] = headerguid;
                                row["Guid"] = Guid.NewGuid();
                                row["uts"] = 0;
                                row["UserID"] = IDataDictionary.UserID;

                                // When the body takes values from the header, the mapping view
                                // pairs a body column (ColName) with a header column
                                // (ComeFromColumn). Each pair whose header column exists copies
                                // the value from the header table's first row, overwriting any XML
                                // value.
                                if (_entity.bBodyFromHeader(table.TableName) && _entity.Data.Tables.Contains(headertable))
                                {
                                    DataView view = _entity.Generator.ColumnsComeFromHeader(table.TableName, headertable);
                                    for (int k = 0; k < view.Count; k++)
                                    {
                                        if (_entity.Data.Tables[headertable].Columns.Contains(view[k]["ComeFromColumn"].ToString()))
                                            row[view[k]["ColName"].ToString()] = _entity.Data.Tables[headertable].Rows[0][view[k]["ComeFromColumn"].ToString()];
                                    }
                                }
                                // Order-code errors for a single body row are caught and ignored,
                                // so the row is still added with the cordercode it already has.
                                try
                                {
                                    _entity.OrderCodeServer(row, "cordercode", row["cordercode"]);
                                }
                                catch
                                {
                                }

                                _entity.Data.Tables[i].Rows.Add(row);
                            }                           
                        }
                    }
                    // Order code and voucher code are computed once on the header row, after all
                    // body rows exist. Any failure here is ignored, and Save still runs.
                    try
                    {
                        if (_entity.Current != null)
                        {
                            //ORDERCODE 计算
                            _entity.OrderCodeServer(_entity.Current, "cordercode", _entity.Current["cordercode"]);
                            _entity.BillCodeEffectServer(_entity.Current, "cvouchercode", 0);
                        }
                    }
                    catch
                    {

                    }

                    // Save runs inside the outer try, so its exceptions, like any earlier ones,
                    // are rethrown to the caller.
                    _entity.Save();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return "EX_EAI_OK";
        }

        /// <summary>
        /// 导出单据数据
        /// </summary>
        /// <param name="vouchertype"></param>
        /// <param name="filterstring"></param>
        public string Query(string vouchertype, string filterstring, object login)
        {
            try
            {
                // Each step writes a log line, so the last entry shows how far a failing call got.
                LogInfo.Log("EAITransfer.Query vouchertype=" + vouchertype + " ,filterstring =" + filterstring);
                if (login != null)
                {
                    IDataDictionary.setLogin(login);
                    LogInfo.Log("EAITransfer.Query setLogin");
                }
                IVoucherContext context = new VoucherContext();
                context.VoucherType = GetVoucherTypeByEaiID(vouchertype);

                LogInfo.Log("EAITransfer.Query GetVoucherTypeByEaiID VoucherType= "+ context.VoucherType);

                EntityBase _entity = new EntityBase(context);

                LogInfo.Log("EAITransfer.Query Create EntityBase");
                // The caller's filter string goes to the entity unchanged.
                _entity.SetFilterString(filterstring);
                LogInfo.Log("EAITransfer.Query SetFilterString");

                _entity.LoadData("");
                LogInfo.Log("EAITransfer.Query LoadData");

                // The original vouchertype, not the stripped one, names the element that wraps
                // each voucher in the output.
                string doctextResult = GenerateDataXmlString(_entity.Data, vouchertype);

                return doctextResult;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 是否在清空状态的字段中
        /// </summary>
        /// <param name="colname"></param>
        /// <returns></returns>
        private bool IsInClearDataFields(string colname)
        {
            // Matching ignores case because the name is upper-cased before lookup. Only BAUDIT,
            // CAUDITOR and DAUDITDATE match, so imported vouchers arrive without audit values. The
            // set is rebuilt on every call.
            bool blCanClear = false;

            System.Collections.Hashtable htClearFields = new System.Collections.Hashtable();
            htClearFields.Add("BAUDIT", "");
            htClearFields.Add("CAUDITOR", "");
            htClearFields.Add("DAUDITDATE", "");

            if(htClearFields.Contains(colname.ToUpper()))
                blCanClear = true;

            return blCanClear;
        }

        /// <summary>
        /// 根据外部系统单据类型获取U8的Vouchertype信息
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string GetVoucherTypeByEaiID(string type)
        {
            // Drops the first seven characters, so "abcdefgSO" gives "SO". A string shorter than
            // seven characters throws ArgumentOutOfRangeException.
            return type.Substring(7, type.Length -7);
        }

        /// <summary>
        /// 获取Xml文档中的单据部分
        /// </summary>
        /// <param name="domstr"></param>
        /// <returns></returns>
        private XmlNodeList GetTalbeNode(string domstr)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the document are not
            // fetched while it loads.
            doc.XmlResolver = null;

            doc.LoadXml(domstr);

            // SelectNodes("table") returns only direct children of the root, so table elements
            // nested deeper are ignored.
            return doc.DocumentElement.SelectNodes("table");
        }

        /// <summary>
        /// 根据数据类型获取相应的数值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private object GetValueByType(string value, Type type)
        {
            // Dispatches on the upper-cased full type name of the column. Empty text becomes
            // DBNull in every typed case; strings and unknown types keep the text as is.
            switch (type.FullName.ToUpper())
            {
                case "SYSTEM.BOOLEAN":
                    // Booleans: "0" or "false" in any case gives false, empty text gives DBNull,
                    // and any other text, such as "1" or "yes", gives true.
                    bool blvalue = true;
                    if (value == "0" || String.Equals(value, "False", StringComparison.OrdinalIgnoreCase))
                        blvalue = false;
                    if (value == String.Empty)
                        return DBNull.Value;
                    return blvalue;
                case "SYSTEM.DATETIME":
                    if (value == String.Empty)
                        return DBNull.Value;
                    // Parsing uses the current culture. Text that does not parse throws
                    // FormatException, which reaches AddVoucher's caller.
                    return DateTime.Parse(value);
                case "SYSTEM.DECIMAL":
                    if (value == String.Empty)
                        return DBNull.Value;
                    return Decimal.Parse(value);
                case "SYSTEM.DOUBLE":
                    if (value == String.Empty)
                        return DBNull.Value;
                    return Double.Parse(value);
                case "SYSTEM.GUID":
                    if (value == String.Empty)
                        return DBNull.Value;
                    // Guid columns receive the text itself rather than a parsed Guid.
                    return value;
                case "SYSTEM.STRING":
                    return value;
                case "SYSTEM.INT32":
                    if (value == String.Empty)
                        return DBNull.Value;
                    return Int32.Parse(value);
                case "SYSTEM.BYTE[]":
                    if (value == String.Empty)
                        return DBNull.Value;
                    // Binary columns are never filled from XML, because both branches give DBNull.
                    return DBNull.Value;
                default:
                    return value;
            }
        }

        /// <summary>
        /// 生成返回的文档
        /// </summary>
        /// <param name="data"></param>
        /// <param name="vouchertype"></param>
        /// <returns></returns>
        private string GenerateDataXmlString(DataSet data, string vouchertype)
        {
            // An empty dataset yields only an empty EX_EAIEXPORT element.
            StringBuilder builder = new StringBuilder();

            builder.Append("<EX_EAIEXPORT>");

            //首先遍历出表头信息
            if (data.Tables.Count > 0)
            {
                DataTable headtable = data.Tables[0];

                for (int i = 0; i < headtable.Rows.Count; i++)
                {
                    // Each header row becomes one voucher element that holds its own copy of the
                    // header plus the matching body rows.
                    DataSet tmpdata = GenerateTmpDataSet(data, headtable, i);

                    builder.Append("<" + vouchertype + ">");

                    CreateTalbeTemplateXmlElement(tmpdata, builder);

                    builder.Append("</" + vouchertype + ">");
                }

            }

            builder.Append("</EX_EAIEXPORT>");

            return builder.ToString();
        }

        /// <summary>
        /// 根据主表信息生成临时表头信息
        /// </summary>
        /// <param name="headtable"></param>
        /// <param name="rowcount"></param>
        /// <returns></returns>
        private DataSet GenerateTmpDataSet(DataSet data, DataTable headtable, int rowcount)
        {
            DataSet tmp = new DataSet(data.DataSetName);

            //筛选出一条完整的单据信息
            string key = headtable.Rows[rowcount]["Guid"].ToString();

            DataRow[] headrows = headtable.Select("Guid ='" + key + "'");

            // Clone copies the schema without rows. Values are then copied column by column, so
            // the temporary tables hold their own rows.
            DataTable headertmp = headtable.Clone();
            headertmp.TableName = headtable.TableName;

            //构建一个完整的单据模板
            foreach (DataRow row in headrows)
            {
                DataRow newrow = headertmp.NewRow();

                foreach (DataColumn column in headertmp.Columns)
                {
                    newrow[column.ColumnName] = row[column.ColumnName];
                }

                headertmp.Rows.Add(newrow);
            }

            tmp.Tables.Add(headertmp);

            // Body tables keep their order and names, so the writer can label table 0 as header
            // and the rest as body. A body table with no matching rows is still added, empty.
            for (int i = 1; i < data.Tables.Count; i++)
            {
                DataRow[] rows = data.Tables[i].Select("HeaderGuid='" + key + "'");

                DataTable bodytable = data.Tables[i].Clone();
                bodytable.TableName = data.Tables[i].TableName;

                //构建一个完整的单据模板
                foreach (DataRow row in rows)
                {
                    DataRow newrow = bodytable.NewRow();

                    foreach (DataColumn column in bodytable.Columns)
                    {
                        newrow[column.ColumnName] = row[column.ColumnName];
                    }

                    bodytable.Rows.Add(newrow);
                }

                tmp.Tables.Add(bodytable);
            }

            return tmp;
        }

        /// <summary>
        /// 创建表元素
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="builder"></param>
        private void CreateTalbeTemplateXmlElement(DataSet dataset, StringBuilder builder)
        {
            int i = 0;
            string type;

            foreach (DataTable table in dataset.Tables)
            {
                type = string.Empty;

                // Position alone decides the label: the first table is header and every other
                // table is body, matching how AddVoucher treats the first table element.
                if (i == 0)
                    type = "header";
                else
                    type = "body";

                // Table names and field element names are written without escaping; only field
                // values pass through SecurityElement.Escape.
                builder.Append("<table name='" + table.TableName + "' type='" + type + "'>");

                CreateFieldXmlElement(table, type, builder);

                builder.Append("</table>");

                i++;
            }
        }

        /// <summary>
        /// 创建字段元素
        /// </summary>
        /// <param name="table"></param>
        /// <param name="tableType"></param>
        /// <param name="builder"></param>
        private void CreateFieldXmlElement(DataTable table, string tableType, StringBuilder builder)
        {
            foreach (DataRow row in table.Rows)
            {
                // Each body row is wrapped in entry, the element AddVoucher reads rows from, while
                // header rows are written as bare fields.
                if (tableType.ToLower() == "body")
                    builder.Append("<entry>");

                foreach (DataColumn column in table.Columns)
                {
                    // The type attribute is the column's full type name, for example
                    // System.Decimal. DBNull prints as empty text, which GetValueByType reads back
                    // as DBNull for typed columns.
                    builder.Append("<" + column.ColumnName + " type='" + column.DataType + "'>" + System.Security.SecurityElement.Escape(row[column.ColumnName].ToString()) + "</" + column.ColumnName + ">");
                }

                if (tableType.ToLower() == "body")
                    builder.Append("</entry>");
            }
        }
    }
}
