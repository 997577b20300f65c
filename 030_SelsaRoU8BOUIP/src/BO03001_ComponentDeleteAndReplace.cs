/*
 * Shared base for the delete and replace entries, which act on an absComponentFilter held as the
 * parent parameter rather than on a component entity. Its properties turn the filter's typed
 * fields into strings for the form and back again. A zero sort sequence and a minimum effective
 * date show as empty. Empty input resets those fields to zero, today's range or the system date.
 * Part details are read from the filter's part and its inventory, and the detail grid gets no
 * data.
 */
using System;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BO.UIP
{
    public abstract class BO03001_ComponentDeleteAndReplace : BO03001_EntryBase
    {
        /// <summary>
        /// Filter object captured at initialisation and exposed through _FilterCopied; the delete
        /// entry's QueryClose returns it.
        /// </summary>
        private absComponentFilter __copyData;
        public String SortSeq
        {
            get
            {
                // Zero stands for no sort sequence: 0 reads as an empty string and 20 reads as
                // "20". Empty input writes 0 back, and any other text goes through
                // DataConvertor.ToInt32.
                if (_Filter.SortSeq != 0)
                {
                    return _Filter.SortSeq.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (value == string.Empty)
                {
                    _Filter.SortSeq = 0;
                    return;
                }
                _Filter.SortSeq = DataConvertor.ToInt32(value);
            }
        }

        public string OpSeq
        {
            get
            {
                // Unlike SortSeq, the text is stored on the filter as given, with no conversion
                // and no special empty case.
                return _Filter.OpSeq.ToString();
            }
            set
            {
                _Filter.OpSeq = value;
            }
        }

        public String InvCode
        {
            get
            {
                return _Filter.Part.InvCode;
            }
        }

        public String InvAddCode
        {
            get
            {
                return _Filter.Part.Inventory.InvAddCode;
            }
        }

        public String InvName
        {
            get
            {
                return _Filter.Part.Inventory.InvName;
            }
        }

        public String InvStd
        {
            get
            {
                return _Filter.Part.Inventory.InvStd;
            }
        }

        public String BasEngineerFigNo
        {
            get
            {
                return _Filter.Part.BasEngineerFigNo;
            }
        }

        public String InvUnit
        {
            get
            {
                return _Filter.Part.Inventory.ComUnitCode;
            }
        }

        public String InvUnitName
        {
            get
            {
                // The unit name is looked up in MetricUnitRef by the inventory's ComUnitCode each
                // time it is read.
                return MetricUnitRef.Instance[InvUnit].UnitName;
            }
        }

        public String GetInvFreeProperty(int index)
        {
            // Free items come from the part itself, while user-defined items come from its
            // inventory.
            return _Filter.Part.PartFreeItems[index];
        }

        public String GetUserDefinedItemProperty(int index)
        {
            return _Filter.Part.Inventory.InvDefined[index].ToString();
        }

        public String DateRange
        {
            get
            {
                // Shown as the enum's display text. Empty input selects today, and any other text
                // is mapped back through the EnumDateSelectRange display values.
                return _GetDisplayValue(_Filter.DateRange);
            }
            set
            {
                if (value == string.Empty)
                {
                    _Filter.DateRange = EnumDateSelectRange.today;
                    return;
                }
                _Filter.DateRange = (EnumDateSelectRange)_GetEnumValueFromDisplayValue(
                    SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDateSelectRange, value);
            }
        }

        public String EffDate
        {
            get
            {
                // DateTime.MinValue means no date and shows as empty; any other date uses the long
                // date format of the current culture.
                if (_Filter.EffDate != DateTime.MinValue)
                {
                    return _Filter.EffDate.ToLongDateString();
                }
                return string.Empty;
            }
            set
            {
                if (value == string.Empty)
                {
                    // Clearing the field does not leave it empty: it is reset to the system date
                    // from the business layer, which then reads back as that date.
                    _Filter.EffDate = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                    return;
                }
                _Filter.EffDate = DataConvertor.ToDateTime(value);
            }
        }

        protected override void _InitEntryDataEx(object data)
        {
            // The as cast stores null when data is not an absComponentFilter.
            __copyData = data as absComponentFilter;
        }

        protected absComponentFilter _Filter
        {
            get
            {
                // Null when the parent parameter is not an absComponentFilter.
                return this._ParentPara as absComponentFilter;
            }
        }

        protected absComponentFilter _FilterCopied
        {
            get
            {
                return __copyData;
            }
        }
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Delete and replace entries have no detail grid, so they return the schema name
            // "Null" with empty data.
            schemaName = "Null";
            dataXml = string.Empty;
            return true;
        }
    }
}
