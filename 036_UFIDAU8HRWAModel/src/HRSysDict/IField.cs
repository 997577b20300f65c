/*
 * Contract for a field definition: the item's code, name, description and reference object, its
 * display and layout numbers, owning table, integer type code and several integer flags. It also
 * carries CollectionKey from ICollectionEle, so any implementation can be stored in Collection.
 * Field implements it through a reflection binding; the type is exposed here only as the raw
 * ItemType integer.
 */
namespace UFIDA.U8.HR.WA.Model.HRSysDict
{
    public interface IField :ICollectionEle
    {
        string ItemCode
        {
            get;
            set;
        }
        string ItemName
        {
            get;
            set;
        }
        string Description
        {
            get;
            set;
        }
        string ReferenceObj
        {
            get;
            set;
        }
        int ShowOrder
        {
            get;
            set;
        }
        int ItemLen
        {
            get;
            set;
        }
        int ItemDec
        {
            get;
            set;
        }
        int Display
        {
            get;
            set;
        }
        string TableCode
        {
            get;
            set;
        }
        int ItemType
        {
            get;
            set;
        }
        int Rflag
        {
            get;
            set;
        }
        int Nflag
        {
            get;
            set;
        }
        int Sflag
        {
            get;
            set;
        }
        int LastLevelFalg
        {
            get;
            set;
        }
    }
}
