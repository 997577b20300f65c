/*
 * Exposes one BOM through BomEntity, a facade that holds either a StandardBom or a SubstituteBom
 * built on the same StandardBomDs and forwards most properties to it. The concrete entity is
 * picked from the BomType of the first StandardBom row at construction. It is replaced, with the
 * other type's columns cleared, whenever BomType is set to a different value. BomEntityBase binds
 * to StandardBom row 0, maps some property names to column names, and lazily creates the EcnApply,
 * UserDefinedItem and Bom items. It deletes the header and option rows only when the BOM is not
 * closed.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.BO.BE
{
    /// <summary>
    /// <summary>
    /// BOM实体
    /// </summary>
    /// </summary>
    public class BomEntity : BusinessItem, IDocMasterUserDefinedItems
    {
        /// <summary>
        /// The current concrete entity; every forwarding property below reads through it.
        /// </summary>
        protected IBomEntity _bomEntity;
        /// <summary>
        /// Cached type, kept in step with _bomEntity by the BomType setter.
        /// </summary>
        protected EnumBOMCatalogType _bomType;

        ///<summary>
        ///构造Entity
        ///</summary>
        public BomEntity(StandardBomDs doObj) : base("BomEntity")
        {
            // Only row 0 of StandardBom is read, so the dataset must hold at least one header row.
            // Standard gives a StandardBom; every other value, not only Substitutes, gives a
            // SubstituteBom.
            _bomType = (EnumBOMCatalogType)doObj.StandardBom[0].BomType;
            if (_bomType == EnumBOMCatalogType.Standard)
            {
                _bomEntity = new StandardBom("StandardBom", doObj);
            }
            else
            {
                _bomEntity = new SubstituteBom("SubstituteBom", doObj);
            }
        }

        /// <summary>
        /// BOM ID BOM.BOM_ID
        /// </summary>
        public int BomId
        {
            get { return _bomEntity.BomId; }
        }

        /// <summary>
        /// BOM类型 BOM.BOM_TYPE SelsaRo.U8.WELNOREN.Common.EnumBOMCatalogType
        /// </summary>
        public EnumBOMCatalogType BomType
        {
            get { return _bomType; }
            set
            {
                // Compares against the live entity's row value rather than the _bomType cache, so
                // setting the type it already has does nothing.
                if (value != _bomEntity.BomType)
                {
                    // The dataset is taken before the old entity is disposed because the new
                    // entity is built on the same StandardBomDs.
                    StandardBomDs data = (_bomEntity as BusinessEntity).DataObject as StandardBomDs;
                    if (_bomEntity != null)
                    {
                        (_bomEntity as BusinessEntity).Dispose();
                    }
                    // Switching to Standard clears the substitute identity columns, and switching
                    // away clears the version columns. Example: going from Standard to Substitutes
                    // leaves IdentCode as it was but nulls Version, VersionEffDate and
                    // VersionEndDate.
                    if (value == EnumBOMCatalogType.Standard)
                    {
                        _bomEntity = new StandardBom("StandardBom", data);
                        data.StandardBom[0].SetIdentCodeNull();
                        data.StandardBom[0].SetIdentDescNull();
                    }
                    else
                    {
                        _bomEntity = new SubstituteBom("SubstituteBom", data);
                        data.StandardBom[0].SetVersionNull();
                        data.StandardBom[0].SetVersionEffDateNull();
                        data.StandardBom[0].SetVersionEndDateNull();
                    }
                    // The new entity's BomType is written through its setter so the row records
                    // the new type, and the cache follows it.
                    _bomEntity.BomType = value;
                    _bomType = value;
                }
            }
        }

        ///<summary>
        /// BOM状态值
        ///</summary>
        public BaseBom Bom
        {
            get { return _bomEntity.Bom; }
        }

        ///<summary>自定义项</summary>
        public DocMasterUserDefinedItems UserDefinedItem
        {
            get { return _bomEntity.UserDefinedItem; }
        }
        public EntityCommonItem CommonItem
        {
            get { return InstanceBom.CommonItem; }
        }

        /// <summary>
        /// 当期数据对象
        /// </summary>
        public BomEntityBase InstanceBom
        {
            get { return _bomEntity as BomEntityBase; }
        }

        /// <summary>
        /// 单据模板ID VTID
        /// </summary>
        public int VoucherTemplateID
        {
            get { return _bomEntity.VoucherTemplateID; }
            set { _bomEntity.VoucherTemplateID = value; }
        }

        /// <summary>
        /// 版本信息对象 BomType为标准BOM类型时不为Null
        /// </summary>
        public VersionInfo VersionInfo
        {
            get
            {
                // Reads the type from the row through _bomEntity and returns null for any
                // non-Standard type.
                if (_bomEntity.BomType == EnumBOMCatalogType.Standard)
                {
                    return (_bomEntity as StandardBom).VersionInfo;
                }
                return null;
            }
        }

        /// <summary>
        /// 替代BOM信息对象  BomType为替代类型时不为Null
        /// </summary>
        public SubstituteInfo SubstituteInfo
        {
            get
            {
                // Only the exact Substitutes value yields an object. A type that is neither
                // Standard nor Substitutes gives null here and from VersionInfo alike.
                if (_bomEntity.BomType == EnumBOMCatalogType.Substitutes)
                {
                    return (_bomEntity as SubstituteBom).SubstituteInfo;
                }
                return null;
            }
        }

        /// <summary>
        /// BOM状态枚举值
        /// </summary>
        public EnumBomState BomState
        {
            get { return _bomEntity.BomState; }
            set { _bomEntity.BomState = value; }
        }

        /// <summary>
        /// 原BOM状态枚举值
        /// </summary>
        public EnumBomState OrgBomState
        {
            get { return _bomEntity.OrgBomState; }
            set { _bomEntity.OrgBomState = value; }
        }

        /// <summary>
        /// BOM零件事先审批单主表ID
        /// </summary>
        public int ApplyDId
        {
            // ApplyDId, ApplyDetail and SetEcnApplyDid all act on the EcnApply item of the current
            // entity, which its first access creates.
            get { return _bomEntity.EcnApply.ApplyDId; }
            set { _bomEntity.EcnApply.ApplyDId = value; }
        }

        /// <summary>
        /// BOM零件事先审批单主表ID单据引用对象
        /// </summary>
        public SelsaRo.U8.BAS.BE.EcnApplyRefItem ApplyDetail
        {
            get { return _bomEntity.EcnApply.ApplyDetail; }
        }

        /// <summary>
        /// 设置EcnApply
        /// </summary>
        /// <param name="applyCode"></param>
        /// <param name="applySeq"></param>
        public void SetEcnApplyDid(string applyCode, int applySeq)
        {
            _bomEntity.EcnApply.SetEcnApplyDid(applyCode, applySeq);
        }

    }

    /// <summary>
    /// Shared entity over the StandardBomDs header row. Its constructor is internal, so subclasses
    /// must be in the same assembly.
    /// </summary>
    public abstract class BomEntityBase : BusinessEntity, IBomEntity, IDocMasterUserDefinedItems
    {
        protected StandardBomDs _dataSet;
        protected StandardBomDs.StandardBomRow _dataSource;

        internal BomEntityBase(String name, StandardBomDs doObj) : base(name, doObj)
        {
            // Keeps both the dataset and row 0 of StandardBom. The dataset is needed for the
            // BomParent and ComponentOption tables, and the row for the header columns.
            _dataSet = doObj;
            _dataSource = doObj.StandardBom[0];
            _Init(_dataSource);

            // Maps the names used by these setters to the columns they differ from:
            // VoucherTemplateID to VTid, BomState to Status, and OrgBomState to OrgStatus.
            this.BindPropertyToColumn("VoucherTemplateID", "VTid");
            this.BindPropertyToColumn("BomState", "Status");
            this.BindPropertyToColumn("OrgBomState", "OrgStatus");
        }

        ///<summary>
        /// BOM ID
        ///</summary>
        public int BomId
        {
            get { return _dataSource.BomId; }
        }


        /// <summary>
        /// BOM零件事先审批单实体
        /// </summary>
        public EcnApplyItem EcnApply
        {
            get
            {
                var val = _GetDirectDataItem("EcnApply") as EcnApplyItem;
                if (val == null)
                    val = _CreateDirectDataItem("EcnApply") as EcnApplyItem;
                return val;
            }
        }
        ///<summary>
        /// 用于标识一个BOM是标准BOM还是替代BOM SelsaRo.U8.WELNOREN.Common.EnumBOMCatalogType
        ///</summary>
        public EnumBOMCatalogType BomType
        {
            get { return (EnumBOMCatalogType)_dataSource.BomType; }
            set { _SetProperty("BomType", value); }
        }

        /// <summary>
        /// BOM状态ID,用于标识一个BOM状态 SelsaRo.U8.WELNOREN.Common.EnumBomState
        /// </summary>
        public EnumBomState BomState
        {
            get { return (EnumBomState)_dataSource.Status; }
            set { _SetProperty("BomState", value); }
        }

        /// <summary>
        /// 原BOM状态ID  SelsaRo.U8.WELNOREN.Common.EnumBomState
        /// </summary>
        public EnumBomState OrgBomState
        {
            get { return (EnumBomState)_dataSource.OrgStatus; }
            set { _SetProperty("OrgBomState", value); }
        }

        /// <summary>
        /// 单据模板ID
        /// </summary>
        public int VoucherTemplateID
        {
            // A null VTid reads as 0.
            get { return _dataSource.IsVTidNull() ? 0 : _dataSource.VTid; }
            set { _SetProperty("VoucherTemplateID", value); }
        }

        ///<summary>
        ///签回人
        ///</summary>
        public string CloseUser
        {
            get { return _dataSource.CloseUser; }
            set { _SetProperty("CloseUser", value); }
        }

        /// <summary>
        /// 签回日期
        /// </summary>
        public DateTime CloseDate
        {
            get { return _dataSource.CloseDate; }
            set { _SetProperty("CloseDate", value); }
        }

        /// <summary>
        /// 签回时间
        /// </summary>
        public DateTime CloseTime
        {
            get { return _dataSource.CloseTime; }
            set { _SetProperty("CloseTime", value); }
        }

        public string RelsUser
        {
            get { return _dataSource.RelsUser; }
            set { _SetProperty("RelsUser", value); }
        }

        public DateTime RelsTime
        {
            get { return _dataSource.RelsTime; }
            set { _SetProperty("RelsTime", value); }
        }

        public DateTime RelsDate
        {
            get { return _dataSource.RelsDate; }
            set { _SetProperty("RelsDate", value); }
        }

        public DocMasterUserDefinedItems UserDefinedItem
        {
            get
            {
                var val = (DocMasterUserDefinedItems)_GetDirectDataItem("UserDefinedItem");
                if (val == null) val = (DocMasterUserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
                return val;
            }
        }

        /// <summary>
        /// BomItem
        /// </summary>
        public BaseBom Bom
        {
            get
            {
                // Created on first access; _PrepareInnerItemDataSource below supplies its data.
                var val = (BaseBom)_GetInnerDataItem("Bom");
                if (val == null)
                    val = (BaseBom)_CreateInnerDataItem("Bom");
                return val;
            }
        }

        protected override void _PrepareInnerItemDataSource(string itemName, out object objName,
                                                            out object data, out string[] cols)
        {
            // Ignores itemName: every inner item of this entity gets BomParent row 0 as its data,
            // with no object name and no column list, so BomParent must have at least one row.
            objName = null;
            data = _dataSet.BomParent[0];
            cols = null;
        }

        protected void __PrepareDirectItemDataSource_EcnApply(out object objName, out string[] cols)
        {
            objName = "EcnApply";
            cols = null;
        }

        protected void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }

        public override void Delete()
        {
            // A closed BOM cannot be deleted; -1011050 is raised before any row is touched.
            if (BomState == EnumBomState.Closed)
            {
                throw new CheckException(-1011050, this, CResource.CreateResource("U8.BOM.8710001"));
            }
            // Only the header row and the ComponentOption rows are marked deleted here. The loop
            // runs backwards because deleting a row that was only added removes it from the
            // collection, which would shift later indexes in a forward loop.
            _dataSet.StandardBom.Rows[0].Delete();
            var count = _dataSet.ComponentOption.Rows.Count;
            for (int i = count - 1; i>=0; i--)
            {
                _dataSet.ComponentOption.Rows[i].Delete();
            }
        }
    }
}
