/*
 * Defines the field data type codes and Field, which keeps a field definition's values inside a
 * reflection binding created for the class name "UfHrXTGL.clsHrSysItemDict". Each property reads
 * or writes one named property through GetProperty and SetProperty, converting numbers with
 * Convert.ToInt32 and text with ToString. The constructors fill a fresh binding with defaults,
 * copy from another IField or from explicit arguments, or attach an object passed in. DataType
 * maps between the integer ItemType and FieldDataType, and CollectionKey exposes ItemCode so a
 * View can index fields by it.
 */
using System;

namespace UFIDA.U8.HR.WA.Model
{
    /// <summary>
    /// Each member's numeric value equals the ItemType code it stands for. Codes 7, 8, 10, 11 and
    /// 14 have no member.
    /// </summary>
    public enum FieldDataType
    {
        /// <summary>
        /// 字符型
        /// </summary>
        Char = 1,
        /// <summary>
        /// 可变字符型
        /// </summary>
        Varchar = 2,
        /// <summary>
        /// 整型
        /// </summary>
        Int = 3,
        /// <summary>
        /// 数字型
        /// </summary>
        Numeric = 4,
        /// <summary>
        /// 日期型
        /// </summary>
        UFDate = 5,
        /// <summary>
        /// 逻辑型
        /// </summary>
        Bit = 6,
        /// <summary>
        /// 参照型
        /// </summary>
        UFreference = 9,
        /// <summary>
        /// 文本型
        /// </summary>
        UFtext = 12,
        UFUID = 13,
        Timestamp = 15
    }
}

namespace UFIDA.U8.HR.WA.Model.HRSysDict
{
    /*
     * "UFIDA.U8.HR.WA.Model.HRSysDict.Field"
     * */
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Field : IField
    {
        /// <summary>
        /// All field values live in this binding; Field holds no other state.
        /// </summary>
        private global::EVVOLIN.HR.PR.Reflection.ReflectionBinding _fld;

        public Field()
        {
            // The binding is created with true here and in the other two constructors that build a
            // new definition. Only Field(object) passes false.
            _fld = new global::EVVOLIN.HR.PR.Reflection.ReflectionBinding("UfHrXTGL.clsHrSysItemDict", true);

            // Defaults are empty text, zero numbers, Sflag 1, and DataType Char, which writes
            // ItemType 1.
            ItemCode = "";
            ItemName = "";
            Description = "";
            ReferenceObj = "";
            ShowOrder = 0;
            ItemLen = 0;
            ItemDec = 0;
            Display = 0;
            TableCode = "";
            DataType = FieldDataType.Char;
            Rflag = 0;
            Sflag = 1;
            Nflag = 0;
            LastLevelFalg = 0;
        }
        public Field(object fld)
        {
            // Wraps an existing object by handing it to the binding as ClassValue, which is also
            // what the ClassValue property returns. No defaults are written.
            _fld = new global::EVVOLIN.HR.PR.Reflection.ReflectionBinding("UfHrXTGL.clsHrSysItemDict", false);
            _fld.ClassValue = fld;
        }
        public Field(IField fld)
        {
            _fld = new global::EVVOLIN.HR.PR.Reflection.ReflectionBinding("UfHrXTGL.clsHrSysItemDict", true);
            // Copies ItemType as the raw integer, so codes outside FieldDataType survive. Copying
            // through DataType would turn them into 2.
            ItemCode = fld.ItemCode;
            ItemName = fld.ItemName;
            Description = fld.Description;
            ReferenceObj = fld.ReferenceObj;
            ShowOrder = fld.ShowOrder;
            ItemLen = fld.ItemLen;
            ItemDec = fld.ItemDec;
            Display = fld.Display;
            TableCode = fld.TableCode;
            ItemType = fld.ItemType;
            Rflag = fld.Rflag;
            Sflag = fld.Sflag;
            Nflag = fld.Nflag;
            LastLevelFalg = fld.LastLevelFalg;
        }
        public Field(string itemcode, string itemname, string desc, string refobject, int showorder, int itemlen, int itemdec, int display, string tablecode, int datatype, int rflag, int sflag, int nflag, int lastlevelflag,EntityState state)
        {
            _fld = new global::EVVOLIN.HR.PR.Reflection.ReflectionBinding("UfHrXTGL.clsHrSysItemDict", true);
            ItemCode = itemcode;
            ItemName = itemname;
            Description = desc;
            ReferenceObj = refobject;
            ShowOrder = showorder;
            ItemLen = itemlen;
            ItemDec = itemdec;
            Display = display;
            TableCode = tablecode;
            // datatype is written straight to ItemType without the DataType mapping, so any
            // integer is kept.
            _fld.SetProperty("ItemType", datatype);
            Rflag = rflag;
            Sflag = sflag;
            Nflag = nflag;
            LastLevelFalg = lastlevelflag;
        }
        public object ClassValue
        {
            // Returns whatever the binding exposes as its ClassValue, which for Field(object) is
            // the wrapped object.
            get { return _fld.ClassValue; }
        }


        public string CollectionKey
        {
            // View and Collection key fields by this value lowercased, so two fields whose
            // ItemCodes differ only in case collide.
            get { return ItemCode; }
        }

        public string ItemCode
        {
            get
            {
                // ToString on the returned object throws NullReferenceException if the binding
                // returns null. The same holds for the other text properties.
                return _fld.GetProperty("ItemCode").ToString();
            }
            set
            {
                _fld.SetProperty("ItemCode", value);
            }
        }

        public string ItemName
        {
            get
            {
                return _fld.GetProperty("ItemName").ToString();
            }
            set
            {
                _fld.SetProperty("ItemName", value);
            }
        }

        public string Description
        {
            get
            {
                return _fld.GetProperty("Description").ToString();
            }
            set
            {
                _fld.SetProperty("Description", value);
            }
        }

        public string ReferenceObj
        {
            get
            {
                return _fld.GetProperty("ReferenceObj").ToString();
            }
            set{
                _fld.SetProperty("ReferenceObj", value);
            }
        }

        public int ShowOrder
        {
            get
            {
                // Convert.ToInt32 turns a null result into 0 and throws for text that is not an
                // integer. The other int properties read the same way.
                return Convert.ToInt32(_fld.GetProperty("ShowOrder"));
            }
            set
            {
                _fld.SetProperty("ShowOrder", value);
            }
        }

        public int ItemLen
        {
            get
            {
                return Convert.ToInt32(_fld.GetProperty("ItemLen"));
            }
            set
            {
                _fld.SetProperty("ItemLen", value);
            }
        }

        public int ItemDec
        {
            get
            {
                return Convert.ToInt32(_fld.GetProperty("ItemDec"));
            }
            set
            {
                _fld.SetProperty("ItemDec", value);
            }
        }

        public int Display
        {
            get
            {
                return Convert.ToInt32(_fld.GetProperty("Display"));
            }
            set
            {
                _fld.SetProperty("Display", value);
            }
        }

        public string TableCode
        {
            get
            {
                return _fld.GetProperty("TableCode").ToString();
            }
            set
            {
                _fld.SetProperty("TableCode", value);
            }
        }

        public int ItemType
        {
            get
            {
                return Convert.ToInt32(_fld.GetProperty("ItemType")); ;
            }
            set
            {
                _fld.SetProperty("ItemType", value);
            }
        }
        public FieldDataType DataType
        {
            get
            {
                // Codes not listed below keep this Varchar default: 9 gives UFreference, while 7
                // gives Varchar.
                FieldDataType type = FieldDataType.Varchar;
                switch (Convert.ToInt32(_fld.GetProperty("ItemType")))
                {
                    case 1:
                        type = FieldDataType.Char;
                        break;
                    case 2:
                        type = FieldDataType.Varchar;
                        break;
                    case 3:
                        type = FieldDataType.Int;
                        break;
                    case 4:
                        type = FieldDataType.Numeric;
                        break;
                    case 5:
                        type = FieldDataType.UFDate;
                        break;
                    case 6:
                        type = FieldDataType.Bit;
                        break;
                    case 9:
                        type = FieldDataType.UFreference;
                        break;
                    case 12:
                        type = FieldDataType.UFtext;
                        break;
                    case 13:
                        type = FieldDataType.UFUID;
                        break;
                    case 15:
                        type = FieldDataType.Timestamp;
                        break;
                }
                return type;
            }
            set
            {
                // A value outside the enum, such as (FieldDataType)7, matches no case and writes
                // 2.
                int itemtype = 2;// FieldDataType.Varchar;
                switch (value)
                {
                    case FieldDataType.Char:
                        itemtype = 1;
                        break;
                    case FieldDataType.Varchar:
                        itemtype = 2;
                        break;
                    case FieldDataType.Int:
                        itemtype = 3;
                        break;
                    case FieldDataType.Numeric:
                        itemtype = 4;
                        break;
                    case FieldDataType.UFDate:
                        itemtype = 5;
                        break;
                    case FieldDataType.Bit:
                        itemtype = 6;
                        break;
                    case FieldDataType.UFreference:
                        itemtype = 9;
                        break;
                    case FieldDataType.UFtext:
                        itemtype = 12;
                        break;
                    case FieldDataType.UFUID:
                        itemtype = 13;
                        break;
                    case FieldDataType.Timestamp:
                        itemtype = 15;
                        break;
                }
                // Because each member's value equals its code, a defined member is written as its
                // own number, for example UFtext → 12.
                _fld.SetProperty("ItemType", itemtype);
            }
        }
        public int Rflag
        {
            get
            {
                return Convert.ToInt32(_fld.GetProperty("Rflag"));
            }
            set
            {
                _fld.SetProperty("Rflag", value);
            }
        }

        public int Nflag
        {
            get
            {
                return Convert.ToInt32(_fld.GetProperty("Nflag"));
            }
            set
            {
                _fld.SetProperty("Nflag", value);
            }
        }

        public int Sflag
        {
            get
            {
                return Convert.ToInt32(_fld.GetProperty("Sflag"));
            }
            set
            {
                _fld.SetProperty("Sflag", value);
            }
        }

        public int LastLevelFalg
        {
            get
            {
                return Convert.ToInt32(_fld.GetProperty("LastLevelFalg"));
            }
            set
            {
                _fld.SetProperty("LastLevelFalg", value);
            }
        }
    }
}
