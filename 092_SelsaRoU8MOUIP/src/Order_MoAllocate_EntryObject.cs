/*
 * Entry window that pages through the material allocations of one order detail, showing a single
 * allocation as a head row plus its component substitute rows. InitEntryData fixes the detail and
 * the starting row. From then on CurrentId is a position in that detail's MoAllocates list, not a
 * stored id, and every paging method moves it and swaps __moAllocate. ATP figures depend on
 * __guid: ComponentSubATPProcess creates it, the ATP query in GetEntryData needs it, and
 * __DeleteAtpDetails clears it and its backend rows before paging away or closing. Save copies the
 * shown components back into the allocation at CurrentId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.MO.BE;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 材料分配及子件标准界面分页处理。
    /// </summary>
    public abstract class Order_MoAllocate_EntryObject : MOBillUIPBase, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// Position of the shown allocation within __orderDetail.MoAllocates; it is -1 until
        /// InitEntryData sets it.
        /// </summary>
        private int __currentId = -1;
        /// <summary>
        /// The allocation currently shown. Every head getter below dereferences it, so they throw
        /// before InitEntryData has run.
        /// </summary>
        protected Moallocate __moAllocate = null;
        protected IOrderDetail __orderDetail = null;
        protected BusinessRowCollection __details = null;
        /// <summary>
        /// Parent screen taken from the entry data. Because of the as cast, it stays null when the
        /// supplied ParentUIP is of another type.
        /// </summary>
        protected Order_MoAllocateBase __parentUIP = null;

        /// <summary>
        /// Key of the current ATP calculation; empty means this window has no ATP rows on the
        /// backend.
        /// </summary>
        protected string __guid = string.Empty;

        #region 根据材料分配，得到的数据信息。
        /// <summary>
        /// Component substitute rows of the shown allocation.
        /// </summary>
        protected BusinessRowCollection _Details
        {
            get { return __moAllocate.MoAllocateSubs; }
        }

        #region
        //子件编码
        public string InvCode
        {
            // Head getters mostly share one pattern: a null column reads as an empty string, and
            // anything else is converted with ToString or ToLongDateString.
            get { return __moAllocate.IsPropertyNull("InvCode")?string.Empty:__moAllocate.InvCode; }
        }

        /// <summary>
        /// 获取动态属性
        /// </summary>
        /// <param name="index">动态属性的索引值,范围:1-16</param>
        public string GetInvDefineProperty(int index)
        {
            // The index is passed straight to InvDefined; the head XML asks for 1 through 16.
            return __moAllocate.Inventory.InvDefined[index].ToString();
        }

        public string GetInvFreeProperty(int index)
        {
            // The head XML reads free items for indexes 1 through 10.
            return __moAllocate.FreeItems[index];
        }
        //换用料
        public string InvAddCode
        {
            get { return __moAllocate.Inventory.IsPropertyNull("InvAddCode") ? string.Empty : __moAllocate.Inventory.InvAddCode;}
        }
        //子件名称
        public string InvName
        {
            // Name, spec and unit are guarded by InvCode being null, not by the Inventory columns
            // themselves.
            get { return __moAllocate.IsPropertyNull("InvCode")  ? string.Empty : __moAllocate.Inventory.InvName;}
        }
        //子件规格
        public string InvStd
        {
            get { return __moAllocate.IsPropertyNull("InvCode") ? string.Empty : __moAllocate.Inventory.InvStd; }
        }

        /// <summary>
        /// 工程图号
        /// </summary>
        public string BasEngineerFigNo
        {
            get 
            {
                // The figure number needs both a ComponentId on the allocation and a non-null
                // figure number on the component part.
                if (!__moAllocate.IsPropertyNull("ComponentId")
                    && !__moAllocate.ComponentPart.IsPropertyNull("BasEngineerFigNo"))
                    return __moAllocate.ComponentPart.BasEngineerFigNo;
                return string.Empty;
            }
        }

        //库存单位
        public string InvUnit
        {
             get { return __moAllocate.IsPropertyNull("InvCode") ? string.Empty : __moAllocate.Inventory.ComMetricUnit.UnitName; }
        }
        public string Policy
        {
            get { return __moAllocate.Inventory.IsPropertyNull("Policy")?string.Empty:__moAllocate.Inventory.Policy; }
        }
        //开工日期
        public string SubDate
        {
             get { return __moAllocate.Inventory.IsPropertyNull("SubDate") ? string.Empty : __moAllocate.Inventory.SubDate.ToLongDateString(); }
        }
        //基本数量分子
        public string BaseQtyD
        {
            get
            {
                return __moAllocate.MoAllocateQty.IsPropertyNull("BaseQtyD")?string.Empty:
           __moAllocate.MoAllocateQty.BaseQtyD.ToString();
            } 
            
            }
        //基本数量分母
        public string BaseQtyN
        {
            get
            {
                return __moAllocate.MoAllocateQty.IsPropertyNull("BaseQtyN") ?string.Empty:
                __moAllocate.MoAllocateQty.BaseQtyN.ToString();
            }
        }
        //基本数量
        public string BaseQty
        {
            // BaseQty, UnIssQty and ATPQty have no null check and always format the stored number.
            get { return __moAllocate.MoAllocateQty.BaseQty.ToString(); }
        }
       
        //组件损耗率
        public string CompScrap
        {
            get { return __moAllocate.IsPropertyNull("CompScrap") ? string.Empty : __moAllocate.CompScrap.ToString(); }
        }
        //需用日期
        public string StartDemDate
        {
            get { return __moAllocate.IsPropertyNull("StartDemDate")?string.Empty:__moAllocate.StartDemDate.ToLongDateString(); }
        }
        //发放方式
        public string FVFlag
        {
            // FVFlag is turned into display text by the base class's _GetDisplayValue instead of
            // being shown raw.
            get { return __moAllocate.IsPropertyNull("FVFlag") ? string.Empty : base._GetDisplayValue(__moAllocate.FVFlag); }
        }
        //已出库量
        public string IssQty
        {
            get { return __moAllocate.IsPropertyNull("IssQty") ? string.Empty : __moAllocate.IssQty.ToString(); }
        }
        //数量
        public string Qty
        {
            get { return __moAllocate.IsPropertyNull("Qty") ? string.Empty :__moAllocate.Qty.ToString(); }
        }

        //未出库量
        public string UnIssQty
        {
            get { return __moAllocate.UnIssQty.ToString(); }
        }

        //ATP
        /// <summary>
        /// Gets the a T P qty.
        /// </summary>
        /// <value>The a T P qty.</value>
        public string ATPQty
        {
            get { return __moAllocate.ATPQty.ToString(); }
        }
        /// <summary>
        /// Gets the infinite supply date.
        /// </summary>
        /// <value>The infinite supply date.</value>
        public string InfiniteSupplyDate
        {
            // DateTime.MinValue marks an unset supply date and reads as empty.
            get { return __moAllocate.InfiniteSupplyDate != DateTime.MinValue ? __moAllocate.InfiniteSupplyDate.ToLongDateString() : string.Empty; }
            
        }
        /// <summary>
        /// Gets the replenish qty.
        /// </summary>
        /// <value>The replenish qty.</value>
        public string ReplenishQty
        {
            get { return __moAllocate.IsPropertyNull("ReplenishQty") ? string.Empty : __moAllocate.ReplenishQty.ToString(); }
        }

        //备注
        public string Remark
        {
            get { return __moAllocate.IsPropertyNull("Remark") ? string.Empty : __moAllocate.Remark; }
        }


        #endregion

        #endregion

        #region  IBillSubUIP 成员


        protected override int _DetailCount
        {
            // The detail row count is the number of component substitutes of the shown allocation.
            get { return __moAllocate.MoAllocateSubs.Count; }
        }
        /// <summary>
        /// Sets the head schema name and builds a one-row data XML for the shown allocation. A
        /// missing or deleted allocation yields empty data but still returns true with the schema
        /// name set.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            //返回界面的列表结构XML
            schemaName = "MO02001_MoAllocate_SubPartHead";

            //返回数据XML
            if (__moAllocate == null || __moAllocate.ItemState == DataRowState.Deleted)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator xml = new XmlDataCreator();
            xml.NewDataRow();

            xml.AddData("InvCode", InvCode);
            xml.AddData("InvAddCode", InvAddCode);
            xml.AddData("InvName", InvName);
            xml.AddData("InvStd", InvStd);
            xml.AddData("BasEngineerFigNo", BasEngineerFigNo);
            //增加自由项和自定义项
            for (int i = 1; i <= 10; i++)
            {
                // Ten free items and sixteen defined items become InvFree_1 to InvFree_10 and
                // InvDefine_1 to InvDefine_16.
                xml.AddData("InvFree_" + i, GetInvFreeProperty(i));
            }
            for (int i = 1; i <= 16; i++)
            {
                xml.AddData("InvDefine_" + i, GetInvDefineProperty(i));
            }

            xml.AddData("InvUnit", InvUnit);
            xml.AddData("Policy", Policy);
            xml.AddData("SubDate", SubDate);
            xml.AddData("BaseQtyD", BaseQtyD);
            xml.AddData("BaseQtyN", BaseQtyN);
            xml.AddData("BaseQty", BaseQty);
            xml.AddData("CompScrap", CompScrap);
            xml.AddData("StartDemDate", StartDemDate);
            xml.AddData("FVFlag", FVFlag);
            xml.AddData("IssQty", IssQty);
            xml.AddData("Qty", Qty);
            xml.AddData("UnIssQty", UnIssQty);
            xml.AddData("ATPQty", ATPQty);
            xml.AddData("InfiniteSupplyDate", InfiniteSupplyDate);
            xml.AddData("ReplenishQty", ReplenishQty);
            xml.AddData("Remark", Remark);

            // The subclass hook adds its own head fields before the row is closed; editprop is
            // then always sent empty.
            _AppendCurrentHeadDataXmlEx(xml);

            xml.AddData("editprop", string.Empty);
            xml.EndDataRow();
            dataXml = xml.PushData();

            return true;
        }

        #endregion

        #region IDataLoad 成员

        /// <summary>
        /// Framework entry point. The boxed id must be an int or the cast throws
        /// InvalidCastException; after that, the bounds check of LoadById(int) applies.
        /// </summary>
        public void LoadById(object Id)
        {
            LoadById((int)Id);
        }

        #endregion

        #region IPageUpDown成员

        public int CurrentId
        {
            set
            {
                __currentId = value;
            }
            get
            {
                return __currentId;
            }
        }
        /// <summary>
        /// Untyped view of CurrentId for IDataLoad; setting it with a non-int object fails on the
        /// unboxing.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get { return CurrentId; }
            set { CurrentId = (int)value; }
        }
 
        /// <summary>
        /// 由框架根据参数IsRequireEntryData指明的条件调用,为界面条目提供数据
        /// 去材料分配修改界面
        /// </summary>
        /// <param name="entryType">需求的条目数据类型</param>
        /// <returns>
        /// Key:客户端定义,
        /// Value:根据EntryType具体定义
        /// </returns>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            _CurrentDetailPropertyRow = row;   // 加额外调用, 保证字表属性修改的xml数据是与当前行的

            Hashtable data = new Hashtable();

            try
            {
                switch (entryType)
                {
                    // Only the ATP query is served; any other entry type returns an empty table.
                    case "MoAllocate_ATPQuery":
                        {
                            // The ATP key must exist, meaning ComponentSubATPProcess has run since
                            // the last cleanup; otherwise a business error is raised.
                            if (__guid.Length == 0)
                                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013098"));
                            break;
                        }
                    default:
                        return data;
                }
                MoallocateSub moallocateSub = __moAllocate.MoAllocateSubs[row];

                // The substitute row needs a PartId, and the allocation an EndDemDate, before the
                // backend query is attempted.
                if (moallocateSub.IsPropertyNull("PartId")
                    || __moAllocate.IsPropertyNull("EndDemDate"))
                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013099"));

                int partId = moallocateSub.PartId;
                // The backend ATP query is keyed by the session guid and the row's part id; a null
                // result is reported as a business error.
                DataSet ds = MOMExecutor.BFMom_ATPQuery(__guid, partId, this);

                if (ds == null)
                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013100"));

                data.Add("ATPQuery", ds);
                data.Add("Row", row);
            }
            catch (NullReferenceException nullE)
            {
                // Null references, for example from no allocation being set, are rethrown as
                // runtime errors with the original as inner exception.
                throw new UFRunTimeException("The entity object is null", nullE);
            }

            return data;
        }

        /// <summary>
        /// 由框架在调用基于HashTable参数的用户界面之前调用,以便初始化客户端使用的数据容器对象
        /// </summary>
        /// <param name="data">
        /// Key:客户端定义,
        /// Value:根据EntryType具体定义
        /// </param>
        public override void InitEntryData(object data)
        {
            // The table must contain ParentUIP, OrderDetail and Row. Row becomes the starting
            // position and selects the allocation shown first; a missing Row fails the unboxing.
            Hashtable source = (Hashtable)data;

            // The window is opened on the given row. CurrentId changes when paging.
            __parentUIP = source["ParentUIP"] as Order_MoAllocateBase;
            __orderDetail = (OrderDetail)source["OrderDetail"];
            CurrentId = (int)source["Row"];

            __moAllocate = __orderDetail.MoAllocates[CurrentId];
        }

        /// <summary>
        /// Define what information this view needs to be able to display its data.
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get { return EnumRequirmentOfEntryData.Required; }
        }

        #endregion

        #region IBillCommand 成员

        /// <summary>
        /// The editing bill will be properly discarded if users accept the querry.
        /// </summary>
        /// <param name="isOk">If is true,the operate is ok,otherwise the operate is dismissed.</param>
        /// <param name="data">Undefined yet.</param>
        /// <returns>return true,this action will be executed. otherwise the operate is dismissed.</returns>
        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable hashtable = new Hashtable();
            data = hashtable;
           
            // ATP rows are cleared whatever isOk is, and the caller receives an empty Hashtable.
            __DeleteAtpDetails();

            if (isOk == true)
            {
                // 用户接受当前修改
                try
                {
                }
                catch (RowStructureIntegrityException)
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Reuses an existing key, so repeated runs on the same allocation share one ATP session
        /// until __DeleteAtpDetails clears it.
        /// </summary>
        public void ComponentSubATPProcess()
        {
            if (__guid.Length == 0)
                __guid = Guid.NewGuid().ToString();
            __moAllocate.MoAllocateSubs.ComponentSubATPProcess(__guid, __moAllocate.AllocateId);
        }

        /// <summary>
        /// Removes the backend ATP rows for the current key and forgets the key. Unless the
        /// allocation itself is deleted, it also asks the sub rows to reset their ATP quantity to
        /// zero.
        /// </summary>
        private void __DeleteAtpDetails()
        {
            if (__guid.Length > 0)
                MOMExecutor.BFMomProcess_DeleteATPDetail(__guid, this);

            __guid = string.Empty;

            if(__moAllocate.ItemState != DataRowState.Deleted)
                __moAllocate.MoAllocateSubs.SetATPQtyToZero();


        }

        #endregion

        #region IPageUpDown 成员

        /// <summary>
        /// Paging rules: a move that would leave the list throws UFNoDataException before anything
        /// changes, so the current allocation's ATP data survives a failed move. Being on the first
        /// row already counts as no data.
        /// </summary>
        public void LoadFirst()
        {
            if (CurrentId == 0)
                throw new UFNoDataException();
            __DeleteAtpDetails();

            CurrentId = 0;
            __moAllocate = __orderDetail.MoAllocates[CurrentId];
        }

        /// <summary>
        /// Example: with 3 allocations, LoadNext from position 2 throws because 2 &gt;= 3 - 1.
        /// </summary>
        public void LoadNext()
        {
            if (CurrentId >= __orderDetail.MoAllocates.Count - 1)
                throw new UFNoDataException();
            __DeleteAtpDetails();

            CurrentId += 1;
            __moAllocate = __orderDetail.MoAllocates[CurrentId];
        }

        /// <summary>
        /// Jumps to any valid position. Unlike the paging methods it does not call
        /// __DeleteAtpDetails, so an open ATP key is kept.
        /// </summary>
        public void LoadById(int Id)
        {
            if (Id < 0 || Id >= __orderDetail.MoAllocates.Count)
                throw new UFNoDataException();
            CurrentId = Id;
            __moAllocate = __orderDetail.MoAllocates[CurrentId];
        }

        public void LoadPrev()
        {
            // Position 0 or below has no previous allocation.
            if (CurrentId <= 0)
                throw new UFNoDataException();
            __DeleteAtpDetails();

            CurrentId -= 1;
            __moAllocate = __orderDetail.MoAllocates[CurrentId];
        }

        public void LoadLast()
        {
            // Being on the last position already throws, mirroring LoadFirst.
            if (CurrentId == __orderDetail.MoAllocates.Count - 1)
                throw new UFNoDataException();
            __DeleteAtpDetails();

            CurrentId = __orderDetail.MoAllocates.Count - 1;
            __moAllocate = __orderDetail.MoAllocates[CurrentId];
        }
        #endregion

        #region IBillCommand 成员

        /// <summary>
        /// The window acts as its own data loader for the framework.
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }

        #endregion

        #region IBillCommand 成员

        public void New()
        {
            //不要做任何处理
        }

        public void Edit()
        {
            // Edit only sets the editing mode to Modify.
            _BillEditingMode = EnumBillEditingMode.Modify;
        }

        /// <summary>
        /// 删除明细行
        /// </summary>
        /// <param name="row">删除哪一行</param>
        public void DeleteDetail(int row)
        {
           IBusinessRowItemContainer brc = __details;
            brc.Remove(row);
            
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
        }

        /// <summary>
        /// 保存生产订单材料分配数据。
        /// 将子件数据回写到订单子表的材料分配中。
        /// </summary>
        /// <returns>保存成功返回1</returns>
        public int Save()
        {
            // Writes back to the row currently shown.
            __orderDetail.MoAllocates.SetAllocateFromCompSub(__moAllocate.MoAllocateSubs,CurrentId);
            // The write-back runs on every call, even when nothing on the allocation changed.
            return 1;
        }

        public virtual void Undo()
        {
        }

        #endregion
    }
}
