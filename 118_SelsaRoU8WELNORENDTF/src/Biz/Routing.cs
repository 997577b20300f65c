/*
 * Adds, modifies or deletes an FC01006 routing from one row of RoutingDS, chosen by OperationType.
 * The Version row and the Part row at the same index describe one routing. Routing type 1 is keyed
 * by version number, and any other type by ident code. Delete finds the stored routing, removes it
 * and returns. Add starts a new bill, and Modify loads the stored one and clears its detail lines.
 * Both then write header values, detail lines and each line's inspection and resource entries
 * before Save.
 */
using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.SF.UIP;
using System.Data;
using SelsaRo.U8.WELNOREN.Base;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP.Exceptions;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    class Routing : XmlUIPParserObject
    {
        private RoutingDS __data;
        public Routing()
            : base(EnumDocType.Routing)
        {
            this.__data = (RoutingDS)base._DataSource;
        }

        protected override string _GetPropertyValue(string propetryName)
        {
            return null;
        }


        /// <summary>
        /// Holds the bill for the current import. It is replaced by a new FC01006 each time.
        /// </summary>
        private FC01006 __operDoc;

        protected override string _TopTableName
        {
            get { return "Version"; }
        }

        protected override string _BillCardNumber
        {
            get { return "FC16"; }
        }

        /// <summary>
        /// Returns true after Delete or Save. Exceptions pass on to the caller.
        /// </summary>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            this.__data = (RoutingDS)base._DataSource;
            try
            {
                // Version is the top table. The Part row with the same index is needed too, and is
                // checked next.
                RoutingDS.VersionRow topRow = this.__data.Version[topTableRowNo];
                // A missing Part row raises a resource-keyed exception, not an index error.
                if (topTableRowNo >= __data.Part.Rows.Count)
                {
                    throw new U8MUIPException(CResource.CreateResource("U8.BAS.1019908"));
                }
                RoutingDS.PartRow part = __data.Part[topTableRowNo];
                __operDoc = new FC01006();
                IBill iB = __operDoc;
                // Maps the RountingType display text to its enum value. A value of 1 selects the
                // version-keyed branches below.
                int routeType = _GetEnumValue(EnumDisplayType.EnumRountingType, topRow.RountingType);

                if (this.OperationType == EnumDocOpType.Delete)
                {
                    string invCode; string[] invFreeItems;
                    // The code comes from the Part columns, or from the figure-number lookup when
                    // InvCode is empty. The resolved code is written back into part.InvCode.
                    PartIdHelper.GetInvCodeAndFreeItems(part, "InvCode", "InvFree", "EngineerFigNo", out invCode, out invFreeItems);
                    part.InvCode = invCode;
                    // The part id comes from code and free items. The routing id is then found by
                    // the version (converted to int) or by the ident code.
                    int partID = BASExecutor.BFPart_GetIdByInvFree(invCode, invFreeItems, this);
                    int routingID = Int32.MinValue;
                    if (routeType == 1)
                    {
                        routingID = SFExecutor.BFStdPRouting_GetIdByVersion(partID, DataConvertor.ToInt32(topRow.Version), this);
                    }
                    else
                    {
                        routingID = SFExecutor.BFSubPRouting_GetIdByIdentCode(partID, topRow.IdentCode, this);
                    }
                    // A lookup result of -1 means no routing exists, and it is reported as not
                    // found.
                    if (routingID == -1)
                    {
                        throw new U8MUIPException(CResource.CreateResource("U8.WELNOREN.DataLoad.NoDataFound"));
                    }
                    // The routing is loaded first so that Delete acts on the stored bill.
                    __operDoc.LoadById(routingID);
                    __operDoc.Delete();
                    return true;
                }

                if (this.OperationType == EnumDocOpType.Add)
                {
                    __operDoc.New();
                    __operDoc.RountingType = topRow.RountingType;
                    string invCode; string[] invFree;
                    PartIdHelper.GetInvCodeAndFreeItems(part, "InvCode", "InvFree", "EngineerFigNo", out invCode, out invFree);

                    // Add resolves the part identity the same way as Delete, including the
                    // figure-number fallback.
                    __operDoc.SetPartId(invCode, invFree);
                    // Version-keyed routings get version, description and effective date. Other
                    // routings get ident code and description.
                    if (routeType == 1)
                    {
                        __operDoc.Version = topRow.Version;
                        __operDoc.VersionDesc = topRow.VersionDesc;
                        __operDoc.VersionEffDate = topRow.VersionEffDate;
                    }
                    else
                    {
                        __operDoc.IdentCode = topRow.IdentCode;
                        __operDoc.IdentDesc = topRow.IdentDesc;
                    }

                }
                else if (this.OperationType == EnumDocOpType.Modify)
                {
                    // Modify reads InvCode and InvFree_1 to InvFree_10 directly from the Part row,
                    // with no figure-number fallback.
                    int partID = BASExecutor.BFPart_GetIdByInvFree(part.InvCode, new string[] { part.InvFree_1, part.InvFree_2, part.InvFree_3, part.InvFree_4, part.InvFree_5,
                        part.InvFree_6, part.InvFree_7, part.InvFree_8, part.InvFree_9, part.InvFree_10 }, this);
                    int routingId = Int32.MinValue;
                    if (routeType == 1)
                    {
                        routingId = SFExecutor.BFStdPRouting_GetIdByVersion(partID, DataConvertor.ToInt32(topRow.Version), this);
                    }
                    else
                    {
                        routingId = SFExecutor.BFSubPRouting_GetIdByIdentCode(partID, topRow.IdentCode, this);
                    }

                    if (routingId == -1)
                    {
                        throw new U8MUIPException(CResource.CreateResource("U8.WELNOREN.DataLoad.NoDataFound"));
                    }
                    __operDoc.LoadById(routingId);

                    int count = iB.DetailCount;
                    // Deleting from the last index down keeps the lower indices valid while lines
                    // are removed. The lines are then rebuilt from index 0 below.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        __operDoc.DeleteDetail(i);
                    }

                    // Only descriptions and the effective date change. The loaded version or ident
                    // code stays as it is.
                    if (routeType == 1)
                    {
                        __operDoc.VersionDesc = topRow.VersionDesc;
                        __operDoc.VersionEffDate = topRow.VersionEffDate;
                    }
                    else
                    {
                        __operDoc.IdentDesc = topRow.IdentDesc;
                    }
                }

                // From here on the steps run for both Add and Modify, because Delete has already
                // returned.
                for (int c = 1; c <= 16; c++)
                {
                    __operDoc.SetDefineProperty(c, topRow["Define_" + c.ToString()].ToString());
                }
                __operDoc.OpUnitCode = topRow.AuxUnitCode;
                __operDoc.ChangeRate = topRow.ChangeRate;
                __operDoc.State = topRow.Status;
                ////into detail
                DataRow[] details = this.__data.RoutingDetail.Select(" PRoutingId = " + topRow.PRoutingId, "PRoutingDId ASC");
                // The details are the RoutingDetail rows whose PRoutingId matches the header's, in
                // PRoutingDId order. Index i is the line on the bill.
                for (int i = 0; i < details.Length; i++)
                {
                    RoutingDS.RoutingDetailRow detail = (RoutingDS.RoutingDetailRow)details[i];
                    iB.SetDetailProperty(i, "DOpSeq", detail.OpSeq);
                    iB.SetDetailProperty(i, "DOpCode", detail.OpCode);
                    iB.SetDetailProperty(i, "DDescription", detail.Description);
                    iB.SetDetailProperty(i, "DWcCode", detail.WcCode);
                    iB.SetDetailProperty(i, "DSubFlag", detail.SubFlag);
                    iB.SetDetailProperty(i, "DSVendorCode", detail.SVendorCode);
                    iB.SetDetailProperty(i, "DEffBegDate", detail.EffBegDate);
                    iB.SetDetailProperty(i, "DEffEndDate", detail.EffEndDate);
                    iB.SetDetailProperty(i, "DRltOptionFlag", detail.RltOptionFlag);
                    iB.SetDetailProperty(i, "DLtPercent", detail.LtPercent);
                    iB.SetDetailProperty(i, "DRemark", detail.Remark);
                    iB.SetDetailProperty(i, "DIsReport", detail.ReportFlag);
                    iB.SetDetailProperty(i, "DIsBF", detail.BFFlag);
                    iB.SetDetailProperty(i, "DIsFee", detail.FeeFlag);
                    iB.SetDetailProperty(i, "DIsPlanSub", detail.PlanSubFlag);
                    iB.SetDetailProperty(i, "DDeliverDays", detail.DeliveryDays);
                    iB.SetDetailProperty(i, "DOpUnitCode", detail.AuxUnitCode);
                    iB.SetDetailProperty(i, "DChangeRate", detail.ChangeRate);
                    // Detail defines 22 to 37 map one-to-one, for example Define_22 to
                    // "DDefine_22".
                    for (int count = 22; count <= 37; count++)
                    {
                        iB.SetDetailProperty(i, "DDefine_" + count.ToString(), detail["Define_" + count.ToString()].ToString());
                    }
                    // The inspection rows are matched on PRoutingInspId, which is compared as a
                    // quoted string.
                    DataRow[] insps = this.__data.RoutingInsp.Select("PRoutingInspId = '" + detail.PRoutingInspId + "'", "PRoutingInspId ASC");
                    if (insps.Length > 0)
                    {
                        // The inspection entry for line i is fetched from the bill and handed to
                        // an FC01006_Insp through InitEntryData before its fields are set.
                        object itemInsp = __operDoc.GetEntryData("Insp", i);
                        FC01006_Insp insp = new FC01006_Insp();
                        insp.InitEntryData(itemInsp);
                        // Each matching row assigns the same twelve fields. With several rows, a
                        // later row's values replace an earlier row's.
                        for (int j = 0; j < insps.Length; j++)
                        {
                            RoutingDS.RoutingInspRow item = (RoutingDS.RoutingInspRow)insps[j];
                            insp.QTMethod = item.QTMethod;
                            insp.DtMethod = item.DtMethod;
                            insp.DtRate = item.DtRate;
                            insp.DtNum = item.DtNum;
                            insp.DtStyle = item.DtStyle;
                            insp.ProjectCode = item.ProjectCode;
                            insp.QtLevel = item.QtLevel;
                            insp.AqlVal = item.AqlVal;
                            insp.DtUnit = item.DtUnit;
                            insp.OpTransType = item.OpTransType;
                            insp.CstDtCode = item.CruleCode;
                            insp.QtRule = item.ItestRule;
                        }
                    }

                    // The resource rows for line i are matched on PRoutingDId and ordered by
                    // PRoutingResId. Index j numbers the lines within that entry.
                    DataRow[] ress = this.__data.RoutingRes.Select("PRoutingDId = " + detail.PRoutingDId, "PRoutingResId ASC");
                    if (ress.Length > 0)
                    {
                        object itemRes = __operDoc.GetEntryData("Res", i);
                        FC01006_Res entry = new FC01006_Res();
                        IBill iEntry = entry;
                        entry.InitEntryData(itemRes);
                        for (int j = 0; j < ress.Length; j++)
                        {
                            RoutingDS.RoutingResRow res = (RoutingDS.RoutingResRow)ress[j];
                            // ResSeq is passed as a string.
                            iEntry.SetDetailProperty(j, "DResSeq", res.ResSeq.ToString());
                            iEntry.SetDetailProperty(j, "DResCode", res.ResCode);
                            iEntry.SetDetailProperty(j, "DResActivity", res.ResActivity);
                            iEntry.SetDetailProperty(j, "DBaseType", res.BaseType);
                            iEntry.SetDetailProperty(j, "DBaseQtyN", res.BaseQtyN);
                            iEntry.SetDetailProperty(j, "DBaseQtyD", res.BaseQtyD);
                            iEntry.SetDetailProperty(j, "DPlanFlag", res.PlanFlag);
                            iEntry.SetDetailProperty(j, "DResQty", res.ResQty);
                            iEntry.SetDetailProperty(j, "DEfficiencyRate", res.EffRate);
                            iEntry.SetDetailProperty(j, "DFeeType", res.FeeType);
                        }
                    }
                }

                // VTid takes the base default just before Save, for both Add and Modify.
                __operDoc.VTid = this._GetDefaultVTID();
                __operDoc.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
            return true;
        }
    }
}
