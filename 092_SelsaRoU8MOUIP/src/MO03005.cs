/*
 * Builds a filtered order list and feeds the row a caller picks into one of two entry objects.
 * String-only property setters fill range holders, _LoadData packs every start and end with
 * MoClass and IsClose into a Hashtable for MOMExecutor, and it keeps the returned data set in
 * __ds. GetEntryHeadXml and GetEntryDetailXml set the current row, then let __PrepareEntryData
 * initialise the chosen entry from GetEntryData unless that entry already holds the same head row,
 * and then read the entry's XML. Until a load returns data, the entry methods give empty strings.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;


namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// ÓÃÓÚÉú²ú¶©µ¥¹ÜÀíÒ³ÃæµÄÊý¾Ý´¦Àí
    /// </summary>
    public class MO03005 : DPQuery
    {
        /// <summary>
        /// Entry objects keyed by entry type; only "MoAllocates" and "MoRoutings" are registered,
        /// and any other key yields an empty string or false.
        /// </summary>
        private Dictionary<string, MO03005_EntryObject> __entryDics
          = new Dictionary<string, MO03005_EntryObject>();

        /// <summary>
        /// Last loaded list; null before the first load and after a load that raised
        /// UFNoDataException, which makes __PrepareEntryData return false.
        /// </summary>
        MO03005ListDs __ds = null;

        /// <summary>
        /// Sent as "MoClass" in the query; it stays 7 until the MoClass setter runs.
        /// </summary>
        private int __moClass = 7;
        /// <summary>
        /// Each range holds a start and an end that are written separately by the S and E setters
        /// below and read back as Start and End in _LoadData.
        /// </summary>
        StringRangeData
            __moCode = new StringRangeData(),
            __invCode = new StringRangeData(),
            __deptCode = new StringRangeData(),

            __soCode = new StringRangeData(),
            __exCode = new StringRangeData(),
            __moTypeCode = new StringRangeData(),
            __reason = new StringRangeData();
        /// <summary>
        /// Both date ranges start out spanning the system minimum and maximum dates, read from the
        /// application context when this object is built.
        /// </summary>
        DateTimeRangeData __startDate = new DateTimeRangeData(
            SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate,
            SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate),
            __dueDate = new DateTimeRangeData(
            SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate,
            SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);

        StringRangeData __proLine = new StringRangeData();
        private bool __isClose = false;

        public MO03005()
            : base("MOM")
        {
            __entryDics["MoAllocates"] = (new MO03005_MoAllocates());
            __entryDics["MoRoutings"] = (new MO03005_MoRoutings());
        }

        #region ¸â¹Ü¹¤µ¥
        /// <summary>
        /// "7"-¸â¹Ü¹¤µ¥ 
        /// </summary>
        public string MoClass
        {
            get { return __moClass.ToString(); }
            // The string is converted with DataConvertor.ToInt32, so "7" stores 7 and the getter
            // gives "7" back.
            set { __moClass = DataConvertor.ToInt32(value); }
        }


        #endregion

        #region ÒÑ¹Ø±Õ¶©µ¥

        public string IsClose
        {
            get { return __isClose.ToString(); }
            set
            {
                // The getter returns bool.ToString, "True" or "False", not the string that was
                // set.
                __isClose = _GetBoolValue(value);
            }
        }
        #endregion

        #region ÆðÖ¹Éú²ú¶©µ¥±àÂë
        /// <summary>
        /// Write-only, like every range property here: a value is only read back through the range
        /// object when the query is built.
        /// </summary>
        public string SMoCode
        {
            set
            {
                __moCode.SetStart(value);
            }
        }

        public string EMoCode
        {
            set
            {
                __moCode.SetEnd(value);
            }
        }
        #endregion

        #region ÆðÖ¹Éú²úÈÎÎñ·¢Æð²¿ÃÅ
        public string SDepCode
        {
            set { __deptCode.SetStart(value); }
        }

        public string EDepCode
        {
            set { __deptCode.SetEnd(value); }
        }

        #endregion

        #region ÆðÖ¹Éú²úÈÎÎñÎïÁÏ
        public string SCode
        {
            set
            {
                __invCode.SetStart(value);
            }
        }

        public string ECode
        {
            set
            {
                __invCode.SetEnd(value);
            }
        }
        #endregion

        #region ÆðÖ¹Éú²úÈÎÎñ·¢ÆðÈÕÆÚ
        /// <summary>
        /// SDate and EDate fill __startDate, which is sent as SStartDate and EStartDate.
        /// </summary>
        public string SDate
        {
            set
            {
                __startDate.SetStart(value);
            }
        }
        public string EDate
        {
            set { __startDate.SetEnd(value); }
        }
        #endregion

        #region ÆðÖ¹Éú²úÈÎÎñÒªÇóÈÕÆÚ
        public string SDueDate
        {
            set
            {
                __dueDate.SetStart(value);
            }
        }
        public string EDueDate
        {
            set
            {
                __dueDate.SetEnd(value);
            }
        }
        #endregion

        #region ÆðÖ¹ÏúÊÛ¶©µ¥±àÂë
        public string SSoCode
        {
            set
            {
                __soCode.SetStart(value);
            }
        }

        public string ESoCode
        {
            set
            {
                __soCode.SetEnd(value);
            }
        }
        #endregion

        #region ÆðÖ¹ÏúÊÛ¶©µ¥ÐÐºÅ
        public string SExCode
        {
            set
            {
                __exCode.SetStart(value);
            }
        }

        public string EExCode
        {
            set
            {
                __exCode.SetEnd(value);
            }
        }
        #endregion

        #region ÆðÖ¹ÏßÌå
        public string SProLine
        {
            set
            {
                __proLine.SetStart(value);
            }
        }

        public string EProLine
        {
            set
            {
                __proLine.SetEnd(value);
            }
        }
        #endregion

        #region ÆðÖ¹Ô­Òò
        public string SReasonCode
        {
            set
            {
                __reason.SetStart(value);
            }
        }

        public string EReasonCode
        {
            set
            {
                __reason.SetEnd(value);
            }
        }
        #endregion

        #region ÆðÖ¹µ¥¾Ý×ÊÁÏ
        public string SMoTypeCode
        {
            set
            {
                __moTypeCode.SetStart(value);
            }
        }

        public string EMoTypeCode
        {
            set
            {
                __moTypeCode.SetEnd(value);
            }
        }
        #endregion

        #region IprepareEntryData,GetEntryData

        /// <summary>
        /// Returns empty text for an unregistered entry type, when no list data is loaded, or when
        /// UFNoDataException is raised while preparing or reading the entry.
        /// </summary>
        public string GetEntryHeadXml(int row, string entryType)
        {

            if (__entryDics.ContainsKey(entryType))
            {
                try
                {
                    // The row is stored before preparing because __PrepareEntryData and
                    // GetEntryData read _CurrentDetailPropertyRow, not the row argument.
                    this._CurrentDetailPropertyRow = row;
                    if (__PrepareEntryData(entryType))
                        return ((IBill)__entryDics[entryType]).HeadXml;
                }
                catch (UFNoDataException)
                {
                    return string.Empty;
                }
            }
            return string.Empty;
        }

        public string GetEntryDetailXml(int row, string entryType)
        {
            if (__entryDics.ContainsKey(entryType))
            {
                try
                {
                    this._CurrentDetailPropertyRow = row;
                    if (__PrepareEntryData(entryType))
                        return ((IBill)__entryDics[entryType]).DetailXml;
                }
                catch (UFNoDataException)
                {
                    return string.Empty;
                }
            }
            return string.Empty;
        }
        #endregion


        #region ½Ó¿ÚIBillDataCreatorÀà

        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        protected override void _Delete(int row)
        {
        }

        protected override DataSet _LoadData()
        {
            // Every range adds both its Start and End under S and E keys, so the table always
            // holds the same 22 keys whether or not a filter was set.
            Hashtable ht = new Hashtable();
            ht.Add("MoClass", __moClass);
            ht.Add("SMoCode", __moCode.Start);
            ht.Add("EMoCode", __moCode.End);
            ht.Add("SInvCode", __invCode.Start);
            ht.Add("EInvCode", __invCode.End);
            ht.Add("SDeptCode", __deptCode.Start);
            ht.Add("EDeptCode", __deptCode.End);
            ht.Add("SStartDate", __startDate.Start);
            ht.Add("EStartDate", __startDate.End);
            ht.Add("SDueDate", __dueDate.Start);
            ht.Add("EDueDate", __dueDate.End);
            ht.Add("SProLine", __proLine.Start);
            ht.Add("EProLine", __proLine.End);
            ht.Add("SSoCode", __soCode.Start);
            ht.Add("ESoCode", __soCode.End);
            ht.Add("SExCode", __exCode.Start);
            ht.Add("EExCode", __exCode.End);
            ht.Add("SMoTypeCode", __moTypeCode.Start);
            ht.Add("EMoTypeCode", __moTypeCode.End);
            ht.Add("SReasonCode", __reason.Start);
            ht.Add("EReasonCode", __reason.End);
            ht.Add("IsClose", __isClose);

            try
            {
                // A UFNoDataException from the query is treated as an empty result rather than
                // passed on.
                __ds = MOMExecutor.BFMomQuery_GetMO03005ListData(ht, this);
            }
            catch (UFNoDataException)
            {
                __ds = null;
            }

            if (__ds != null)
            {
                return __ds;
            }
            // Callers get an empty MO03005ListDs instead of null, while __ds itself stays null.
            return new MO03005ListDs();
        }

        public override Hashtable GetEntryData(string entryType, int row)
        {
            // Ignores both arguments: every entry type gets the whole list under "ListDs" and the
            // current row index under "CurrentId".
            Hashtable ht = new Hashtable();
            ht["ListDs"] = __ds;
            ht["CurrentId"] = this._CurrentDetailPropertyRow;
            return ht;
        }
        #endregion

        protected override int _Save()
        {
            return -1;
        }

        protected override void _UnDo()
        {
        }
        private bool __PrepareEntryData(string entryType)
        {
            if (__entryDics.ContainsKey(entryType))
            {
                // Needs a loaded list with at least one result; _CurrentDetailPropertyRow must
                // also be a valid index into QueryResult.
                if (__ds != null && __ds.QueryResult.Count > 0)
                {
                    MO03005_EntryObject entry = __entryDics[entryType];
                    // Reference check: when the entry already holds this exact result row,
                    // re-initialising is skipped and true is returned.
                    if (entry.HeadRow == __ds.QueryResult[this._CurrentDetailPropertyRow])
                        return true;
                    // Builds the entry data through the override above.
                    Hashtable ht = this.GetEntryData(entryType, this._CurrentDetailPropertyRow);
                    entry.InitEntryData(ht);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Public form for callers that only need the entry filled; the success flag is dropped.
        /// </summary>
        public void PrepareEntryData(int row, string entryType)
        {
            this._CurrentDetailPropertyRow = row;
            __PrepareEntryData(entryType);
        }
    }
}
