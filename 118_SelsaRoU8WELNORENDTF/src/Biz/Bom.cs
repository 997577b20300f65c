/*
 * Imports one BOM from a BomDS dataset into the BO01001 business object, adding, modifying or
 * deleting it according to OperationType. _ExecuteImport takes a Version row, finds its Parent row
 * by BomId, and for delete or modify resolves the stored BOM id through __GetBomId. It then fills
 * the header and walks the Component rows, passing each one's position k to __AddBomComponent,
 * __AddComponentSub and __AddComponentLoc so that substitutes and locations attach to the same
 * detail row. Inventory codes resolved by PartIdHelper are written back into the dataset rows.
 * CommonBomRef's direct DB data is switched off for the whole import and switched back on in
 * finally.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.UIP;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Base;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    internal class Bom : XmlUIPParserObject
    {
        /// <summary>
        /// Typed view of _DataSource, or null when _DataSource is not a BomDS; it is re-read at the
        /// start of every import.
        /// </summary>
        protected BomDS __bomData = null;

        public Bom()
            : base(EnumDocType.Bom)
        {
            __bomData = _DataSource as BomDS;
        }

        /// <summary>
        /// Returns null for every property name.
        /// </summary>
        protected override string _GetPropertyValue(string propetryName)
        {
            return null;
        }

        /// <summary>
        /// The topTableRowNo passed to _ExecuteImport indexes rows of this table.
        /// </summary>
        protected override string _TopTableName
        {
            get { return "Version"; }
        }

        protected override string _BillCardNumber
        {
            get { return "BO11"; }
        }

        protected override bool _ExecuteImport(int topTableRowNo)
        {
            // Stays off until the finally block, so it is restored even when loading, deleting or
            // saving throws.
            CommonBomRef.Instance.EnableDirectDBData = false;
            __bomData = _DataSource as BomDS;
            // Int32.MinValue means not yet resolved; on Add it stays so until SaveByImport returns
            // the new id.
            int bomId = Int32.MinValue;

            BO01001 bomBO = new BO01001();

            // The same object seen through IBill, used below to read DetailCount.
            IBill bomUIP = bomBO as IBill;
            try
            {
                BomDS.VersionRow v = __bomData.Version[topTableRowNo];
                // The parent is matched by key (BomId), not by row position.
                BomDS.ParentRow p = __bomData.Parent.FindByBomId(v.BomId);

                // The BomType text becomes an enum through the display-enum table; Standard BOMs
                // are keyed by version number, and every other type by IdentCode.
                EnumBOMCatalogType bType = (EnumBOMCatalogType)_GetEnumValue(EnumDisplayType.EnumBOMCatalogType, v.BomType);

                #region Delete
                // Delete loads the existing BOM, deletes it and returns at once, so components,
                // user-defined items and the save below are skipped.
                if (OperationType == EnumDocOpType.Delete)
                {
                    bomId = __GetBomId(v, p, bType);
                    bomBO.LoadById(bomId);
                    bomBO.Delete();
                    return true;
                }

                #endregion Delete


                #region Add

                // Add starts a new BOM; a Standard one gets version, description and effective
                // date, any other type gets IdentCode for both ident fields.
                if (OperationType == EnumDocOpType.Add)
                {
                    bomBO.New();
                    bomBO.BomType = v.BomType;

                    if (bType == EnumBOMCatalogType.Standard)
                    {
                        bomBO.Version = v.Version;
                        bomBO.VersionDesc = v.VersionDesc;
                        bomBO.VersionEffDate = v.VersionEffDate;
                    }
                    else
                    {
                        bomBO.IdentCode = v.IdentCode;
                        bomBO.IdentDesc = v.IdentCode;
                    }
                    string partCode;
                    string[] partFreeCollection;
                    // The parent's part code and free items come from the InvCode, InvFree and
                    // EngineerFigNo columns; the resolved code replaces p.InvCode.
                    PartIdHelper.GetInvCodeAndFreeItems(p, "InvCode", "InvFree", "EngineerFigNo",
                        out partCode, out partFreeCollection);
                    p.InvCode = partCode;
                    bomBO.SetParentId(partCode, partFreeCollection);
                }
                #endregion Add

                #region Modify
                else if (OperationType == EnumDocOpType.Modify)
                {
                    // Modify finds the BOM by parent plus version or ident, so those keys stay
                    // unchanged and only the description and effective date are updated.
                    bomId = __GetBomId(v, p, bType);
                    bomBO.LoadById(bomId);
                    int dCount = bomUIP.DetailCount;
                    // Every existing detail is removed from the last index down, so each removal
                    // leaves the indices still to be removed unchanged (with 3 details: 2, 1, 0).
                    // The components are rebuilt from the dataset below.
                    for (int i = dCount - 1; i >= 0; i--)
                        bomBO.DeleteDetail(i);
                    if (bType == EnumBOMCatalogType.Standard)
                    {
                        bomBO.VersionDesc = v.VersionDesc;
                        bomBO.VersionEffDate = v.VersionEffDate;
                    }
                    else
                    {
                        bomBO.IdentDesc = v.IdentCode;
                    }
                }
                #endregion Modify

                #region attach parent scrap + set user define
                // Runs for both Add and Modify.
                bomBO.ParentScrap = p.ParentScrap;
                // Header user-defined items 1 to 16 come from columns Define_1 to Define_16;
                // ToString turns a DBNull value into an empty string.
                for (int i = 1; i <= 16; i++)
                    bomBO.SetUserDefinedItemProperty(i, v["Define_" + i].ToString());
                #endregion 

                #region foreach (DataRow cr in bomData.Component.Select(" BomId = " + v.BomId, "OpComponentId ASC"))

                // This BOM's components in OpComponentId order. Position k in this array becomes
                // detail row k, and the same k selects the substitute and location entries of that
                // component.
                DataRow[] cRows = __bomData.Component.Select(" BomId = " + v.BomId, "OpComponentId ASC");
                for (int k = 0; k < cRows.Length; k++)
                {
                    this.__AddBomComponent(bomBO, k, cRows[k] as BomDS.ComponentRow);
                    this.__AddComponentSub(bomBO, k, cRows[k] as BomDS.ComponentRow);
                    this.__AddComponentLoc(bomBO, k, cRows[k] as BomDS.ComponentRow);
                }

                #endregion

                // Status is only written when the row has one; otherwise the object's current
                // state is kept.
                if (!v.IsStatusNull())
                    bomBO.BomState = v.Status;


                bomBO.VoucherTemplateID = _GetDefaultVTID();



                System.Diagnostics.Trace.WriteLine("BOM EAI Start Save BOM Data");

                // SaveByImport returns the saved BOM id; -1 is turned into a U8MUIPException
                // carrying a resource message.
                bomId = bomBO.SaveByImport();
                System.Diagnostics.Trace.WriteLine("BOM EAI End Save BOM Data");
                if (bomId == -1)
                {
                    U8MUIPException exception = new U8MUIPException(CResource.CreateResource("U8.BOM.1019995"));
                    throw exception;
                }
            }
            catch (System.Exception exc)
            {
                // The exception is traced under a fixed tag and then thrown again to the caller.
                Utils.TraceWriteException(exc, new string[] { "BOM.DTF.Import" });
                throw exc;
            }
            finally
            {
                // Runs on success, on the early Delete return and on failure.
                CommonBomRef.Instance.EnableDirectDBData = true;
            }

            return true;
        }


        /// <summary>
        /// Selects this component's location rows by OpComponentId, sorted by LocationId. If there
        /// are any, it takes the ComponentLoc entry of detail k, wraps it in BO01001_ComponentLoc
        /// and writes each location as that entry's detail p with DSortSeq and DLoc. With no rows
        /// nothing is touched. It returns the object it was given.
        /// </summary>
        private BO01001 __AddComponentLoc(BO01001 bomUIP, int k, BomDS.ComponentRow cRow)
        {
            DataRow[] cRowsLoc = __bomData.ComponentLoc.Select("OpComponentId = " + cRow.OpComponentId, "LocationId ASC");
            if (cRowsLoc.Length > 0)
            {
                object objComponentLoc = bomUIP.GetEntryData("ComponentLoc", k);
                BO01001_ComponentLoc bo01001_ComponentLoc = new BO01001_ComponentLoc();
                bo01001_ComponentLoc.InitEntryData(objComponentLoc);
                IBill cLoc = bo01001_ComponentLoc as IBill;
                for (int p = 0; p < cRowsLoc.Length; p++)
                {
                    BomDS.ComponentLocRow loc = cRowsLoc[p] as BomDS.ComponentLocRow;

                    #region "DSortSeq", "DLoc"

                    cLoc.SetDetailProperty(p, "DSortSeq", loc.SortSeq.ToString());
                    cLoc.SetDetailProperty(p, "DLoc", loc.Loc);

                    #endregion "DSortSeq", "DLoc"
                }
            }
            return bomUIP;
        }





        /// <summary>
        /// Selects the substitute rows of this component by OpComponentId, sorted by
        /// ComponentSubId, and fills the ComponentSubstitute entry of detail k, one detail p per
        /// row. Each row's inventory code and free items are resolved first and set as the
        /// substitute id, and the resolved code is written back to s.InvCode. With no rows the
        /// entry is left alone.
        /// </summary>
        private BO01001 __AddComponentSub(BO01001 bomUIP, int k, BomDS.ComponentRow cRow)
        {
            DataRow[] cRowsSub = __bomData.ComponentSub.Select("OpComponentId = " + cRow.OpComponentId, "ComponentSubId ASC");
            if (cRowsSub.Length > 0)
            {
                object objComponentSub = bomUIP.GetEntryData("ComponentSubstitute", k);
                BO01001_ComponentSubstitute bo01001_ComponentSubstitute = new BO01001_ComponentSubstitute();
                bo01001_ComponentSubstitute.InitEntryData(objComponentSub);
                IBill cSub = bo01001_ComponentSubstitute as IBill;
                for (int p = 0; p < cRowsSub.Length; p++)
                {
                    BomDS.ComponentSubRow s
                        = cRowsSub[p] as BomDS.ComponentSubRow;
                    //serach inventory
                    string invPartCode;
                    string[] invPartFreeCollection;
                    PartIdHelper.GetInvCodeAndFreeItems(
                        s, "InvCode", "InvFree", "EngineerFigNo", out invPartCode, out invPartFreeCollection);
                    bo01001_ComponentSubstitute.SetComponentSubstituteId(p, invPartCode, invPartFreeCollection);
                    s.InvCode = invPartCode;

                    cSub.SetDetailProperty(p, "DSequence", s.Sequence.ToString()); //唯一性
                    cSub.SetDetailProperty(p, "DFactor", s.Factor);
                    cSub.SetDetailProperty(p, "DEffBegDate", s.EffBegDate);
                    cSub.SetDetailProperty(p, "DEffEndDate", s.EffEndDate);
                    cSub.SetDetailProperty(p, "DReplaceFlag", s.ReplaceFlag);
                    // Detail user-defined items are numbered 22 to 37 (sixteen fields), unlike the
                    // header's 1 to 16.
                    for (int j = 22; j <= 37; j++)
                        cSub.SetDetailProperty(p, "DDefine_" + j, s["Define_" + j].ToString());
                }
            }
            return bomUIP;
        }

        /// <summary>
        /// Fills detail row k from one Component row: the resolved component id, then quantities,
        /// dates, flags, aux-unit fields, user-defined items, options and remark.
        /// </summary>
        private BO01001 __AddBomComponent(BO01001 bomUIP, int k, BomDS.ComponentRow cRow)
        {
            IBill ind = bomUIP as IBill;
            {
                string partCode;
                string[] partFreeCollection;
                PartIdHelper.GetInvCodeAndFreeItems(cRow, "InvCode", "InvFree", "EngineerFigNo",
                    out partCode, out partFreeCollection);
                bomUIP.SetComponentId(k, partCode, partFreeCollection);
                // The resolved code is stored back into the row so that the InventoryRef lookup
                // below uses it.
                cRow.InvCode = partCode;

                ind.SetDetailProperty(k, "DSortSeq", cRow.SortSeq.ToString());
                ind.SetDetailProperty(k, "DOpSeq", cRow.OpSeq);
                ind.SetDetailProperty(k, "DEffBegDate", cRow.EffBegDate);
                ind.SetDetailProperty(k, "DEffEndDate", cRow.EffEndDate);
                ind.SetDetailProperty(k, "DBaseQtyN", cRow.BaseQtyN);
                ind.SetDetailProperty(k, "DBaseQtyD", cRow.BaseQtyD);
                //BaseQtyN/BaseQtyD
                ind.SetDetailProperty(k, "DFVFlag", cRow.FVFlag);
                ind.SetDetailProperty(k, "DCompScrap", cRow.CompScrap);
                ind.SetDetailProperty(k, "DByproductFlag", cRow.ByproductFlag);
                ind.SetDetailProperty(k, "DProductType", cRow.ProductType);
                // The inventory reference must already be loaded for this code, because its metric
                // type decides which aux-unit fields are written.
                InventoryRefItem invRef = InventoryRef.Instance[cRow.InvCode];
                // A Single metric type skips every aux-unit field. Otherwise the aux unit is set,
                // and only a non-empty aux unit also gets an aux base quantity, plus a change rate
                // when the type is Float.
                if (invRef.MetricType != EnumMetricType.Single)
                {
                    ind.SetDetailProperty(k, "DAuxUnitCode", cRow.AuxUnitCode);
                    if (cRow.AuxUnitCode.Length != 0)
                    {
                        if (invRef.MetricType == EnumMetricType.Float)
                        {   //ChangeRate(浮动)
                            ind.SetDetailProperty(k, "DChangeRate", cRow.ChangeRate);
                        }
                        ind.SetDetailProperty(k, "DAuxBaseQtyN", cRow.AuxBaseQtyN);
                    }
                }
                for (int j = 22; j <= 37; j++)
                    ind.SetDetailProperty(k, "DDefine_" + j, cRow["Define_" + j].ToString());

                // Option fields are written only when an options row with this OptionsId exists;
                // otherwise they keep the object's defaults.
                BomDS.ComponentOptRow opt = __bomData.ComponentOpt.FindByOptionsId(cRow.OptionsId);
                if (opt != null)
                {
                    ind.SetDetailProperty(k, "DOffset", opt.Offset);
                    ind.SetDetailProperty(k, "DWIPType", opt.WIPType);
                    ind.SetDetailProperty(k, "DAccuCostFlag", opt.AccuCostFlag);
                    ind.SetDetailProperty(k, "DDeptCode", opt.DeptCode);
                    ind.SetDetailProperty(k, "DWhCode", opt.WhCode);
                    ind.SetDetailProperty(k, "DOptionalFlag", opt.OptionalFlag);
                    ind.SetDetailProperty(k, "DMutexRule", opt.MutexRule);
                    ind.SetDetailProperty(k, "DPlanRate", opt.PlanRate);
                }
                // Remark is copied only when it is not null.
                if (!cRow.IsRemarkNull())
                    ind.SetDetailProperty(k, "DRemark", cRow.Remark);
            }
            return bomUIP;

        }

        /// <summary>
        /// Resolves the parent part to a PartId through PartRef, then asks BOMExecutor for the BOM
        /// id by parent plus version (Standard, version converted to int) or by parent plus
        /// IdentCode (any other type). A result of -1 raises NoDataFound, so a caller never
        /// receives -1.
        /// </summary>
        private int __GetBomId(BomDS.VersionRow bRow, BomDS.ParentRow pRow, EnumBOMCatalogType bomType)
        {
            string partCode;
            string[] partFreeCollection;
            PartIdHelper.GetInvCodeAndFreeItems(
                pRow, "InvCode", "InvFree", "EngineerFigNo", out partCode, out partFreeCollection);
            PartRefItem part = PartRef.Instance.GetPartRefItem(partCode, partFreeCollection);
            int iret = Int32.MinValue;
            if (bomType == EnumBOMCatalogType.Standard)
                iret = BOMExecutor.BFStandardBom_GetIdByParentVersion(
                    part.PartId, DataConvertor.ToInt32(bRow.Version), this);
            else
                iret = BOMExecutor.BFSubstituteBom_GetIdByParentIdent(part.PartId, bRow.IdentCode, this);
            if (iret == -1)
                throw new U8MUIPException(CResource.CreateResource("U8.WELNOREN.DataLoad.NoDataFound"));
            return iret;
        }

        /// <summary>
        /// Gathers the distinct inventory codes of the parent, the components and their
        /// substitutes, then loads PartRef and InventoryRef for them in one call each. The parent
        /// row is taken by position topTableRowNo, so it matches the version only when both tables
        /// share the same row order.
        /// </summary>
        private void __LoadReferencesData(int topTableRowNo)
        {
            ArrayList invList = new ArrayList();

            BomDS.VersionRow v = __bomData.Version[topTableRowNo];
            BomDS.ParentRow p = __bomData.Parent[topTableRowNo];
            // ArrayList.Contains searches linearly; it keeps each code in the list once.
            if (!invList.Contains(p.InvCode))
                invList.Add(p.InvCode);
            DataRow[] cRows = __bomData.Component.Select(" BomId = " + v.BomId, "OpComponentId ASC");
            foreach (BomDS.ComponentRow cRow in cRows)
            {
                if (!invList.Contains(cRow.InvCode))
                    invList.Add(cRow.InvCode);

                DataRow[] cRowsSub = __bomData.ComponentSub.Select("OpComponentId = " + cRow.OpComponentId, "ComponentSubId ASC");

                foreach (BomDS.ComponentSubRow s in cRowsSub)
                {
                    if (!invList.Contains(s.InvCode))
                        invList.Add(s.InvCode);
                }
            }

            string[] invCodes = (string[])invList.ToArray(typeof(string));
            PartRef.Instance.LoadByInvCodes(invCodes);
            InventoryRef.Instance.LoadByInvCodes(invCodes);

        }




        /// <summary>
        /// Empties both reference caches completely, whatever the row number.
        /// </summary>
        private void __ClearReferenceData(int topTableRowNo)
        {
            InventoryRef.Instance.Clear();
            PartRef.Instance.Clear();
        }

        /// <summary>
        /// Six definitions: for each of the Parent, Component and ComponentSub tables, the InvCode
        /// column is paired once with the PartRef loader (PartsBom) and once with the InventoryRef
        /// loader (Inventory).
        /// </summary>
        protected override PreReferenceDefine[] _PreparePreReferenceDefineData()
        {
            PreReferenceDefine[] predRefs = new PreReferenceDefine[6];


            predRefs[0] = new PreReferenceDefine(EnumBASRefType.PartsBom,
                "LoadByInvCodes", "Parent", "InvCode");
            predRefs[0].SetLoadMethodDelegate(
                new DelegateLoadRefObjectDataByCodes(SelsaRo.U8.BAS.BE.PartRef.Instance.LoadByInvCodes));
            predRefs[1] = new PreReferenceDefine(EnumBASRefType.Inventory,
                "LoadByInvCodes", "Parent", "InvCode");
            predRefs[1].SetLoadMethodDelegate(
                new DelegateLoadRefObjectDataByCodes(SelsaRo.U8.BAS.BE.InventoryRef.Instance.LoadByInvCodes));


            predRefs[2] = new PreReferenceDefine(EnumBASRefType.PartsBom,
                "LoadByInvCodes", "Component", "InvCode");
            predRefs[2].SetLoadMethodDelegate(
                new DelegateLoadRefObjectDataByCodes(SelsaRo.U8.BAS.BE.PartRef.Instance.LoadByInvCodes));
            predRefs[3] = new PreReferenceDefine(EnumBASRefType.Inventory,
                "LoadByInvCodes", "Component", "InvCode");
            predRefs[3].SetLoadMethodDelegate(
                new DelegateLoadRefObjectDataByCodes(SelsaRo.U8.BAS.BE.InventoryRef.Instance.LoadByInvCodes));

            predRefs[4] = new PreReferenceDefine(EnumBASRefType.PartsBom,
                "LoadByInvCodes", "ComponentSub", "InvCode");
            predRefs[4].SetLoadMethodDelegate(
                new DelegateLoadRefObjectDataByCodes(SelsaRo.U8.BAS.BE.PartRef.Instance.LoadByInvCodes));
            predRefs[5] = new PreReferenceDefine(EnumBASRefType.Inventory,
                "LoadByInvCodes", "ComponentSub", "InvCode");
            predRefs[5].SetLoadMethodDelegate(
                new DelegateLoadRefObjectDataByCodes(SelsaRo.U8.BAS.BE.InventoryRef.Instance.LoadByInvCodes));
            return predRefs;
        }
    }
}
