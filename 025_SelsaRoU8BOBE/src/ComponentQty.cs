/*
 * Supplies component quantity inputs to the QualityBase calculation. Each value is taken from the
 * owning component row or, three Owner levels up, from the BaseBom parent. Null scrap columns read
 * as 0, and a component with no ComponentId has no inventory. BatchComponentQty keeps all of this
 * except that it always reports a parent scrap of 0.
 */
using SelsaRo.U8.Framework.BE;
using System.Data;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BO.BE
{
    /// <summary>
    /// 构造单项
    /// </summary>
    public class ComponentQty : SelsaRo.U8.BAS.BE.QualityBase
    {
        public ComponentQty(object aName, System.Data.DataRow aData)
            : base(aName, aData)
        { }



        public ComponentQty(object aName, System.Data.DataRow aData, string[] aColNames)
            : base(aName, aData, aColNames)
        { }

        protected override decimal _ParentScrap
        {
            get
            {
                // Reaches the BaseBom three owners up; a null ParentScrap column is treated as 0
                // rather than read.
                if ((Owner.Owner.Owner as BaseBom).IsPropertyNull("ParentScrap"))
                {
                    return 0;
                }
                return (Owner.Owner.Owner as BaseBom).ParentScrap;
            }
            
        }

        protected override decimal _ComponentScrap
        {
            get
            {
                // The component scrap column is checked for null on the owning component and
                // yields 0 when empty.
                if (Owner.IsPropertyNull("CompScrap"))
                {
                    return 0;
                }
                return (Owner as IComponentProperty).CompScrap;
            }
        }

        protected override InventoryRefItem _Inventory
        {
            get
            {
                // No inventory is returned until a component part is chosen.
                if (this.Owner.IsPropertyNull("ComponentId"))
                {
                    return null;
                }
                return (Owner as IComponentProperty).ComponentPart.Inventory;
            }
        }

        protected override EnumFVFlag _FVFlag
        {
            get { 
                return (Owner as IComponentProperty).FVFlag;
            }
        }

        public decimal Qty
        {
            get
            {
                // Qty exposes BaseQty from QualityBase unchanged.
                return this.BaseQty;
            }

        }

    }

    /// <summary>
    /// 批量构造单项
    /// </summary>
    public class BatchComponentQty : ComponentQty
    {
        public BatchComponentQty(object aName, System.Data.DataRow aData)
            : base(aName, aData)
        { }



        public BatchComponentQty(object aName, System.Data.DataRow aData, string[] aColNames)
            : base(aName, aData, aColNames)
        { }

        protected override decimal _ParentScrap
        {
            get
            {                
                // Always zero, whatever the owning BOM's ParentScrap holds.
                return 0;
            }
        }

    }

    
}
