using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>
    /// The quantity of a document line in its main and auxiliary unit and the conversion rate
    /// between them (columns Qty, AuxQty, ChangeRate of the line's row). GroupType is the unit group
    /// of the line's inventory: 0 a single unit, 1 a fixed rate, 2 a floating rate. A changed
    /// quantity or rate works out the other one by the rate (a changed auxiliary quantity of a
    /// floating rate works out the rate instead), and is raised to the line as "Qty", "AuxQty" or
    /// "ChangeRate". SetQty, SetAuxQty and SetChangeRate write a value alone.
    /// </summary>
    [Serializable]
    public class QtyInfo : BusinessItem
    {
        private int __groupType;

        /// <summary>The names of the quantity's properties (the columns under them).</summary>
        public static class __Property
        {
            public const string Qty = "Qty";
            public const string AuxQty = "AuxQty";
            public const string ChangeRate = "ChangeRate";
        }

        public QtyInfo(DataRow data, string[] cols)
            : base("QtyInfo")
        {
            _Init(data);
        }

        public int GroupType
        {
            get { return __groupType; }
            set { __groupType = value; }
        }

        public decimal Qty
        {
            get { return __Value("Qty"); }
            set { _SetProperty("Qty", value); }
        }

        public decimal AuxQty
        {
            get { return __Value("AuxQty"); }
            set { _SetProperty("AuxQty", value); }
        }

        public decimal ChangeRate
        {
            get { return __Value("ChangeRate"); }
            set { _SetProperty("ChangeRate", value); }
        }

        public void SetQty(decimal qty)
        {
            _SetPropertyValue("Qty", qty);
        }

        public void SetAuxQty(decimal auxQty)
        {
            _SetPropertyValue("AuxQty", auxQty);
        }

        public void SetChangeRate(decimal changeRate)
        {
            _SetPropertyValue("ChangeRate", changeRate);
        }

        private decimal __Value(string name)
        {
            object value = _GetPropertyValue(name);
            return value == null ? 0 : Convert.ToDecimal(value);
        }

        private bool __HasRate
        {
            get { return __groupType != 0 && !IsPropertyNull("ChangeRate") && ChangeRate != 0; }
        }

        private ItemChangeEventArgs __CheckPropertyQty(object oldValue, object newValue)
        {
            if (__HasRate) _SetPropertyValue("AuxQty", Qty / ChangeRate);
            return new ItemChangeEventArgs("Qty");
        }

        private ItemChangeEventArgs __CheckPropertyAuxQty(object oldValue, object newValue)
        {
            if (__groupType == 2 && AuxQty != 0)
                _SetPropertyValue("ChangeRate", Qty / AuxQty);
            else if (__HasRate)
                _SetPropertyValue("Qty", AuxQty * ChangeRate);
            return new ItemChangeEventArgs("AuxQty");
        }

        private ItemChangeEventArgs __CheckPropertyChangeRate(object oldValue, object newValue)
        {
            if (__HasRate) _SetPropertyValue("AuxQty", Qty / ChangeRate);
            return new ItemChangeEventArgs("ChangeRate");
        }
    }
}
