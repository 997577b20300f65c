/*
 * Lets a user page through, add, delete and edit the ResQty rows of a Resource entity, and edit
 * the ResException detail rows under the selected ResQty. InitEntryData receives the Resource and
 * a starting row index, copies the resource's data set, and selects ResQtys[Row] into __resQty.
 * The Load* and New methods move CurrentId and reselect __resQty, and Delete clears it. The header
 * and detail XML builders read the current ResQty and each of its ResException rows through the D*
 * and __detail* string properties. QueryClose returns the copied data set and, on confirm, checks
 * the current row's structure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// Í¶±ÈÇ÷Ïò
    ///</summary>
    public class FC01004_ResException : DPBill,IPageUpDown,IDataLoad,IBillCommand
	{
		/// <summary>
		/// Í¶±È¶ÔÏó
		///</summary>
        private Resource __res = null;
        /// <summary>
        /// The ResQty row now being shown. Every D* and __detail* property reads and writes through
        /// it, so it must be set before those are used. InitEntryData, the Load* methods and New
        /// assign it, and Delete sets it to null.
        /// </summary>
        private ResQty __resQty = null;
        /// <summary>
        /// A copy of the resource's data set, taken in InitEntryData before any edit here, so it
        /// holds the state at entry; QueryClose passes it back to the caller.
        /// </summary>
        private ResourceDs __copyData;

        public FC01004_ResException()
            : base("SFC")
        { }
        /// <summary>
        /// ÐÐ¸öÐÔÊý¾Ý° ¼the detail data collection container
        ///</summary>
        protected BusinessRowCollection _Details
        {
            get
            {
                // This reaches through __resQty, so a null __resQty throws NullReferenceException
                // here; DeleteDetail relies on that to raise its own error.
                return __resQty.ResExceptions;
            }
        }
        /// <summary>
        /// Ã÷Ï¸ÐÐÊý
        ///</summary>
        protected override int _DetailCount
        {
            get { return __resQty.ResExceptions.Count; }
        }
        #region ÒÔÏÂÎª»ù±¾Ìæ»»×Ö¶Î
        /// <summary>
        /// ÆðÊ¼Ê±¼ä
        ///</summary>
        private string __detailDStartDate
        {
            get
            {
                // The row index comes from _CurrentDetailPropertyRow, which the detail XML loop
                // sets before each read. A null StartDate reads as "", otherwise the date is shown
                // as a short date string in the current culture.
                ResException res = __resQty.ResExceptions[this._CurrentDetailPropertyRow];
                string value = "";
                if (!res.IsPropertyNull("StartDate"))
                {
                    value = res.StartDate.ToShortDateString();
                }
                return value;
            }
            set
            {
                // Text that Utils.IsDateTimeString rejects is ignored and the old value stays. The
                // empty-string branch below is reached only if that check accepts "", in which
                // case StartDate is set to null.
                if (!Utils.IsDateTimeString(value)) return;
                if (value.Equals(""))
                {
                    __resQty.ResExceptions[this._CurrentDetailPropertyRow].SetPropertyNull("StartDate");
                    return;
                }
                __resQty.ResExceptions[this._CurrentDetailPropertyRow].StartDate = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// ½áÊøÊ±¼ä
        ///</summary>
        private string __detailDEndDate
        {
            get
            {
                ResException res = __resQty.ResExceptions[this._CurrentDetailPropertyRow];
                string value = "";
                if (!res.IsPropertyNull("EndDate"))
                {
                    value = res.EndDate.ToShortDateString();
                }
                return value;
            }
            set
            {
                // Works the same way as the start date: rejected text is ignored, "" sets EndDate
                // to null if it passes the check, and other text is parsed with
                // Convert.ToDateTime.
                if (!Utils.IsDateTimeString(value)) return;
                if (value.Equals(""))
                {
                    __resQty.ResExceptions[this._CurrentDetailPropertyRow].SetPropertyNull("EndDate");
                    return;
                }
                __resQty.ResExceptions[this._CurrentDetailPropertyRow].EndDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// Í¶±ÈÊýÁ¿
        ///</summary>
        private string __detailDResQty
        {
            get
            {
                ResException res = __resQty.ResExceptions[this._CurrentDetailPropertyRow];
                string value = "";
                if (!res.IsPropertyNull("ResQty"))
                {
                    value = res.ResQty.ToString();
                }
                return value;
            }
            set
            {
                // There is no format check here: "" sets ResQty to null, "12.5" stores 12.5m, and
                // text that is not a number makes Convert.ToDecimal throw a FormatException.
                ResException res = __resQty.ResExceptions[this._CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    res.SetPropertyNull("ResQty");
                    return;
                }
                res.ResQty = Convert.ToDecimal(value);
            }
        }
        /// <summary>
        /// ¹¤Ê±
        ///</summary>
        private string __detailDWorkHour
        {
            get
            {
                ResException res = __resQty.ResExceptions[this._CurrentDetailPropertyRow];
                string value = "";
                if (!res.IsPropertyNull("WorkHour"))
                {
                    value = res.WorkHour.ToString();
                }
                return value;
            }
            set
            {
                // Uses the same rules as the quantity setter: "" sets WorkHour to null, and other
                // text must parse as a decimal or Convert.ToDecimal throws.
                ResException res = __resQty.ResExceptions[this._CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    res.SetPropertyNull("WorkHour");
                    return;
                }
                res.WorkHour = Convert.ToDecimal(value);
            }
        }
        /// <summary>
        /// ¹¤×÷ÖÐÐÄ±àÂë
        /// </summary>
        public string DWcCode
        {
            get
            {
                string value = "";
                // The code is read through the WorkCenter reference only when WcId is set. The
                // setter hands the code text to SetWcId, which resolves it to an id.
                if (!__resQty.IsPropertyNull("WcId"))
                {
                    value = __resQty.WorkCenter.WcCode;
                }

                return value;
            }
            set { __resQty.SetWcId(value); }
        }
        /// <summary>
        /// ¹¤×÷ÖÐÐÄÃû³Æ
        /// </summary>
        public string DWcDescription
        {
            get
            {
                // Returns "" rather than reading WorkCenter when WcId is null.
                if (!__resQty.IsPropertyNull("WcId"))
                {
                    return __resQty.WorkCenter.Description;
                }

                return "";
            }
        }
        /// <summary>
        /// ÊÇ·ñÄâ¶¨
        /// </summary>
        public string DIsCrp
        {
            get
            {
                string value = "";
                // Null is tested on the "CrpFlag" column, but the value shown is IsCrp turned into
                // display text by _GetDisplayValue. The setter turns that text back with
                // _GetBoolValue.
                if (!__resQty.IsPropertyNull("CrpFlag"))
                {
                    value = _GetDisplayValue(__resQty.IsCrp);
                }
                return value;
            }
            set { __resQty.IsCrp = _GetBoolValue(value); }
        }
        /// <summary>
        /// ÓÐÐ§Æ·¹æ¸ñ
        /// </summary>
        public string DQty
        {
            get
            {
                // Unlike the other fields, a null Qty reads as "0", not "". Writing "" sets Qty to
                // null again, so the displayed text and the stored value can differ.
                string value = "0";
                if (!__resQty.IsPropertyNull("Qty"))
                {
                    value = __resQty.Qty.ToString();
                }
                return value;
            }
            set
            {
                if (value.Equals(""))
                {
                    __resQty.SetPropertyNull("Qty");
                    return;
                }
                __resQty.Qty = Convert.ToDecimal(value);
            }
        }
        /// <summary>
        /// ÊÇ·ñ¹Ø¼ü¹¤Ð¹¤×÷ÖÐÐÄ
        /// </summary>
        public string DIsKey
        {
            get
            {
                string value = "";
                // Null is tested on "KeyFlag", and IsKey is shown and set through the same
                // display/bool conversion that DIsCrp uses.
                if (!__resQty.IsPropertyNull("KeyFlag"))
                {
                    value = _GetDisplayValue(__resQty.IsKey);
                }
                return value;
            }
            set { __resQty.IsKey = _GetBoolValue(value); }
        }
        #endregion

        #region »ù±¾Ìæ»»ÔØÈ
        #region Ê×Ò³¡¢ÉÏÒ»Ò³¡¢ÏÂÒ»Ò³¡¢Î²Ò³
        /// <summary>
		/// µÚÒ»¸öÍ¶±È¿â´æ
		///</summary>
		public void LoadFirst()
		{
            // This throws when the first row is already selected instead of doing nothing. While
            // CurrentId is still -1 it does not throw.
            if (CurrentId == 0)
            {
                throw new UFNoDataException();
            }
            CurrentId = 0;
            this.__resQty = this.__res.ResQtys[CurrentId];
		}
         /// <summary>
		/// ÏÂÒ»¸öÍ¶±È¿â´æ
		///</summary>
        public void LoadNext()
        {
            // The upper bound is Count - 1. For example, with 3 rows, CurrentId 1 moves to 2, and
            // CurrentId 2 throws.
            if (this.CurrentId >= this.__res.ResQtys.Count - 1)
            {
                throw new UFNoDataException();
            }
            CurrentId += 1;
            this.__resQty = this.__res.ResQtys[this.CurrentId];
        }
        /// <summary>
        /// Í¶±È¿â´æ
        /// </summary>
        public void LoadById(int Id)
        {
            // Only ids in the range [0, Count) are accepted. With 3 rows, Id 3 or -1 throws.
            if (Id < 0 || Id >= __res.ResQtys.Count)
            {
                throw new UFNoDataException();
            }
            this.CurrentId = Id;
            __resQty = __res.ResQtys[CurrentId];
        }
        /// <summary>
        /// ÉÏÒ»¸öÍ¶±È¿â´æ
        ///</summary>
        public void LoadPrev()
        {
            // Throws at index 0 and also while CurrentId is still -1.
            if (this.CurrentId <= 0)
            {
                throw new UFNoDataException();
            }
            CurrentId -= 1;
            this.__resQty = this.__res.ResQtys[this.CurrentId];
        }
        /// <summary>
        /// ×îºóÒ»¸öÍ¶±È¿â´æ
        ///</summary>
        public void LoadLast()
        {
            // Throws when the last row is already selected. With no rows, Count - 1 is -1, so an
            // unset CurrentId of -1 matches and it throws as well.
            if (CurrentId == __res.ResQtys.Count - 1)
            {
                throw new UFNoDataException();
            }
            CurrentId = __res.ResQtys.Count - 1;
            this.__resQty = this.__res.ResQtys[this.CurrentId];
        }
		/// <summary>
		/// Î¬»¤Êý¾Ý½Ó¿ÚÊµÀýµÄ¶ÔÏó
		///</summary>
		public IDataLoad DataLoader
		{
			// Returns this instance, so paging goes through this class's own IDataLoad members.
			get { return this; }
		}
        #endregion

        /// <summary>
        /// ÐÂÔöÍ¶±È¿â´æ
        /// </summary>
        public void New()
        {
            // When a row is selected, CurrentId moves one past the last index (Count) and the row
            // at that position becomes current. When __resQty is null, for example after Delete,
            // CurrentId stays where it was.
            if (this.__resQty != null)
            {
                CurrentId = __res.ResQtys.Count;
            }
            __resQty = __res.ResQtys[CurrentId];
        }
        /// <summary>
        /// ±à¼­Í¶±È¿â´æ
        /// </summary>
        public void Edit()
        {
            // Only switches the base class's editing mode; no entity data changes here.
            _BillEditingMode = EnumBillEditingMode.EditingOne;
        }
        /// <summary>
        /// É¾³ýÍ¶±È¿â´æÖ¸¶¨ÐÐ
        /// </summary>
        /// <param name="row">ÐèÒª±»É¾³ýµÄÐÐ ¡|the row need to need deleted</param>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer items = null;
            try
            {
                // A null __resQty makes _Details throw; that error is rethrown as
                // UFRunTimeException with the original as its inner exception.
                items = this._Details;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom ResQty entity object is null", ex);
            }
            // The row is removed first, then _SynchroDataSortDelete is called with the same index
            // so the base class's row order matches the shortened collection.
            items.Remove(row);
            _SynchroDataSortDelete(row);
        }
        /// <summary>
        /// É¾³ýÍ¶±È¿â´æÖ÷¿â´æ
        /// </summary>
        public void Delete()
        {
            IBusinessRowItemContainer items = null;
            try
            {
                // A null __res throws NullReferenceException here, which is rethrown as
                // UFRunTimeException.
                items = __res.ResQtys;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom entity object is null", ex);
            }
            // CurrentId is left unchanged after the removal. Because __resQty becomes null, a
            // later New reuses this index instead of Count.
            items.Remove(this.CurrentId);
            __resQty = null;
        }
        /// <summary>
        /// ±£´æÍ¶±È¿â´æ¶ÔÏó
        /// </summary>
        public int Save()
        {
            // Result codes: -1 means no row is selected, 0 means the row is blank and is not
            // checked, and 1 means the row passed CheckStructureIntegrity. Only
            // NullReferenceException is caught, so an integrity failure reaches the caller.
            if (this.__resQty == null)
            {
                return -1;
            }
            try
            {
                if (__resQty.IsBlank())
                {
                    return 0;
                }
                __resQty.CheckStructureIntegrity();
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("the resource entity object is null", ex);
            }
            return 1;
        }
        /// <summary>
        /// »ôÄ¿·¾Í¶±È¿â´æ
        /// </summary>
        public virtual void Undo()
        {
        }

        #endregion

        #region IDataLoad »ù±¾Ìæ»»ÔØÈ
        void IDataLoad.LoadById(object Id)
        {
            // Unboxes the id; a boxed value that is not an int throws InvalidCastException.
            this.LoadById((int)Id);
        }

        /// <summary>
        /// -1 means no row is selected until InitEntryData or a Load call sets an index.
        /// </summary>
        private int __currentId = -1;
        public int CurrentId
        {
            get
            {
                return __currentId;
            }
            set
            {
                __currentId = value;
            }
        }
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                // Unboxing cast: only a boxed int is accepted.
                this.CurrentId = (int)value;
            }
        }
        #endregion

        #region DP²ãÏûÏ¢ÊôÐÔÖØÔØ
        public override void InitEntryData(object data)
        {
            // Expects a Hashtable with a Resource under "ResourceEntity" and a boxed int under
            // "Row". A missing or wrongly typed entry fails at these casts or at the indexer.
            Hashtable table = (Hashtable)data;
            __res = (Resource)table["ResourceEntity"];
            this.__copyData = (ResourceDs)__res.DataObject.Copy();
            // Row must be a valid index into ResQtys, because __resQty is taken from it right
            // away.
            CurrentId = (int)table["Row"];
            __resQty = __res.ResQtys[CurrentId];
        }

        public override bool QueryClose(bool isOk, out object data)
        {
            // The copied data set is put into data on every path, including when false is
            // returned.
            Hashtable table = new Hashtable();
            table["EntityDataSet"] = __copyData;
            data = table;
            // Structure is checked only on confirm and only when a row is selected. A
            // RowStructureIntegrityException is reported as false, and any other exception
            // propagates.
            if (isOk && this.__resQty != null)
            {
                try
                {
                    this.__resQty.CheckStructureIntegrity();
                }
                catch (SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException)
                {
                    return false;
                }
            }
            return true;
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Marks entry data as required, matching InitEntryData, which cannot select a row
                // without the "ResourceEntity" and "Row" entries.
                return EnumRequirmentOfEntryData.Required;
            }
        }
        #endregion

        #region ×Ó½Úµã¶ÔÏó×Ö¶ÎÖµ·ÖÎöµÈÉú³ÉÏÔÊ¾²ãÊý¾Ý
        /// <summary>½Úµã¶ÔÏó×Ö¶ÎÖµÖØ×é[Ö÷]</summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF01004Detail";
            // Only __res is tested, but the D* properties read __resQty, so when __res is set a
            // row must also be selected.
            if (__res == null)
            {
                dataXml = "";
                return true;
            }
            else
            {
                XmlDataCreator xmldata = new XmlDataCreator();
                xmldata.NewDataRow();

                xmldata.AddData("DWcCode", this.DWcCode);
                xmldata.AddData("DWcDescription", this.DWcDescription);
                xmldata.AddData("DIsCrp", this.DIsCrp);
                xmldata.AddData("DQty", this.DQty);
                xmldata.AddData("DIsKey", this.DIsKey);

                xmldata.AddData("editprop", "");

                xmldata.EndDataRow();

                dataXml = xmldata.PushData();
            }
            return true;
        }
        /// <summary>½Úµã¶ÔÏó×Ö¶ÎÖµÖØ×é[Ã÷Ï¸]</summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF01004_ResExceptionDetail";
            if (__res == null)
            {
                dataXml = "";
                return true;
            }
            else
            {
                XmlDataCreator xmldata = new XmlDataCreator();
                // The count is read once before the loop. For each i, setting
                // _CurrentDetailPropertyRow makes the __detail* getters read row i. Afterwards it
                // is left at count - 1, or unchanged when there are no rows.
                for (int count = this.__resQty.ResExceptions.Count, i = 0; i < count; ++i)
                {
                    _CurrentDetailPropertyRow = i;
                    xmldata.NewDataRow();

                    xmldata.AddData("DStartDate", this.__detailDStartDate);
                    xmldata.AddData("DEndDate", this.__detailDEndDate);
                    xmldata.AddData("DResQty", this.__detailDResQty);
                    xmldata.AddData("DWorkHour", this.__detailDWorkHour);

                    xmldata.AddData("editprop", "");

                    xmldata.EndDataRow();
                }
                // All rows built above are turned into a single XML string here.
                dataXml = xmldata.PushData();
            }
            return true;
        }

        #endregion
    }
}
