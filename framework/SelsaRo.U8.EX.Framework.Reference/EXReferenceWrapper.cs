/*
 * Maps a voucher cell's field name to a row of the archive table, opens the pick list for that
 * archive, and writes the chosen record's code and name into the voucher's data set. Pick raises
 * SetExtentedFilter before the list opens and CheckReturnValidate after a choice, so callers can
 * narrow the list and then veto the result. Fill and SetCell then write to the section's row and
 * collect a changed item for each cell written. ExMultiReturnReference wraps Fill in the line
 * events, so a caller can add the target line and move the row index first.
 */
using System;
using System.Collections;
using System.Data;
using Interop.UFReferC;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Reference
{
    /// <summary>
    /// A voucher cell's reference: the cell's field names its archive (ccuscode or ccusname: customers,
    /// cinvcode or cinvname: inventories, ...); the callers narrow the list (SetExtentedFilter, such as
    /// their data permissions); the pick list (UFReferClient) shows it; the chosen record's code and name
    /// go into the voucher's code and name cells, which are returned as the changed items. No choice, or
    /// no archive for the field, gives NoMatchingContentException.
    /// </summary>
    public class EXReferenceWrapper
    {
        public enum WhareResultType
        {
            resultDefault = 0,
            resultMultiUnitManageType = 1
        }

        /// <summary>field: archive (list name), table, code column, name column, the voucher's code field, name field.</summary>
        private static readonly string[][] archives =
        {
            new string[] { "ccuscode,ccusname,ccusabbname", "customer", "Customer", "cCusCode", "cCusAbbName", "ccuscode", "ccusname" },
            new string[] { "cinvcode,cinvname,cinvaddcode", "inventory", "Inventory", "cInvCode", "cInvName", "cinvcode", "cinvname" },
            new string[] { "cdepcode,cdepname", "department", "Department", "cDepCode", "cDepName", "cdepcode", "cdepname" },
            new string[] { "cpersoncode,cpersonname", "person", "Person", "cPersonCode", "cPersonName", "cpersoncode", "cpersonname" },
            new string[] { "cwhcode,cwhname", "warehouse", "Warehouse", "cWhCode", "cWhName", "cwhcode", "cwhname" },
            new string[] { "cvencode,cvenname,cvenabbname", "vendor", "Vendor", "cVenCode", "cVenAbbName", "cvencode", "cvenname" },
            new string[] { "cexch_name", "foreigncurrency", "foreigncurrency", "cexch_name", "cexch_name", "cexch_name", "cexch_name" },
            new string[] { "statexchname", "foreigncurrency", "foreigncurrency", "cexch_name", "cexch_name", "statexchname", "statexchname" },
            new string[] { "ccomunitcode,ccomunitname", "computationunit", "ComputationUnit", "cComunitCode", "cComUnitName", "ccomunitcode", "ccomunitname" },
            new string[] { "cincotermcode", "ex_archive_incoterms", "ex_archive_incoterms", "cincotermcode", "cincotermsremark", "cincotermcode", "cincotermremark" },
            new string[] { "ctmcode,ctmname", "ex_archive_trademode", "ex_archive_trademode", "ctmcode", "ctmname", "ctmcode", "ctmname" },
            new string[] { "cnationcode,cnationname", "ex_archive_nation", "ex_archive_nation", "cnationcode", "cnationname", "cnationcode", "cnationname" },
            new string[] { "cportcode,cportname", "ex_archive_port", "ex_archive_port", "cportcode", "cportname", "cportcode", "cportname" },
            new string[] { "catpprojectcode,catpprojectname", "fitemss00class", "fitemss00class", "cItem_Class", "cItem_Name", "catpprojectcode", "catpprojectname" },
        };

        /// <summary>
        /// Passed to the pick list as its context and to the line-fill events; data is the voucher
        /// data set whose tables are indexed by the cell's section.
        /// </summary>
        private readonly U8Login.clsLogin login;
        private readonly UFDataSet data;

        public event SetExtentedFilterEventHandler SetExtentedFilter;
        public event CheckReturnValidateEventHandler CheckReturnValidate;
        public event BeforeSetMultiReturnDataEventHandler BeforeSetMultiReturnData;
        public event AddMultiLineEventHandler AddMultiLine;
        public event BeforeAddFillOneLineEventHandler BeforeAddFillOneLine;
        public event AfterAddFillOneLineEventHandler AfterAddFillOneLine;

        public EXReferenceWrapper(U8Login.clsLogin login, UFDataSet data)
        {
            this.login = login;
            this.data = data;
        }

        private static string[] Archive(string fieldName)
        {
            foreach (string[] archive in archives)
            {
                // Entries in the first column are lower case, so lowering the field name makes the
                // match case-insensitive; e.g. "cCusName" becomes "ccusname" and finds the
                // customer row, and a null name becomes "" and matches none. The first matching
                // row wins.
                if (Array.IndexOf(archive[0].Split(','), (fieldName ?? string.Empty).ToLowerInvariant()) >= 0)
                {
                    return archive;
                }
            }
            throw new NoMatchingContentException();
        }

        /// <summary>Shows the pick list of the field's archive (one choice, or several); the chosen records.</summary>
        private DataTable Pick(FieldInfo f, bool multiSelect, int style, int referenceId, out string[] archive)
        {
            archive = Archive(f.FieldName);
            // The handler receives the list name (archive[1], e.g. "customer"), while the client
            // below opens archive[2], e.g. "Customer".
            SetExtentedFilterArg arg = new SetExtentedFilterArg(archive[1]);
            arg.fieldInfo = f;
            arg.ReferType = style;
            arg.ReferenceArg = new ReferenceArg(referenceId);
            if (SetExtentedFilter != null)
            {
                SetExtentedFilter(arg);
            }
            UFReferClient client = new UFReferClient();
            // EnumRefInit takes its context by ref, and a readonly field cannot be passed by ref
            // here, so a local copy is used.
            object context = login;
            int retCode = 0;
            // With no order given, the archive is listed by its name and the filter; otherwise a
            // query is built. For example, table Customer, filter "cCusCode like 'A%'" and order
            // "cCusCode" give "select * from Customer where cCusCode like 'A%' order by cCusCode".
            if (arg.extendedOrder.Length == 0)
            {
                client.EnumRefInit(ref context, DisplayMode.eDisplayGrid, multiSelect, archive[2], arg.extentedFilter, false, 0, ref retCode, style);
            }
            else
            {
                string sql = "select * from " + archive[2] + (arg.extentedFilter.Length == 0 ? string.Empty : " where " + arg.extentedFilter) + " order by " + arg.extendedOrder;
                client.StrRefInit_SetColWidth(ref context, multiSelect, string.Empty, sql, string.Empty, string.Empty, false, 0, ref retCode, style);
            }
            client.Show();
            ADODB.Recordset chosen = client.recmx as ADODB.Recordset;
            // A null recordset or one at EOF means the list was closed with no choice.
            if (chosen == null || chosen.EOF)
            {
                throw new NoMatchingContentException();
            }
            // Columns added by name get the default string type.
            DataTable rows = new DataTable(archive[1]);
            foreach (ADODB.Field field in chosen.Fields)
            {
                rows.Columns.Add(field.Name);
            }
            // Only the recordset's current record is copied, so the table holds one row even when
            // several could be chosen.
            DataRow row = rows.NewRow();
            foreach (ADODB.Field field in chosen.Fields)
            {
                row[field.Name] = field.Value ?? DBNull.Value;
            }
            rows.Rows.Add(row);
            IReturnData returned = new TableReturnData(rows);
            if (CheckReturnValidate != null)
            {
                CheckReturnValidate(new ReferFieldInfo(f.Section, f.FieldName), ref returned, 0);
                // The handler may clear the rows or replace returned; if the count it leaves is
                // zero, the reference ends.
                if (returned.GetRowCount() == 0)
                {
                    throw new NoMatchingContentException();
                }
            }
            return rows;
        }

        /// <summary>Looks up the cell's archive record and fills the voucher's code and name cells; the cells it changed.</summary>
        public ChangedItems EXReference(ref FieldInfo f, int style)
        {
            string[] archive;
            // Rows[0] exists because Pick throws when nothing is left.
            DataRow chosen = Pick(f, false, style, 0, out archive).Rows[0];
            return Fill(f, archive, chosen, f.Row);
        }

        public ChangedItems IMReference(ref FieldInfo f, int style)
        {
            // The IM entry point runs the same lookup as EXReference.
            return EXReference(ref f, style);
        }

        /// <summary>The price reference (the reference referenceId): the record, as the plain reference gives it (the business conditions narrow the list by the caller's filter).</summary>
        public ChangedItems EXPriceReference(ref FieldInfo f, int style, BizFields fields, int referenceId)
        {
            string[] archive;
            // The business conditions reach the list only through the SetExtentedFilter handler,
            // which sees referenceId as arg.ReferenceArg.
            DataRow chosen = Pick(f, false, style, referenceId, out archive).Rows[0];
            return Fill(f, archive, chosen, f.Row);
        }

        /// <summary>A reference that fills a line from the chosen record (a new line when the cell's row is past the last).</summary>
        public ChangedItems ExMultiReturnReference(ref FieldInfo f)
        {
            string[] archive;
            // The list allows several choices, but only its first row is filled below.
            DataTable chosen = Pick(f, true, 0, 0, out archive);
            UFDataSet vdo = data;
            if (BeforeSetMultiReturnData != null)
            {
                BeforeSetMultiReturnData(new TableReturnData(chosen), vdo, f);
            }
            int row = f.Row;
            UFDataTable section = data.Tables[f.Section];
            // A row index at or past the line count, e.g. row 3 with 3 lines, asks the handler for
            // one new line.
            if (row >= section.PrimaryView.Count && AddMultiLine != null)
            {
                AddMultiLine(ref vdo, f, 1);
            }
            if (BeforeAddFillOneLine != null)
            {
                // The handler gets the row index by ref and may move it; Fill and
                // AfterAddFillOneLine use the index it leaves.
                BeforeAddFillOneLine(login, ref vdo, f, 0, 1, ref row);
            }
            ChangedItems items = Fill(f, archive, chosen.Rows[0], row);
            if (AfterAddFillOneLine != null)
            {
                AfterAddFillOneLine(login, ref vdo, f, 0, 1, ref row);
            }
            return items;
        }

        /// <summary>Writes the record's code and name into the voucher's cells (those the section has).</summary>
        private ChangedItems Fill(FieldInfo f, string[] archive, DataRow chosen, int row)
        {
            ChangedItems items = new ChangedItems();
            UFDataTable section = data.Tables[f.Section];
            // A negative row writes to the first line.
            UFDataRowView target = section.PrimaryView[row < 0 ? 0 : row];
            // The archive's code column (archive[3]) goes into the voucher's code field
            // (archive[5]) and its name column (archive[4]) into the name field (archive[6]); for
            // a customer, Customer.cCusCode goes to ccuscode and cCusAbbName to ccusname.
            SetCell(target, section, archive[5], chosen[archive[3]], f, items, row);
            SetCell(target, section, archive[6], chosen[archive[4]], f, items, row);
            // The cell gets the name when its field is the voucher's name field and the code
            // otherwise; e.g. "cCusName" lowers to "ccusname", which equals archive[6], so it
            // takes the cCusAbbName value.
            f.FieldValue = chosen[f.FieldName.ToLowerInvariant() == archive[6] ? archive[4] : archive[3]];
            return items;
        }

        private static void SetCell(UFDataRowView target, UFDataTable section, string column, object value, FieldInfo f, ChangedItems items, int row)
        {
            // Sections that lack the column are skipped and report no changed item.
            if (!section.InnerTable.Columns.Contains(column))
            {
                return;
            }
            target.Row[column] = value ?? DBNull.Value;
            // The changed item records the row as passed, so a negative row is reported as given
            // even though the write went to the first line.
            items.Add(new AChangedItem(new FieldInfo(f.Section, column, row, value)));
        }
    }
}
