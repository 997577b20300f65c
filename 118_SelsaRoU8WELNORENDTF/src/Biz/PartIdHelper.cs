/*
 * Resolves an inventory code and ten free-item values for one data row. The values come straight
 * from the row's columns or, when the code column is empty, from a reference item looked up by the
 * figure-number column. The caller passes in the column names, and results come back through out
 * parameters. Routing uses it for its Delete and Add paths.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.Base;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    /// <summary>
    /// Only holds a static method. The private constructor below stops instances from being
    /// created.
    /// </summary>
    class PartIdHelper
    {
        private PartIdHelper()
        {
        }

        /// <summary>
        /// invFreePrefix is joined with "_1" to "_10" to build the free-item column names. Both
        /// outputs are always assigned. If neither source gives data, the caller gets an empty code
        /// and ten empty strings.
        /// </summary>
        public static void GetInvCodeAndFreeItems(DataRow row, string invCodeName, string invFreePrefix, string engineerFigNoName, out string invCode, out string[] invFreeItems)
        {
            invCode = string.Empty;
            // Any slot whose source is null stays an empty string, never null, so callers can pass
            // the array on unchanged.
            invFreeItems = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, String.Empty,
                String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };
            // A null or zero-length code counts as absent. For example, InvCode "" with
            // EngineerFigNo "A-1" falls through to the reference lookup.
            if (!row.IsNull(invCodeName) && ((string)row[invCodeName]).Length > 0)
            {
                invCode = (string)row[invCodeName];
                // Column n fills slot n-1. With prefix "InvFree", "InvFree_1" goes to slot 0 and
                // "InvFree_10" goes to slot 9.
                if (!row.IsNull(invFreePrefix + "_1"))
                    invFreeItems[0] = (string)row[invFreePrefix + "_1"];
                if (!row.IsNull(invFreePrefix + "_2"))
                    invFreeItems[1] = (string)row[invFreePrefix + "_2"];
                if (!row.IsNull(invFreePrefix + "_3"))
                    invFreeItems[2] = (string)row[invFreePrefix + "_3"];
                if (!row.IsNull(invFreePrefix + "_4"))
                    invFreeItems[3] = (string)row[invFreePrefix + "_4"];
                if (!row.IsNull(invFreePrefix + "_5"))
                    invFreeItems[4] = (string)row[invFreePrefix + "_5"];
                if (!row.IsNull(invFreePrefix + "_6"))
                    invFreeItems[5] = (string)row[invFreePrefix + "_6"];
                if (!row.IsNull(invFreePrefix + "_7"))
                    invFreeItems[6] = (string)row[invFreePrefix + "_7"];
                if (!row.IsNull(invFreePrefix + "_8"))
                    invFreeItems[7] = (string)row[invFreePrefix + "_8"];
                if (!row.IsNull(invFreePrefix + "_9"))
                    invFreeItems[8] = (string)row[invFreePrefix + "_9"];
                if (!row.IsNull(invFreePrefix + "_10"))
                    invFreeItems[9] = (string)row[invFreePrefix + "_10"];
            }
            else if (!row.IsNull(engineerFigNoName))
            {
                // An item that fails IsValidRefItem is ignored, and the outputs keep their empty
                // defaults.
                PartRefItem item = PartRef.Instance.GetPartRefItem((string)row[engineerFigNoName]);
                if (PartRef.Instance.IsValidRefItem(item))
                {
                    invCode = item.InvCode;
                    // PartFreeItems is indexed from 1 to 10, so index n fills slot n-1, the same
                    // mapping as the column branch.
                    if (!item.PartFreeItems.IsPropertyNull(1))
                        invFreeItems[0] = item.PartFreeItems[1];
                    if (!item.PartFreeItems.IsPropertyNull(2))
                        invFreeItems[1] = item.PartFreeItems[2];
                    if (!item.PartFreeItems.IsPropertyNull(3))
                        invFreeItems[2] = item.PartFreeItems[3];
                    if (!item.PartFreeItems.IsPropertyNull(4))
                        invFreeItems[3] = item.PartFreeItems[4];
                    if (!item.PartFreeItems.IsPropertyNull(5))
                        invFreeItems[4] = item.PartFreeItems[5];
                    if (!item.PartFreeItems.IsPropertyNull(6))
                        invFreeItems[5] = item.PartFreeItems[6];
                    if (!item.PartFreeItems.IsPropertyNull(7))
                        invFreeItems[6] = item.PartFreeItems[7];
                    if (!item.PartFreeItems.IsPropertyNull(8))
                        invFreeItems[7] = item.PartFreeItems[8];
                    if (!item.PartFreeItems.IsPropertyNull(9))
                        invFreeItems[8] = item.PartFreeItems[9];
                    if (!item.PartFreeItems.IsPropertyNull(10))
                        invFreeItems[9] = item.PartFreeItems[10];
                }
            }
        }

    }
}
