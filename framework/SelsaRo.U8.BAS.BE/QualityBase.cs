using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>
    /// The quantity of a component per its parent (columns BaseQtyN / BaseQtyD, AuxBaseQtyN in the
    /// auxiliary unit, ChangeRate between the two) and the quantity that comes of it: the
    /// numerator over the denominator, grown by the component's scrap and, for a component that
    /// varies with its parent, divided by what the parent's scrap leaves. A changed numerator,
    /// denominator or auxiliary numerator is raised to the component as "Qualitys", a changed rate
    /// as "ChangeRate", a changed auxiliary unit (which takes its rate) as "AuxUnitCode"; each carries the changed column in NewData["ChangedItem"].
    /// </summary>
    [Serializable]
    public abstract class QualityBase : BusinessItem
    {
        protected decimal __qty;
        protected decimal __auxQty;

        protected QualityBase(object aName, DataRow aData)
            : this(aName, aData, null)
        {
        }

        protected QualityBase(object aName, DataRow aData, string[] aColNames)
            : base(Convert.ToString(aName))
        {
            _Init(aData);
        }

        protected abstract decimal _ParentScrap { get; }

        protected abstract decimal _ComponentScrap { get; }

        protected abstract InventoryRefItem _Inventory { get; }

        protected abstract EnumFVFlag _FVFlag { get; }

        protected virtual int _QtyScale
        {
            get { return ScaleRef.Instance.QtyScale.Scale; }
        }

        protected virtual int _AuxQtyScale
        {
            get { return ScaleRef.Instance.AuxQtyScale.Scale; }
        }

        public decimal BaseQtyN
        {
            get { return __Value("BaseQtyN"); }
            set { _SetProperty("BaseQtyN", value); }
        }

        public decimal BaseQtyD
        {
            get { return __Value("BaseQtyD"); }
            set { _SetProperty("BaseQtyD", value); }
        }

        public decimal AuxBaseQtyN
        {
            get { return __Value("AuxBaseQtyN"); }
            set { _SetProperty("AuxBaseQtyN", value); }
        }

        public decimal ChangeRate
        {
            get { return __Value("ChangeRate"); }
            set { _SetProperty("ChangeRate", value); }
        }

        /// <summary>The auxiliary unit; a change takes the unit's rate to the main unit.</summary>
        public string AuxUnitCode
        {
            get { return (string)_GetPropertyValue("AuxUnitCode"); }
            set { _SetProperty("AuxUnitCode", value); }
        }

        public MetricUnitRefItem AuxUnit
        {
            get { return IsPropertyNull("AuxUnitCode") ? null : MetricUnitRef.Instance[AuxUnitCode]; }
        }

        /// <summary>The quantity per parent, scrap included, at the quantity scale.</summary>
        public decimal BaseQty
        {
            get
            {
                __CalcDisplayQtys();
                return __qty;
            }
        }

        /// <summary>The auxiliary quantity per parent, scrap included, at the auxiliary scale.</summary>
        public decimal AuxQty
        {
            get
            {
                __CalcDisplayQtys();
                return __auxQty;
            }
        }

        /// <summary>
        /// After the component's part changed: the rate becomes that of its inventory's
        /// auxiliary unit, or none (and no auxiliary numerator) when it has no auxiliary unit.
        /// </summary>
        public void ReCalcByInventory()
        {
            InventoryRefItem inventory = _Inventory;
            if (inventory == null || inventory.IsPropertyNull("ChangeRate"))
            {
                SetPropertyNull("ChangeRate");
                SetPropertyNull("AuxBaseQtyN");
                return;
            }
            _SetPropertyValue("ChangeRate", inventory.ChangeRate);
            if (!IsPropertyNull("BaseQtyN") && inventory.ChangeRate != 0)
                _SetPropertyValue("AuxBaseQtyN", DataConvertor.Round(BaseQtyN / inventory.ChangeRate, _AuxQtyScale));
        }

        /// <summary>Works out BaseQty and AuxQty; they stay as they were while the denominator is empty or 0.</summary>
        protected virtual void __CalcDisplayQtys()
        {
            if (IsPropertyNull("BaseQtyD") || BaseQtyD == 0)
                return;
            decimal scrap = (1 + _ComponentScrap / 100) / (_FVFlag == EnumFVFlag.FloatType ? 1 - _ParentScrap / 100 : 1);
            if (!IsPropertyNull("BaseQtyN"))
            {
                bool byAux = !IsPropertyNull("AuxBaseQtyN") && AuxBaseQtyN != 0 && !IsPropertyNull("ChangeRate") && ChangeRate != 0;
                __qty = DataConvertor.Round((byAux ? AuxBaseQtyN * ChangeRate : BaseQtyN) / BaseQtyD * scrap, _QtyScale);
            }
            if (!IsPropertyNull("AuxBaseQtyN"))
                __auxQty = DataConvertor.Round(AuxBaseQtyN / BaseQtyD * scrap, _AuxQtyScale);
        }

        private decimal __Value(string name)
        {
            object value = _GetPropertyValue(name);
            return value == null ? 0 : Convert.ToDecimal(value);
        }

        private ItemChangeEventArgs __CheckFactorQualitys(ItemChangeEventArgs args)
        {
            string changed = (string)args.NewData["ChangedItem"];
            ItemChangeEventArgs raised;
            if (changed == "ChangeRate")
                raised = new ItemChangeEventArgs("ChangeRate");
            else if (changed == "AuxUnitCode")
            {
                MetricUnitRefItem unit = AuxUnit;
                if (unit != null && !unit.IsPropertyNull("ChangeRate")) _SetPropertyValue("ChangeRate", unit.ChangeRate);
                raised = new ItemChangeEventArgs("AuxUnitCode");
            }
            else if (changed == "BaseQtyN" || changed == "BaseQtyD" || changed == "AuxBaseQtyN")
                raised = new ItemChangeEventArgs("Qualitys");
            else
                return null;
            raised.NewData["ChangedItem"] = changed;
            return raised;
        }
    }
}
