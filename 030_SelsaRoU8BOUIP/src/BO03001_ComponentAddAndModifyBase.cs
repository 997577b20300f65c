/*
 * Backs a component add or modify entry whose parent parameter is a BOM component entity. The
 * form's component properties read and write through a single ComponentProxy. The substitute tab
 * reaches the component's Substitutes collection through a row cursor, _CurrentDetailPropertyRow.
 * _InitEntryDataEx must run first, because it builds the component proxy and captures the entity's
 * DataObject, which QueryClose later returns under EntityDataSet. The substitute members and the
 * detail XML both move through rows by setting that cursor, so whichever row it points at is the
 * one every __detailD member touches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.BO.UIP
{
    public abstract class BO03001_ComponentAddAndModifyBase : BO03001_EntryBase
    {
        /// <summary>
        /// Reference to the entity's DataObject taken in _InitEntryDataEx and returned by
        /// QueryClose under the EntityDataSet key.
        /// </summary>
        private object __copyData;
        /// <summary>
        /// Proxy for the component itself, created once in _InitEntryDataEx. Every component
        /// property below goes through it, so reading one before initialisation throws a
        /// NullReferenceException.
        /// </summary>
        private ComponentProxy __cmpProxy;
        /// <summary>
        /// Cached proxy for one substitute row; _CurrentSubProxy replaces it whenever it no longer
        /// wraps the entity at the current row.
        /// </summary>
        private ComponentSubstituteProxy __subProxy;
        protected ComponentSubstituteCollection _Details
        {
            get
            {
                // Goes through _Component, so it throws a NullReferenceException when the parent
                // parameter is not an IComponentProperty; DeleteDetail relies on this to report a
                // missing entity.
                return _Component.Substitutes;
            }
        }

        protected override void _InitEntryDataEx(object data)
        {
            // The as cast gives null if the component is not a BusinessEntity, and reading
            // DataObject would then throw, so the component must be one.
            __copyData = (this._Component as BusinessEntity).DataObject;
            // InitEntryData in the base class stores _ParentPara before calling this method, so
            // _Component is already available here.
            __cmpProxy = new ComponentProxy(_Component);
        }

        protected ComponentProxy _ComponentProperty
        {
            get
            {
                return __cmpProxy;
            }
        }

        /// <summary>
        /// Each component property from here to Remark is a string pass-through to __cmpProxy; this
        /// class does no parsing, so any conversion of the text is left to the proxy.
        /// </summary>
        public String SortSeq
        {
            get
            {
                return __cmpProxy.SortSeq;
            }
            set
            {
                __cmpProxy.SortSeq = value;
            }
        }

        /// <summary>
        /// OpSeq is virtual, unlike its neighbours, so a derived entry can change how the operation
        /// sequence is read or written.
        /// </summary>
        public virtual string OpSeq
        {
            get
            {
                return __cmpProxy.OpSeq;
            }
            set
            {
                __cmpProxy.OpSeq = value;
            }
        }

        /// <summary>
        /// The inventory descriptors are read-only here and come from the part behind the
        /// component, as chosen through SetComponentId.
        /// </summary>
        public String InvCode
        {
            get
            {
                return __cmpProxy.PartProperty.InvCode;
            }
        }

        public String InvAddCode
        {
            get
            {
                return __cmpProxy.PartProperty.InvAddCode;
            }
        }

        public String InvName
        {
            get
            {
                return __cmpProxy.PartProperty.InvName;
            }
        }

        public String InvStd
        {
            get
            {
                return __cmpProxy.PartProperty.InvStd;
            }
        }

        public String BasEngineerFigNo
        {
            get
            {
                return __cmpProxy.PartProperty.BasEngineerFigNo;
            }
        }

        public String InvUnit
        {
            get
            {
                return __cmpProxy.PartProperty.InvUnit;
            }
        }

        public String InvUnitName
        {
            get
            {
                return __cmpProxy.PartProperty.InvUnitName;
            }
        }

        /// <summary>
        /// The numerator and denominator are edited separately as text; Qty below is exposed only
        /// for reading.
        /// </summary>
        public String BaseQtyN
        {
            get
            {
                return __cmpProxy.BaseQtyN;
            }
            set
            {
                __cmpProxy.BaseQtyN = value;
            }
        }

        public String BaseQtyD
        {
            get
            {
                return __cmpProxy.BaseQtyD;
            }
            set
            {
                __cmpProxy.BaseQtyD = value;
            }
        }

        public String CompScrap
        {
            get
            {
                return __cmpProxy.CompScrap;
            }
            set
            {
                __cmpProxy.CompScrap = value;
            }
        }

        /// <summary>
        /// Read-only: the form edits BaseQtyN, BaseQtyD and CompScrap, but Qty has no setter here.
        /// </summary>
        public String Qty
        {
            get
            {
                return __cmpProxy.Qty;
            }
        }

        public String FVFlag
        {
            get
            {
                return __cmpProxy.FVFlag;
            }
            set
            {
                __cmpProxy.FVFlag = value;
            }
        }

        public String WIPType
        {
            get
            {
                return __cmpProxy.WIPType;
            }
            set
            {
                __cmpProxy.WIPType = value;
            }
        }

        public String EffBegDate
        {
            get
            {
                return __cmpProxy.EffBegDate;
            }
            set
            {
                __cmpProxy.EffBegDate = value;
            }
        }

        public String EffEndDate
        {
            get
            {
                return __cmpProxy.EffEndDate;
            }
            set
            {
                __cmpProxy.EffEndDate = value;
            }
        }

        public String Offset
        {
            get
            {
                return __cmpProxy.Offset;
            }
            set
            {
                __cmpProxy.Offset = value;
            }
        }

        public String PlanRate
        {
            get
            {
                return __cmpProxy.PlanRate;
            }
            set
            {
                __cmpProxy.PlanRate = value;
            }
        }

        public String ByproductFlag
        {
            get
            {
                return __cmpProxy.ByproductFlag;
            }
            set
            {
                __cmpProxy.ByproductFlag = value;
            }
        }

        public String ProductType
        {
            get
            {
                return __cmpProxy.ProductType;
            }
            set
            {
                __cmpProxy.ProductType = value;
            }
        }

        public String AccuCostFlag
        {
            get
            {
                return __cmpProxy.AccuCostFlag;
            }
            set
            {
                __cmpProxy.AccuCostFlag = value;
            }
        }

        public String OptionalFlag
        {
            get
            {
                return __cmpProxy.OptionalFlag;
            }
            set
            {
                __cmpProxy.OptionalFlag = value;
            }
        }

        public String MutexRule
        {
            get
            {
                return __cmpProxy.MutexRule;
            }
            set
            {
                __cmpProxy.MutexRule = value;
            }
        }

        public String WhCode
        {
            get
            {
                return __cmpProxy.WhCode;
            }
            set
            {
                __cmpProxy.WhCode = value;
            }
        }

        /// <summary>
        /// Name views such as WhName and DeptName have no setters; the form edits WhCode or
        /// DeptCode and reads the name back from the proxy.
        /// </summary>
        public String WhName
        {
            get
            {
                return __cmpProxy.WhName;
            }
        }

        public String DeptCode
        {
            get
            {
                return __cmpProxy.DeptCode;
            }
            set
            {
                __cmpProxy.DeptCode = value;
            }
        }

        public String DeptName
        {
            get
            {
                return __cmpProxy.DeptName;
            }
        }

        /// <summary>
        /// SubFlag is read-only here; substitutes themselves are edited through the substitute tab
        /// members below.
        /// </summary>
        public String SubFlag
        {
            get
            {
                return __cmpProxy.SubFlag;
            }
        }

        public String SubDate
        {
            get
            {
                return __cmpProxy.PartProperty.SubDate;
            }
        }

        /// <summary>
        /// index selects a free item of the component's part; the allowed range is whatever the
        /// proxy's PartProperty accepts.
        /// </summary>
        public String GetInvFreeProperty(int index)
        {
            return __cmpProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        public String GetUserDefinedItemProperty(int index)
        {
            return __cmpProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        /// <summary>
        /// Changes the part the component refers to, given its inventory code and free item values;
        /// the inventory properties above then read from that part.
        /// </summary>
        public void SetComponentId(string invCode, string[] freeItem)
        {
            __cmpProxy.SetComponentId(invCode, freeItem);
        }

        public String Remark
        {
            get
            {
                return __cmpProxy.Remark;
            }
            set
            {
                __cmpProxy.Remark = value;
            }
        }

        /// <summary>
        /// The group and auxiliary-unit members use _ComponentProperty, which returns the same
        /// __cmpProxy field the members above use directly.
        /// </summary>
        public String GroupCode
        {
            get
            {
                return _ComponentProperty.PartProperty.GroupCode;
            }
        }

        public String GroupName
        {
            get
            {
                return _ComponentProperty.PartProperty.GroupName;
            }
        }

        public String GroupType
        {
            get
            {
                return _ComponentProperty.PartProperty.GroupType;
            }
        }

        public String ChangeRate
        {
            get
            {
                return _ComponentProperty.ChangeRate;
            }
            set
            {
                _ComponentProperty.ChangeRate = value;
            }
        }

        public String AuxUnitCode
        {
            get
            {
                return _ComponentProperty.AuxUnitCode;
            }
            set
            {
                _ComponentProperty.AuxUnitCode = value;
            }
        }

        public String AuxUnitName
        {
            get
            {
                return _ComponentProperty.AuxUnitName;
            }
        }

        public String AuxBaseQtyN
        {
            get
            {
                return _ComponentProperty.AuxBaseQtyN;
            }
            set
            {
                _ComponentProperty.AuxBaseQtyN = value;
            }
        }

        public String AuxQty
        {
            get
            {
                return _ComponentProperty.AuxQty;
            }
        }

        /// <summary>
        /// Reads a component user-defined item by index through IDocDetailUserDefinedItems. The
        /// item must be non-null, because ToString is called on it.
        /// </summary>
        public String GetDefineProperty(int index)
        {
            return (this._Component as IDocDetailUserDefinedItems).UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// Writes the string into the entity's user-defined item at index without any conversion.
        /// </summary>
        public void SetDefineProperty(int index, String val)
        {
            (this._Component as IDocDetailUserDefinedItems).UserDefinedItem[index] = val;
        }

        #region 子件替代页签逻辑
        /// <summary>
        /// Substitute-tab members read and write the substitute at _CurrentDetailPropertyRow
        /// through _CurrentSubProxy, so the cursor must point at the intended row before any of
        /// them is used.
        /// </summary>
        protected string __detailDSequence
        {
            get
            {
                return _CurrentSubProxy.Sequence;
            }
            set
            {
                _CurrentSubProxy.Sequence = value;
            }
        }

        protected string __detailDEffBegDate
        {
            get
            {
                return _CurrentSubProxy.EffBegDate;
            }
            set
            {
                _CurrentSubProxy.EffBegDate = value;
            }
        }

        protected string __detailDEffEndDate
        {
            get
            {
                return _CurrentSubProxy.EffEndDate;
            }
            set
            {
                _CurrentSubProxy.EffEndDate = value;
            }
        }

        protected string __detailDFactor
        {
            get
            {
                return _CurrentSubProxy.Factor;
            }
            set
            {
                _CurrentSubProxy.Factor = value;
            }
        }

        /// <summary>
        /// Substitute inventory data is read-only and comes from the substitute's own part, not
        /// from the component's.
        /// </summary>
        protected string __detailDInvCode
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvCode;
            }
        }

        protected string __detailDInvAddCode
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvAddCode;
            }
        }

        protected string __GetDetailDInvFreeProperty(int index)
        {
            return _CurrentSubProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        protected string __GetDetailDInvDefineProperty(int index)
        {
            return _CurrentSubProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        /// <summary>
        /// Unlike the component side, substitute rows also expose their part's GetBStrFreeProperty
        /// values.
        /// </summary>
        protected string __GetDetailDBStrFreeProperty(int index)
        {
            return _CurrentSubProxy.PartProperty.GetBStrFreeProperty(index);
        }

        protected string __detailDInvName
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvName;
            }
        }

        protected string __detailDInvStd
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvStd;
            }
        }

        protected string __detailDBasEngineerFigNo
        {
            get
            {
                return _CurrentSubProxy.PartProperty.BasEngineerFigNo;
            }
        }

        protected string __detailDInvUnit
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvUnit;
            }
        }

        protected string __detailDInvUnitName
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvUnitName;
            }
        }

        protected string __detailDReplaceFlag
        {
            get { return _CurrentSubProxy.ReplaceFlag; }
            set { _CurrentSubProxy.ReplaceFlag = value; }
        }

        /// <summary>
        /// Sets the part of the substitute at row from an inventory code and free item values.
        /// </summary>
        public void SetComponentSubstituteId(int row, string invCode, string[] freeItem)
        {
            // The component's own part must be a valid reference first; an invalid one throws
            // CheckException before any substitute is changed.
            _CheckComponentPart();
            // For the cursor row the change goes through the cached proxy; any other row is set on
            // its entity directly and the cursor is not moved. For example, with the cursor at 2,
            // a call for row 5 calls _Details[5].SetPartId and the cursor stays at 2.
            if (row == _CurrentDetailPropertyRow)
            {
                _CurrentSubProxy.SetComponentSubstituteId(invCode, freeItem);
            }
            else
            {
                _Details[row].SetPartId(invCode, freeItem);
            }
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "BO01001_ComponentSubstituteDetail";
            // With no component the grid gets an empty data string, but true is still returned.
            if (_Component == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator XML = new XmlDataCreator();
            int count = _Details.Count;
            // Setting _CurrentDetailPropertyRow makes _CurrentSubProxy rebind to row i. The cursor
            // is left at the last row, Count-1, so three substitutes leave it at 2. With zero
            // substitutes it stays where it was.
            for (int i = 0; i < count; i++)
            {
                _CurrentDetailPropertyRow = i;
                XML.NewDataRow();
                _CurrentSubProxy.AppendStandardXmlData(XML, true);
                // The same substitute's user-defined items go into the same XML row, after its
                // standard fields.
                new DetailUserDefineItemPropertyProxy(_CurrentSubstitute).AppendStandardXmlData(XML, true);
                XML.EndDataRow();
            }
            dataXml = XML.PushData();
            return true;
        }

        /// <summary>
        /// Grid row count equals the number of substitutes, matching the rows written by
        /// _ApplyDetailXmlSchemaAndData.
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                return _Details.Count;
            }
        }

        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable t = new Hashtable();
            // The EntityDataSet entry is filled whether isOk is true or false.
            t["EntityDataSet"] = __copyData;
            data = t;
            if (isOk)
            {
                try
                {
                    (_Component as BusinessEntity).CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException rEx)
                {
                    // A RowStructureIntegrityException from the check is only traced and the
                    // method still returns true, so an integrity failure does not keep the form
                    // open.
                    Utils.TraceWriteException(rEx, GetType().FullName, "QueryClose");
                }
            }
            return true;
        }

        /// <summary>
        /// Null when the parent parameter is missing or is not an IComponentProperty; in that case
        /// both XML methods return empty data.
        /// </summary>
        protected IComponentProperty _Component
        {
            get
            {
                return _ParentPara as IComponentProperty;
            }
        }

        /// <summary>
        /// The proxy is rebuilt only when missing or bound to another substitute row. It is rebuilt
        /// when the row index changes, so callers that change _CurrentDetailPropertyRow get the
        /// proxy for the new row through SameTargetInstance.
        /// </summary>
        protected ComponentSubstituteProxy _CurrentSubProxy
        {
            get
            {
                // Both the test and the rebuild index Substitutes with the current row, so the
                // cursor must be a valid row index before any substitute member is read.
                if (__subProxy == null || !__subProxy.SameTargetInstance(_Component.Substitutes[_CurrentDetailPropertyRow]))
                {
                    __subProxy = new ComponentSubstituteProxy(_Component.Substitutes[_CurrentDetailPropertyRow]);
                }
                return __subProxy;
            }
        }

        /// <summary>
        /// Shared by the substitute setter; it uses the same message resource as the add entry's
        /// Save check.
        /// </summary>
        protected void _CheckComponentPart()
        {
            if (PartRef.Instance.IsInvalidRefItem(_Component.ComponentPart))
            {
                throw new CheckException(_Component as BusinessEntity, CResource.CreateResource("U8.BOM.1011083"));
            }
        }

        /// <summary>
        /// Removes the substitute at row from the entity first and then calls
        /// _SynchroDataSortDelete(row) with the same index.
        /// </summary>
        public override void DeleteDetail(int row)
        {
            IBusinessRowItemContainer Details = null;
            try
            {
                Details = this._Details;
            }
            catch (NullReferenceException ex)
            {
                // A missing component surfaces as a NullReferenceException from _Details. It is
                // rethrown as UFRunTimeException with the original as the inner exception.
                throw new UFRunTimeException("Some bom component entity object is null", ex);
            }
            Details.Remove(row);
            _SynchroDataSortDelete(row);
        }

        /// <summary>
        /// The entity at the cursor row, used where no proxy is needed: the user-defined item
        /// accessors and the detail XML.
        /// </summary>
        protected ComponentSubstitute _CurrentSubstitute
        {
            get
            {
                return _Component.Substitutes[_CurrentDetailPropertyRow];
            }
        }

        /// <summary>
        /// The item must be non-null because ToString is called on it; the setter below stores the
        /// string as given.
        /// </summary>
        protected string __GetDetailDDefineProperty(int index)
        {
            return _CurrentSubstitute.UserDefinedItem[index].ToString();
        }

        protected void __SetDetailDDefineProperty(int index, String val)
        {
            _CurrentSubstitute.UserDefinedItem[index] = val;
        }
        #endregion 子件替代页签逻辑
    }
}
