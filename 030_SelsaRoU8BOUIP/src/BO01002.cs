/*
 * Replaces one part with another across BOMs as a batch process. The caller sets the old and new
 * parts, the BOM type, the range selection, an optional effective date and start and end inventory
 * codes, then calls Process. Process checks these inputs and asks BOMExecutor to carry out the
 * replacement. Persistence errors from that call are not thrown; their error dataset is kept and
 * handed out once by GetCheckError. Choosing either part and starting Process both clear any kept
 * errors first.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.BO.UIP
{
    #region 物料替代
    public class BO01002 : DPProcess
    {
        /// <summary>
        /// Error rows from the last replacement run; null when there were none, or once
        /// GetCheckError has read them.
        /// </summary>
        private DataSet __errorDs;
        /// <summary>
        /// The old part shown by the Old* display properties; the new part is kept in newPart.
        /// </summary>
        private PartRefItem part;
        private PartRefItem newPart;

        /// <summary>
        /// Byte code of the selected BOM type; 0 when no type is chosen.
        /// </summary>
        private byte __bomTpye = 0;
        /// <summary>
        /// Byte code of the range selection; any value above 0 requires an effective date.
        /// </summary>
        private byte __select = 0;
        private string __sInvCode = "";
        private string __eInvCode = "";
        /// <summary>
        /// -1 means no part is chosen, for the old and the new part alike; Process refuses to run
        /// while either one is -1.
        /// </summary>
        private int __oldId = -1;
        private int __newId = -1;
        /// <summary>
        /// DateTime.MinValue stands for no date entered, and Process tests for exactly that value.
        /// </summary>
        private DateTime __effDate = DateTime.MinValue;

        #region constructor

        public BO01002()
            : base("BO")
        { }

        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            schemaName = "BO01002";
            return true;
        }

        #endregion


        #region 属性

        /// <summary>
        /// The start and end inventory codes are passed to the replacement unchanged; empty strings
        /// are accepted here.
        /// </summary>
        public string SInv
        {
            set
            {
                __sInvCode = value;
            }
        }

        public string EInv
        {
            set
            {
                __eInvCode = value;
            }
        }

        /// <summary>
        /// Localized description text of this process, built from a resource.
        /// </summary>
        public string ProcessDesc
        {
            get
            {
                CResource res = CResource.CreateResource("U8.BOM.1011205");

                return ResourceFormatter.Format(res);
            }
        }

        public void SetOldPartId(string invCode, string[] freeItem)
        {

            this.__errorDs = null;
            // An empty code clears the old part, so the Old* properties become empty and Process
            // reports the part as missing.
            if (invCode.Length == 0)
            {
                part = null;
                __oldId = -1;
                return;
            }
            //1.物料状态 2.物料模型 3.未进行批号配置, 于此集中检查.
            BRReferenceBEChecker.PartCheck(invCode, freeItem);
            // The lookup runs only if the reference check above returns without throwing; its part
            // id is what Process compares.
            part = PartRef.Instance.GetPartRefItem(invCode, freeItem);
            __oldId = part.PartId;
        }

        public string OldInvAddCode
        {
            get
            {
                // Display properties show an empty string whenever the chosen part is missing or
                // is not a valid reference.
                if (PartRef.Instance.IsValidRefItem(this.part))
                {
                    return this.part.Inventory.InvAddCode;
                }
                return string.Empty;
            }
        }

        public string OldInvName
        {
            get
            {
                if (PartRef.Instance.IsValidRefItem(this.part))
                {
                    return this.part.Inventory.InvName;
                }
                return string.Empty;
            }
        }

        public string OldInvStd
        {
            get
            {
                if (PartRef.Instance.IsValidRefItem(this.part))
                {
                    return this.part.Inventory.InvStd;
                }
                return string.Empty;
            }
        }

        public void SetNewPartId(string invCode, string[] freeItem)
        {
            this.__errorDs = null;
            // Same rule as for the old part: an empty code clears the new part and its id.
            if (invCode.Length == 0)
            {
                newPart = null;
                __newId = -1;
                return;
            }
            //1.物料状态 2.物料模型 3.未进行批号配置 于此集中检查.
            BRReferenceBEChecker.PartCheck(invCode, freeItem);
            newPart = PartRef.Instance.GetPartRefItem(invCode, freeItem);
            __newId = newPart.PartId;
        }

        public string NewInvAddCode
        {
            get
            {
                if (PartRef.Instance.IsValidRefItem(this.newPart))
                {
                    return this.newPart.Inventory.InvAddCode;
                }
                return string.Empty;
            }
        }

        public string NewInvName
        {
            get
            {
                if (PartRef.Instance.IsValidRefItem(this.newPart))
                {
                    return this.newPart.Inventory.InvName;
                }
                return string.Empty;
            }
        }

        public string NewInvStd
        {
            get
            {
                if (PartRef.Instance.IsValidRefItem(this.newPart))
                {
                    return this.newPart.Inventory.InvStd;
                }
                return string.Empty;
            }
        }

        public string BomType
        {
            set
            {
                // Empty text gives 0; any other text is mapped back to its enum value.
                // Convert.ToByte then stores that value, throwing an OverflowException if it lies
                // outside 0 to 255.
                if (value.Length == 0)
                {
                    __bomTpye = 0;
                }
                else
                {
                   int code= _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumBomTypeSelection, value);
                   __bomTpye = Convert.ToByte(code);
                   
                }
            }

        }

        public string Select
        {
            set
            {
                // Same mapping for the range selection; an empty value gives 0, which lets Process
                // skip the date check.
                if (value.Length == 0)
                {
                    __select = 0;
                }
                else
                {
                    int code= _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumBomRangeSelection, value);
                    __select = Convert.ToByte(code);
                    
                }
            }
        }

        public string EffDate
        {
            set
            {
                // Empty text leaves any earlier date in place instead of clearing it. Other text
                // is parsed by Convert.ToDateTime, which throws on text it cannot read as a date.
                if (value.Length > 0)
                {
                    __effDate = Convert.ToDateTime(value);
                }
            }
        }

        #endregion

        #region base方法实现

        public override void Process()
        {
            this.__errorDs = null;

            #region 执行前操作

            // Inputs are checked in this order, so a missing old part is reported before a missing
            // new part, and both come before the equality check.
            if (this.__oldId == -1)
            {
                //旧物料(存货)不能为空!
                throw new U8MUIPException(-1011201, CResource.CreateResource("U8.BOM.1011201"));
            }

            if (this.__newId == -1)
            {
                //新物料(存货)不能为空!
                throw new U8MUIPException(-1011202, CResource.CreateResource("U8.BOM.1011202"));
            }

            // Equal ids mean the same part was chosen as both old and new.
            if (this.__oldId == this.__newId)
            {
                //新旧物料(存货)不能相同!
                throw new U8MUIPException(-1011204, CResource.CreateResource("U8.BOM.1011204"));
            }

            // With a range selection above 0, an effective date must have been set. For example, a
            // selection whose code is 1 with no EffDate fails here.
            if (__select > 0 && DateTime.Compare(this.__effDate, DateTime.MinValue) == 0)
            {
                //已选择小于发生日期, 则替代开始日期不能为空！
                throw new U8MUIPException(-1011206, CResource.CreateResource("U8.BOM.1011206"));
            }

            // Both parts are fetched from PartRef by id so their inventory attributes can be
            // compared.
            PartAttribute oldInv = PartRef.Instance[this.__oldId].Inventory.InvAttr;
            PartAttribute newInv = PartRef.Instance[this.__newId].Inventory.InvAttr;

            // All five attribute flags must match. A single difference, such as only the old part
            // being an option class, stops the run.
            if (oldInv.IsAto != newInv.IsAto || oldInv.IsPto != newInv.IsPto || oldInv.IsPlan != newInv.IsPlan || oldInv.IsOptionClass != newInv.IsOptionClass || oldInv.IsStandard != newInv.IsStandard)
            {
                //旧物料(存货)与新物料(存货)的特性要完全相同.
                throw new U8MUIPException(-1011203, CResource.CreateResource("U8.BOM.1011203"));
            }
            #endregion
            try
            {
                // Reached only when every check above has passed; a persistence failure is caught
                // below instead of reaching the caller.
                BOMExecutor.BFBomProcess_BomComponentReplace(__oldId,
                    __newId, __bomTpye, __select, __effDate, __sInvCode, __eInvCode, this);
            }
            catch (WELNORENPersistenceError umpe)
            {
                // Only the error dataset is kept; the caller reads it through GetCheckError after
                // Process returns.
                this.__errorDs = umpe.ErrorDataSet;
            }
        }
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // Errors are handed out once: the field is cleared, so a second call returns a null
            // dataset.
            errorDataSet = this.__errorDs;
            this.__errorDs = null;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BO01002.Error");
        }
        #endregion
    }
    #endregion

}
