/*
 * Collects the parameters for a BOM log-clearing run and hands them to
 * BOMExecutor.BFBomProcess_LogClear. The parameters are range bounds for parent code, additional
 * code, ident code, version number and version date, free items for the start and end part, three
 * state flags, a BOM type selection and a change date. Property setters and Set* methods only
 * store values, so they must all run before Process. Process fills in missing free-item arrays and
 * turns Created defaults in the state array into specific states, then packs every value into one
 * Hashtable under fixed keys.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.BO.UIP
{
    class BO03002 : DPProcess
    {
        private StringRangeData __invCode = new StringRangeData();
        private StringRangeData __identCode = new StringRangeData();
        private StringRangeData __invAddCode = new StringRangeData();
        private IntRangeData __versionNO = new IntRangeData();
        /// <summary>
        /// If the user sets no version date bounds, the range runs from the system minimum date to
        /// the system maximum date.
        /// </summary>
        private DateTimeRangeData __versionDate =
            new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        /// <summary>
        /// Free items for the start and end part; they stay null until SetStartPart or SetEndPart,
        /// and Process fills them with ten empty strings if still null.
        /// </summary>
        private string[] __sFree = null;
        private string[] __eFree = null;
        /// <summary>
        /// One slot per state checkbox; SetStatusProperty addresses them as 1 to 3, and Created
        /// marks a checked box until Process maps it.
        /// </summary>
        private int[] __status = new int[3];
        private DateTime __changeDate;
        private EnumBomTypeSelection __bomSel;

        private DataSet __errorDs;
        public BO03002()
            : base("BO")
        {
            __status[0] = (int)EnumBomState.Created;
            __status[1] = (int)EnumBomState.Created;
            __status[2] = (int)EnumBomState.Created;
            // The change date defaults to the system date read at construction.
            __changeDate = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
        }

        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            schemaName = "Null";
            return true;
        }

        public string BOMSel
        {
            get
            {
                return _GetDisplayValue(__bomSel);
            }
            set
            {
                // Unlike BO03001.BomType, empty text gets no special case here and goes straight
                // to the enum conversion.
                __bomSel =
                    (EnumBomTypeSelection)_GetEnumValueFromDisplayValue(
                    SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumBomTypeSelection, value);
            }
        }

        #region 母件
        public string SInvCode
        {
            get
            {
                return __invCode.Start;
            }
            set
            {
                __invCode.SetStart(value);
            }
        }
        public string EInvCode
        {
            get
            {
                return __invCode.End;
            }
            set
            {
                __invCode.SetEnd(value);
            }
        }
        public string SInvAddCode
        {
            get
            {
                return __invAddCode.Start;
            }
            set
            {
                __invAddCode.SetStart(value);
            }
        }
        public string EInvAddCode
        {
            get
            {
                return __invAddCode.End;
            }
            set
            {
                __invAddCode.SetEnd(value);
            }
        }
        public void SetStartPart(string invCode, string[] freeItem)
        {
            // Sets the start of the parent code range and keeps a reference to the caller's array;
            // SetEndPart does the same for the end.
            __invCode.SetStart(invCode);
            __sFree = freeItem;
        }
        public void SetEndPart(string invCode, string[] freeItem)
        {
            __invCode.SetEnd(invCode);
            __eFree = freeItem;
        }
        public string SVerNO
        {
            set
            {
                __versionNO.SetStart(value);
            }
        }
        public string EVerNO
        {
            set
            {
                __versionNO.SetEnd(value);
            }
        }
        public string SVerDate
        {
            set
            {
                __versionDate.SetStart(value);
            }
        }
        public string EVerDate
        {
            set
            {
                __versionDate.SetEnd(value);
            }
        }
        public string SIdentCode
        {
            set
            {
                __identCode.SetStart(value);
            }
        }
        public string EIdentCode
        {
            set
            {
                __identCode.SetEnd(value);
            }
        }
        #endregion
        #region 状态
        public void SetStatusProperty(int index, string value)
        {
            // The index is 1-based, so only 1 to 3 fit the three slots. Text that converts to 1
            // stores Created, and any other text stores Disuse.
            int _state = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.Enum_BoolType, value);

            if (DataConvertor.ToBoolean(_state == 1))
            {
                __status[index - 1] = (int)EnumBomState.Created;
            }
            else
            {
                __status[index - 1] = (int)EnumBomState.Disuse;
            }
        }
        public string GetStatusProperty(int index)
        {
            return _GetDisplayValue(DataConvertor.ToBoolean(__status[index - 1] == 1));
        }
        public string ChangeDate
        {
            set
            {
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }

                if (value.Length == 0)
                {
                    __changeDate = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                    return;
                }

                __changeDate = DataConvertor.ToDateTime(value);
            }
        }
        #endregion

        #region 子件
        public string SInvFree1
        {
            set
            {

            }
        }
        public string SInvFree2
        {
            set
            {
            }
        }
        public string SInvFree3
        {
            set
            {
            }
        }
        public string SInvFree4
        {
            set
            {
            }
        }
        public string SInvFree5
        {
            set
            {
            }
        }
        public string SInvFree6
        {
            set
            {
            }
        }
        public string SInvFree7
        {
            set
            {
            }
        }
        public string SInvFree8
        {
            set
            {
            }
        }
        public string SInvFree9
        {
            set
            {
            }
        }
        public string SInvFree10
        {
            set
            {
            }
        }
        public string EInvFree1
        {
            set
            {
            }
        }
        public string EInvFree2
        {
            set
            {
            }
        }
        public string EInvFree3
        {
            set
            {
            }
        }
        public string EInvFree4
        {
            set
            {
            }
        }
        public string EInvFree5
        {
            set
            {
            }
        }
        public string EInvFree6
        {
            set
            {
            }
        }
        public string EInvFree7
        {
            set
            {
            }
        }
        public string EInvFree8
        {
            set
            {
            }
        }
        public string EInvFree9
        {
            set
            {
            }
        }
        public string EInvFree10
        {
            set
            {
            }
        }
        #endregion
        public override void Process()
        {
            Hashtable _para = new Hashtable();
            // Missing free items become ten empty strings, so the executor always receives two
            // arrays.
            if (__sFree == null)
            {
                __sFree = new string[10];
                for (int i = 0; i < 10; i++)
                    __sFree[i] = string.Empty;
            }
            if (__eFree == null)
            {
                __eFree = new string[10];
                for (int i = 0; i < 10; i++)
                    __eFree[i] = string.Empty;
            }

            // For example, a checked second box leaves Created in slot 1, which becomes Checked,
            // and a checked third box becomes FreezeActive. Unchecked boxes keep Disuse, and slot
            // 0 is passed unchanged.
            if (__status[1] == (int)EnumBomState.Created)
            {
                __status[1] = (int)EnumBomState.Checked;
            }
            if (__status[2] == (int)EnumBomState.Created)
            {
                __status[2] = (int)EnumBomState.FreezeActive;
            }

            // Range values are passed as they are; the executor reads every entry by key name.
            _para.Add("BOMSel", __bomSel);
            _para.Add("SInvCode", __invCode.Start);
            _para.Add("EInvCode", __invCode.End);
            _para.Add("SInvAddCode", __invAddCode.Start);
            _para.Add("EInvAddCode", __invAddCode.End);
            _para.Add("SFree", __sFree);
            _para.Add("EFree", __eFree);
            _para.Add("SVerNO", __versionNO.Start);
            _para.Add("EVerNO", __versionNO.End);
            _para.Add("SVerDate", __versionDate.Start);
            _para.Add("EVerDate", __versionDate.End);
            _para.Add("SIdentCode", __identCode.Start);
            _para.Add("EIdentCode", __identCode.End);
            _para.Add("Status", __status);
            _para.Add("ChangeDate", __changeDate);
            BOMExecutor.BFBomProcess_LogClear(_para, this);
        }

        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // Hands out the stored error dataset and clears the field, so a second call returns
            // null until the field is set again; the description resource is always the same.
            errorDataSet = __errorDs;
            __errorDs = null;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BO01002.Error");
        }
    }
}
