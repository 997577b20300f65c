/*
 * Fills a property grid's uniqueness drop-down for an entity attribute, choosing the list by the
 * kind of entity the attribute belongs to. The list is exclusive, so only offered values can be
 * picked.
 */
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 唯一性类型转换
    /// </summary>
    class UniqueTypeConvert : TypeConverter{
        /// <summary>
        /// 初始化
        /// </summary>
        public UniqueTypeConvert()
            : base()
        {
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Requires the grid instance to be an EntityAttributeBase whose voucher's Entitys
            // contains its EntityID; the lookup result is used without a null check.
            EntityAttributeBase att = context.Instance as EntityAttributeBase;
            Entity entity = att.Voucher.Entitys[att.EntityID] as Entity;
            // Head entities, and body entities of tree-navigation archives, get
            // UniqueTypeToList(true); every other entity gets the false variant.
            if(entity.IsHead)
                return new TypeConverter.StandardValuesCollection(EnumConvert.UniqueTypeToList(true));
            else if(entity.IsBody && entity.Voucher.VoucherType == VoucherType.TreeNavigationArchive)
                return new TypeConverter.StandardValuesCollection(EnumConvert.UniqueTypeToList(true));
            else
                return new TypeConverter.StandardValuesCollection(EnumConvert.UniqueTypeToList(false));
        }
    }

   
 }
