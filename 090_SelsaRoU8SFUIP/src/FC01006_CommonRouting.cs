/*
 * Drives a bill screen listing the common routings generated from one routing. InitEntryData
 * receives the source routing entity and its id, loads the matching common routings through
 * SFExecutor, and preloads the part and inventory references they use. The header XML describes
 * the source routing's part, while the detail XML walks every common-routing row, moving the
 * shared _CurrentDetailPropertyRow cursor so the row getters read the right item. SetPartId and
 * DeleteDetail edit rows, and Save checks, packs and sends the entity, returning 0, 1 or -1.
 * InitEntryData must run before any of these.
 */
using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.SF.UIP
{
	/// <summary>
	/// 工艺路线生成公共工艺路线单据界面独立的类
	/// </summary>
	public class FC01006_CommonRouting :DPBill, IBillCommand, IDataLoad
	{
        /// <summary>
        /// Passes the module name SFC to DPBill.
        /// </summary>
        public FC01006_CommonRouting() : base("SFC") { }

        #region fields and properties
        
        ///<summary>
        ///存放生成的工艺路线（物料对应的工艺路线）
        ///</summary>
        private PRoutingEntity __PRouting;

        ///<summary>
        ///生成公共工艺路线时回写公共工艺路线表体的物料信息时会先检查此公共工艺路线属于哪个工艺路线（即对应哪个物料）
        ///所以需获得生成出该公共工艺路线的工艺路线ID，即参数
        ///</summary>
        private int __PRoutingId = Int32.MinValue;

        /// <summary>
        /// #底层属性体
        /// </summary>
        private SelsaRo.U8.SF.BE.CommonPRoutingEntity __commonPRoutingEntity;

        /// <summary>
        /// 保存操作失败重载后的__ErrorDs
        /// </summary>
        private DataSet __errorDs;

        #region 表头属性

        public string InvCode
        {
            get
            {
                string value = "";
                // Each header getter returns an empty string when the source routing has no part.
                // With a part, the getters read through Part or Part.Inventory, so __PRouting must
                // already be set.
                if (!__PRouting.PRouting.IsPropertyNull(PRouting.Properties.PartId))
                {
                    value = __PRouting.PRouting.Part.InvCode;
                }
                return value;
            }
        }

        public string InvAddCode
        {
            get
            {
                string value = "";
                if (!__PRouting.PRouting.IsPropertyNull(PRouting.Properties.PartId))
                {
                    value = __PRouting.PRouting.Part.Inventory.InvAddCode;
                }
                return value;
            }
        }
        /// <summary>
        /// 获得影响基础部件的自由项值
        /// <param name="index">影响号底数，例子如：index传1时获得部件影响号1自由项</param>
        /// <returns>返回的是此物料所对应的自由项值</returns>
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
            string value = "";
            if (!__PRouting.PRouting.IsPropertyNull(PRouting.Properties.PartId))
            {
                // index is passed directly to PartFreeItems; the header XML calls this with 1 to
                // 10.
                value = __PRouting.PRouting.Part.PartFreeItems[index];
            }
            return value;
        }

        public string InvName
        {
            get
            {
                string value = "";
                if (!__PRouting.PRouting.IsPropertyNull(PRouting.Properties.PartId))
                {
                    value = __PRouting.PRouting.Part.Inventory.InvName;
                }
                return value;
            }
        }

        public string InvStd
        {
            get
            {
                string value = "";
                if (!__PRouting.PRouting.IsPropertyNull(PRouting.Properties.PartId))
                {
                    value = __PRouting.PRouting.Part.Inventory.InvStd;
                }
                return value;
            }
        }

        public string InvUnit
        {
            get
            {
                string value = "";
                if (!__PRouting.PRouting.IsPropertyNull(PRouting.Properties.PartId))
                {
                    value = __PRouting.PRouting.Part.Inventory.ComMetricUnit.UnitName; 
                }
                return value;
            }
        }
        /// <summary>
        /// 获得物料定义的值
        /// <param name="index">定义的索引，例子如：index传1时获得物料定义价格的值</param>
        /// <returns>返回的是此物料对应的物料定义的值</returns>
        /// </summary>
        public string GetInvDefineProperty(int index)
        {
            string value = "";
            if (!__PRouting.PRouting.IsPropertyNull(PRouting.Properties.PartId))
            {
                // Each InvDefined entry is converted with ToString; the header XML asks for
                // indexes 1 to 16.
                value = __PRouting.PRouting.Part.Inventory.InvDefined[index].ToString();
            }
            return value;
        }

        public string BasEngineerFigNo
        {
            get
            {
                string value = "";
                // Both the part and its drawing number must be non-null. Because &&
                // short-circuits, the second check runs only when a part exists.
                if (!__PRouting.PRouting.IsPropertyNull(PRouting.Properties.PartId) && !__PRouting.PRouting.Part.IsPropertyNull(PartRefItem.Properties.BasEngineerFigNo))
                {
                    value = __PRouting.PRouting.Part.BasEngineerFigNo;
                }
                return value;
            }
        }
        #endregion
        #endregion
        #region 方法
        /// <summary>
        /// 保存行时为其设置零件
        /// </summary>
        /// <param name="row">当前行</param>
        /// <param name="invCode">物料编码</param>
        /// <param name="freeItem">影响号数组</param>
        public void SetPartId(int row, string invCode, string[] freeItem)
        {
            // row indexes CommonPRoutings directly, and the row's own SetPartId resolves the part
            // from the inventory code and the free-item values.
            CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[row];
            commonPRouting.SetPartId(invCode, freeItem);
        }
        #endregion
        #region detail properties
        protected override int _DetailCount
        {
            get
            {
                // The number of loaded common-routing rows; this needs __commonPRoutingEntity to
                // have been set by InitEntryData.
                return __commonPRoutingEntity.CommonPRoutings.Count;
            }
        }
        #region DBasePartProperty



        private string __detailDPartId
        {
            get
            {
                // Like the other detail getters, this reads the row at _CurrentDetailPropertyRow
                // and returns empty text when that row has no part. The XML loop sets the cursor
                // before calling these getters.
                CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
                string value = "";
                if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
                {
                    // The id is returned as decimal text for the DPartId column.
                    value = commonPRouting.PartId.ToString();
                }

                return value;

            }//property get block
        }

        private string __detailDInvCode
        {
            get
            {
                CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
                string value = "";
                if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
                {
                    value = commonPRouting.Part.InvCode;
                }

                return value;

            }//property get block
        }

        private string __detailDInvAddCode
        {
            get
            {
                CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
                string value = "";
                if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
                {
                    value = commonPRouting.Part.Inventory.InvAddCode;
                }

                return value;

            }//property get block
        }

        private string __GetDetailDInvFreeProperty(int index)
        {
            CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
            string value = "";
            if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
            {
                value = commonPRouting.Part.PartFreeItems[index];
            }
            return value;
        }

        public string __GetDetailDBStrFreeProperty(int index)
        {
            CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
            // When the row has no part, this returns false.ToString(), the text False, rather than
            // empty text, so each DBStrFree_ column still gets a boolean-looking value.
            string value = false.ToString();
            if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
            {
                // Reads the given index of the inventory's StrFreeItemDefinition as text; the
                // detail XML asks for indexes 1 to 10.
                value = commonPRouting.Part.Inventory.StrFreeItemDefinition[index].ToString();
            }
            return value;
        }


        private string __detailDInvName
        {
            get
            {
                CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
                string value = "";
                if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
                {
                    value = commonPRouting.Part.Inventory.InvName;
                }
                return value;

            }//property get block
        }

        private string __detailDInvStd
        {
            get
            {
                CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
                string value = "";
                if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
                {
                    value = commonPRouting.Part.Inventory.InvStd;
                }
                return value;

            }//property get block
        }

        private string __detailDInvUnit
        {
            get
            {
                CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
                string value = "";
                if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
                {
                    value = commonPRouting.Part.Inventory.ComMetricUnit.UnitName; 
                }
                return value;

            }//property get block
        }

        private string __GetDetailDInvDefineProperty(int index)
        {
            CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
            string value = "";
            if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId))
            {
                value = commonPRouting.Part.Inventory.InvDefined[index].ToString();
            }
            return value;
        }

        private string __detailDBasEngineerFigNo
        {
            get
            {
                CommonPRouting commonPRouting = __commonPRoutingEntity.CommonPRoutings[_CurrentDetailPropertyRow];
                string value = "";
                // As in the header, the drawing-number check runs only when the row has a part,
                // because && short-circuits.
                if (!commonPRouting.IsPropertyNull(CommonPRouting.Properties.PartId) && !commonPRouting.Part.IsPropertyNull(PartRefItem.Properties.BasEngineerFigNo))
                {
                    value = commonPRouting.Part.BasEngineerFigNo;
                }

                return value;

            }//property get block
        }
        #endregion
        #endregion

        #region protected functions from DPObject
        #region HeadPropertyDs
        protected override bool _ApplyHeadXmlSchemaAndData(
          out string schemaName, out string dataXml)
        {
            // Builds exactly one header row from the source routing's part. The loops add the
            // fields InvFree_1 through InvFree_10 and InvDefine_1 through InvDefine_16.
            schemaName = ConstDef.SF01006_CommonRouting_HeadUIPSchema;
            XmlDataCreator hData = new XmlDataCreator();
            hData.NewDataRow();
            hData.AddData("cInvCode", this.InvCode);
            for (int i = 1; i <= 10; i++)
            {
                hData.AddData("InvFree_" + i, this.GetInvFreeProperty(i));
            }
            hData.AddData("cInvAddCode", this.InvAddCode);
            hData.AddData("cInvName", this.InvName);
            hData.AddData("cInvStd", this.InvStd);
            hData.AddData("BasEngineerFigNo", this.BasEngineerFigNo);
            hData.AddData("cInvUnit", this.InvUnit);
            for (int i = 1; i <= 16; i++)
            {
                hData.AddData("InvDefine_" + i, this.GetInvDefineProperty(i));
            }
            // editprop is always sent as empty text, here and in the detail rows.
            hData.AddData("editprop", "");
            hData.EndDataRow();
            dataXml = hData.PushData();
            return true;
        }
        #endregion HeadPropertyDs
        #region DetailPropertyDs
        protected override bool _ApplyDetailXmlSchemaAndData(
            out string schemaName, out string dataXml)
        {
            schemaName = ConstDef.SF01006_CommonRouting_DetailUIPSchema;
            // Before InitEntryData the entity is null; in that case the method reports success
            // with empty XML instead of failing.
            if (__commonPRoutingEntity == null)
            {
                dataXml = "";
                return true;
            }

            XmlDataCreator P1 = new XmlDataCreator();
            // The row count is read once, when the loop starts.
            for (
                int rowCount = __commonPRoutingEntity.CommonPRoutings.Count,
                i = 0;
                i < rowCount;
                i++)
            {
                // Moves the shared cursor for each row and leaves it on the last row when the loop
                // ends; the getters below depend on it.
                _CurrentDetailPropertyRow = i;
                P1.NewDataRow();
                P1.AddData("DInvCode", __detailDInvCode);
                for (int j = 1; j <= 10; j++)
                {
                    P1.AddData("DInvFree_" + j, __GetDetailDInvFreeProperty(j));
                }
                for (int j = 1; j <= 10; j++)
                {
                    P1.AddData("DBStrFree_" + j, __GetDetailDBStrFreeProperty(j));
                }
                for (int j = 1; j <= 16; j++)
                {
                    P1.AddData("DInvDefine_" + j, __GetDetailDInvDefineProperty(j));
                }
                P1.AddData("DInvAddCode", __detailDInvAddCode);
                P1.AddData("DPartId", __detailDPartId);
                P1.AddData("DInvName", __detailDInvName);
                P1.AddData("DInvStd", __detailDInvStd);
                P1.AddData("DBasEngineerFigNo", __detailDBasEngineerFigNo);
                P1.AddData("DInvUnit", __detailDInvUnit);
                P1.AddData("editprop", "");
                P1.EndDataRow();
            }

            dataXml = P1.PushData();
            return true;

        }
        #endregion DetailPropertyDs
        #endregion protected functions from DPObject
        #region DP interface functions

        public override void InitEntryData(object data)
        {
            // data must be a Hashtable holding the PRoutingEntity and PRoutingId entries; any
            // other type fails this cast.
            Hashtable hs = ((Hashtable)(data));
            __PRouting = ((PRoutingEntity)(hs["PRoutingEntity"]));
            // Convert.ToInt32 unboxes the id, and a missing PRoutingId entry (null) gives 0.
            __PRoutingId = Convert.ToInt32((hs["PRoutingId"]));
            SelsaRo.U8.WELNOREN.DOSchema.SF.CommonPRoutingDs commonPRoutingDs = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSfcProcess_LoadCommonPRouting(__PRoutingId, this);
            // A null DataSet stops initialisation with a business exception built from a resource
            // message, and __commonPRoutingEntity stays unset.
            if (commonPRoutingDs == null)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011092"));
            }
            __commonPRoutingEntity = new CommonPRoutingEntity(commonPRoutingDs);
            // 对批量查询或批量插入的优化相关代码
            int[] arrPartIds = null;

            // Part ids are gathered in batches of at most 1000, and each full batch goes to
            // PartRef and InventoryRef before the next batch starts. For 2500 rows: at i=0 a
            // 1000-slot array is made and remainRows drops to 1500; at i=1000 the first batch is
            // loaded, another 1000-slot array is made, and remainRows drops to 500; at i=2000 the
            // second batch is loaded and a 500-slot array is made, filled by rows 2000 to 2499 and
            // loaded after the loop.
            int totalRows = __commonPRoutingEntity.CommonPRoutings.Count;
            int remainRows = totalRows;
            for (int i = 0; i < totalRows; i++)
            {
                // 如果记录数超过1000，则按多次批次查询，并清空引用缓存
                if (i % 1000 == 0)
                {   // i 为0 时不做批次查询
                    if (arrPartIds != null)
                    {
                        PartRef.Instance.LoadByPartIds(arrPartIds);
                        InventoryRef.Instance.LoadByPartIds(arrPartIds);
                        arrPartIds = null;
                    }
                    // 设置下面的for循环，以便在退出前再进行一次批次查询
                    if (remainRows <= 1000)
                    {
                        // This branch is reached when the remaining rows fit in one batch.
                        // remainRows is decreased only when a full 1000-slot array is reserved, so
                        // here it equals the rows not yet given a slot, and the last array has no
                        // unused zero slots.
                        arrPartIds = new int[remainRows];
                    }
                    else
                    {
                        arrPartIds = new int[1000];
                        remainRows -= 1000;
                    }
                }
                // i % 1000 is the slot within the current batch; for example, row 1537 goes to
                // slot 537.
                arrPartIds[i % 1000] = __commonPRoutingEntity.CommonPRoutings[i].PartId;
            }
            // The last batch is never loaded inside the loop, so it is loaded here. With zero rows
            // the array is still null and nothing is loaded.
            if (arrPartIds != null)
            {
                PartRef.Instance.LoadByPartIds(arrPartIds);
                InventoryRef.Instance.LoadByPartIds(arrPartIds);
            }
        }

        /// <summary>
        /// 是否加载单据数据
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                //按单据号执行构造方法传进来时，如没加载数据，则适配器调用LoadById加载数据，并调用InitEntryData方法
                return EnumRequirmentOfEntryData.Required;
            }
        }

        #endregion


        #region 单据管理命令逻辑

        /// <summary>
        /// 获取单据数据加载实现对象
        /// </summary>
        public IDataLoad DataLoader
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// 按Id加载单据数据
        /// </summary>
        /// <param name="Id">单据Id值</param>
        void IDataLoad.LoadById(object Id)
        {
        }
        /// <summary>
        /// 当前打开单据的ID
        /// </summary>
        public int CurrentId
        {
            // Returns the routing id passed to InitEntryData, or Int32.MinValue before that call.
            get { return __PRoutingId; }
        }
        object IDataLoad.CurrentId
        {
            get { return CurrentId; }
            // Assignments made through IDataLoad are discarded; the id changes only in
            // InitEntryData.
            set { }
        }
        /// <summary>
        /// 实现IBillCommand的数据绑定接口DataLoader
        /// </summary>
        IDataLoad IBillCommand.DataLoader
        {
            get { return DataLoader; }
        }
        /// <summary>
        /// 增加新单据
        /// </summary>
        public new void New()
        {

        }

        /// <summary>
        /// 设置单据编辑标志，控制再次编辑单据时单据状态
        /// </summary>
        public new void Edit()
        {
            // Edit only switches the mode to master-table editing; it neither reloads nor checks
            // any data.
            this._BillEditingMode = EnumBillEditingMode.MastTableEditing;//只弹出公共工艺路线的新增页面不把原工艺路线的校验条件带上;
        }



        /// <summary>
        /// 删除单据明细。
        /// </summary>
        /// <param name="row">单据行标</param>
        public new void DeleteDetail(int row)
        {

            IBusinessRowItemContainer items = null;
            try
            {
                // Only reading the collection is guarded, so a null entity becomes a runtime error
                // here; Remove itself is not wrapped.
                items = this.__commonPRoutingEntity.CommonPRoutings;
            }
            catch (NullReferenceException nullEx)
            {
                throw new UFRunTimeException("Some CommonPRouting entity object is null", nullEx);
            }

            items.Remove(row);
            // The sort data is updated with the same row index right after the row is removed from
            // the entity.
            _SynchroDataSortDelete(row);

        }
        /// <summary>
        /// 删除单据
        /// </summary>
        public new void Delete()
        {

        }

        /// <summary>
        /// 保存单据。
        /// </summary>
        public new int Save()
        {
            DataSet applyDs;
            try
            {
                // 0 means nothing was sent: either all rows are blank or the DataSet has no
                // pending changes. IsBlank is tested first, so a blank entity returns 0 even when
                // it has edits.
                if (this.__commonPRoutingEntity.IsBlank())
                {
                    return 0;
                }
                applyDs = this.__commonPRoutingEntity.DataObject;
                if (!applyDs.HasChanges())
                {
                    return 0;
                }
                // The integrity check and Pack run inside the same guard, so a null entity at any
                // of these steps becomes a runtime error rather than a bare
                // NullReferenceException.
                this.__commonPRoutingEntity.CheckStructureIntegrity();

                this.__commonPRoutingEntity.Pack();
            }
            catch (NullReferenceException nullEx)
            {
                throw new UFRunTimeException("the CommonPRouting entity object is null", nullEx);
            }

            try
            {
                // applyDs is the DataObject read before Pack, sent as a CommonPRoutingDs; the cast
                // fails if the entity holds a different DataSet type.
                SFExecutor.BFSfcProcess_SaveCommonPRouting((SelsaRo.U8.WELNOREN.DOSchema.SF.CommonPRoutingDs)applyDs, this);
            }
            catch (WELNORENPersistenceError ex)
            {
                //保存后操作失败则获得ErrorDataSet传入第二次
                __errorDs = ex.ErrorDataSet;
                // On a persistence error, the error DataSet is kept in __errorDs and -1 is
                // returned. Other exceptions propagate, and 1 is returned only when the save call
                // completes.
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// 放弃在界面上的所有操作，重新使用数据服务器上的数据
        /// </summary>
        public virtual void Undo()
        {
            
        }

        #endregion
    }
}
