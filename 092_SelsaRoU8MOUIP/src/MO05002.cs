/*
 * Backs a batch screen that queries production order generation data from QC reject records, lets
 * the user tick rows and edit quantity and dates, and saves the ticked rows through the MOM
 * executor. Range filters are held as range objects set through paired S/E properties and passed
 * unconverted to the query in _LoadData. Numbering follows the MO21 voucher formula read in the
 * constructor: in Handwork mode the user's code is stored and sent, otherwise a generated number
 * is fetched on each read of MoPrev. _Save works on a copy of the loaded dataset and reports the
 * batch result as pushed messages built by GetError.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Resource;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BR;

namespace SelsaRo.U8.MO.UIP
{
    public class MO05002 : DPQuery
    {
        /// <summary>
        /// Rows from the last query; null until _LoadData gets a non-null result, and SelectAll
        /// does nothing while it is null.
        /// </summary>
        private MOQcRejectGenDataDs __ds;

        private VoucherHelper __vh;
        private Hashtable __ht;
        /// <summary>
        /// Numbering mode from the MO21 voucher formula; it decides whether MoPrev is user-entered
        /// or generated and whether a hand code reaches the save.
        /// </summary>
        private EnumAutoDocNoType __genType;

        /// <summary>
        /// These result collections are cleared at the start of every load.
        /// </summary>
        private List<string> __succIds = new List<string>();
        private Dictionary<string, string> __succMoCodes = new Dictionary<string, string>();
        private List<string> __failId = new List<string>();
        private Dictionary<string, string> __failReasons = new Dictionary<string, string>();

        /// <summary>
        /// User-entered order code, kept only in Handwork mode because the MoPrev setter ignores
        /// other modes.
        /// </summary>
        private string __moPrev = string.Empty;
        private bool __isSp = false;
        private bool __isMerge = false;

        private StringRangeData __qcCode =          new StringRangeData();
        private DateTimeRangeData __qcDate =        new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        private StringRangeData __moCode =          new StringRangeData();
        private IntRangeData __sortSeq =            new IntRangeData();
        private StringRangeData __depCode =         new StringRangeData();
        private StringRangeData __invCode =         new StringRangeData();
        /// <summary>
        /// Free-item filter whose value is a string array, initially ten empty strings; the 1-based
        /// setters below index into it.
        /// </summary>
        private WELNORENRangeData<string[]> __invFree =  new WELNORENRangeData<string[]>(new string[] { "", "", "", "", "", "", "", "", "", "" });
        private StringRangeData __invName =         new StringRangeData();
        private StringRangeData __invStd =          new StringRangeData();
        private DateTimeRangeData __moDate =        new DateTimeRangeData(WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate, WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate);
        private StringRangeData __lotCode =         new StringRangeData();
        private StringRangeData __reason = new StringRangeData();

        private bool __isOverQty = false;

        /// <summary>
        /// Reads the MO21 voucher formula once; __ht must hold a GenType entry of type
        /// EnumAutoDocNoType, since unboxing a missing or differently typed value throws.
        /// </summary>
        public MO05002()
            : base("MOM")
        {
            __vh = new VoucherHelper();
            __vh.context = this.context;
            __ht = __vh.GetVoucherIDFormula("MO21");
            __genType = (EnumAutoDocNoType)__ht["GenType"];
        }

        public string AutoDocYN
        {
            get
            {
                // Reports "True" only in Handwork mode, that is when the user supplies the order
                // code.
                if (__genType == EnumAutoDocNoType.Handwork)
                    return "True";
                return "False";
            }
        }

        public string MoPrev
        {
            get
            {
                // In any other mode each read calls the voucher helper for a number computed from
                // the login operating date, so two reads reach the helper twice.
                if (__genType == EnumAutoDocNoType.Handwork)
                    return __moPrev;
                Hashtable ht = new Hashtable();
                ht.Add("CreateDate", SelsaRo.U8.Framework.ContextSrv.UserContextGetter.U8LoginInfo.OperDate);
                return __vh.GetVoucherIDUsingBillField("MO21", null, ht, false);
            }
            set
            {
                if (__genType == EnumAutoDocNoType.Handwork)
                    __moPrev = value;
            }
        }

        public string IsSp
        {
            get
            {
                return this._GetDisplayValue(__isSp);
            }
            set
            {
                // The display text is mapped through the boolean display enum and counts as true
                // only when its value is 1.
                int value1 = this._GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, value);
                __isSp = DataConvertor.ToBoolean(value1 == 1);
            }
        }

        public string IsMerge
        {
            get
            {
                return this._GetDisplayValue(__isMerge);
            }
            set
            {
                int value1 = this._GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, value);
                __isMerge = DataConvertor.ToBoolean(value1 == 1);
            }
        }

        public string SQcCode
        {
            get
            {
                return __qcCode.Start;
            }
            set
            {
                __qcCode.SetStart(value);
            }
        }

        public string EQcCode
        {
            get
            {
                return __qcCode.End;
            }
            set
            {
                __qcCode.SetEnd(value);
            }
        }

        /// <summary>
        /// Both date getters return the text of the whole range, while the setters change only the
        /// start or the end.
        /// </summary>
        public string SQcDate
        {
            get
            {
                return __qcDate.ToString();
            }
            set
            {
                __qcDate.SetStart(value);
            }
        }

        public string EQcDate
        {
            get
            {
                return __qcDate.ToString();
            }
            set
            {
                __qcDate.SetEnd(value);
            }
        }

        public string SMoCode
        {
            get
            {
                return __moCode.Start;
            }
            set
            {
                __moCode.SetStart(value);
            }
        }

        public string EMoCode
        {
            get
            {
                return __moCode.End;
            }
            set
            {
                __moCode.SetEnd(value);
            }
        }

        public string SSortSeq
        {
            get
            {
                return __sortSeq.Start.ToString();
            }
            set
            {
                __sortSeq.SetStart(value);
            }
        }

        public string ESortSeq
        {
            get
            {
                return __sortSeq.End.ToString();
            }
            set
            {
                __sortSeq.SetEnd(value);
            }
        }

        public string SDepCode
        {
            get
            {
                return __depCode.Start;
            }
            set
            {
                __depCode.SetStart(value);
            }
        }

        public string EDepCode
        {
            get
            {
                return __depCode.End;
            }
            set
            {
                __depCode.SetEnd(value);
            }
        }

        /// <summary>
        /// Replaces the whole start free-item array, so later SetSInvFreeProperty calls index into
        /// the array passed here.
        /// </summary>
        public void SetSPartId(string invCode, string[] freeItem)
        {
            __invFree.Start = freeItem;
            __invCode.SetStart(invCode);
        }

        /// <summary>
        /// SInvCode and SCode both set the same start inventory code.
        /// </summary>
        public string SInvCode
        {
            set
            {
                __invCode.SetStart(value);
            }
        }

        public string SCode
        {
            set
            {
                __invCode.SetStart(value);
            }
        }

        /// <summary>
        /// index is 1-based: index 1 writes element 0, and on the initial ten-entry array only 1 to
        /// 10 are in range.
        /// </summary>
        public void SetSInvFreeProperty(int index, string value)
        {
            __invFree.Start[index - 1] = value;
        }

        public void SetEPartId(string invCode, string[] freeItem)
        {
            __invFree.End = freeItem;
            __invCode.SetEnd(invCode);
        }

        public string EInvCode
        {
            set
            {
                __invCode.SetEnd(value);
            }
        }

        public string ECode
        {
            set
            {
                __invCode.SetEnd(value);
            }
        }

        public void SetEInvFreeProperty(int index, string value)
        {
            __invFree.End[index - 1] = value;
        }

        public string SInvName
        {
            get
            {
                return __invName.Start;
            }
            set
            {
                __invName.SetStart(value);
            }
        }

        public string EInvName
        {
            get
            {
                return __invName.End;
            }
            set
            {
                __invName.SetEnd(value);
            }
        }

        public string SInvStd
        {
            get
            {
                return __invStd.Start;
            }
            set
            {
                __invStd.SetStart(value);
            }
        }

        public string EInvStd
        {
            get
            {
                return __invStd.End;
            }
            set
            {
                __invStd.SetEnd(value);
            }
        }

        public string SMoDate
        {
            get
            {
                return __moDate.Start.ToString();
            }
            set
            {
                __moDate.SetStart(value);
            }
        }

        public string EMoDate
        {
            get
            {
                return __moDate.End.ToString();
            }
            set
            {
                __moDate.SetEnd(value);
            }
        }

        public string SLotCode
        {
            get
            {
                return __lotCode.Start;
            }
            set
            {
                __lotCode.SetStart(value);
            }
        }

        public string ELotCode
        {
            get
            {
                return __lotCode.End;
            }
            set
            {
                __lotCode.SetEnd(value);
            }
        }

        public string SReason
        {
            get
            {
                return __reason.Start;
            }
            set
            {
                __reason.SetStart(value);
            }
        }

        public string EReason
        {
            get
            {
                return __reason.End;
            }
            set
            {
                __reason.SetEnd(value);
            }
        }

        /// <summary>
        /// Write-only: parses the text as a boolean and sets Flag on every loaded row.
        /// </summary>
        public string SelectAll
        {
            set 
            {
                if (__ds == null)
                    return;
                bool flag = DataConvertor.ToBoolean(value);
                foreach (MOQcRejectGenDataDs.MOQcRejectGenDataRow dataRow in __ds.MOQcRejectGenData)
                    dataRow.Flag = flag;
            }
        }

        /// <summary>
        /// Read as display text of the flag and parsed with the base boolean helper; the value is
        /// sent to the query as IsOverQty.
        /// </summary>
        public string IsOverQty
        {
            get
            {
                return this._GetDisplayValue(__isOverQty);
            }
            set
            {
                __isOverQty = this._GetBoolValue(value);
            }
        }

        /// <summary>
        /// Row selected by _CurrentDetailPropertyRow; every __detail property below reads or writes
        /// through it.
        /// </summary>
        private MOQcRejectGenDataDs.MOQcRejectGenDataRow __CurrentDetail
        {
            get
            {
                return __ds.MOQcRejectGenData[this._CurrentDetailPropertyRow];
            }
        }

        private string __detailselcol
        {
            get
            {
                return _GetDisplayValue(DataConvertor.ToBoolean(__CurrentDetail.Flag));
            }
            set 
            {
                __CurrentDetail.Flag = DataConvertor.ToBoolean(value);
            }
        }

        private string __detailStartDate
        {
            get
            {
                return (!__CurrentDetail.IsStartDateNull()) ? __CurrentDetail.StartDate.ToString() : string.Empty;
            }
            set
            {
                // Text that is not a date string is ignored without an error.
                if (!Utils.IsDateTimeString(value))
                    return;
                // An empty value that passes the date check clears the start date.
                if (value.Length == 0)
                    __CurrentDetail.SetStartDateNull();
                else
                {
                    DateTime startDate = DataConvertor.ToDateTime(value);
                    // The pairing is checked against the due date before assigning, so the stored
                    // start date changes only after BRBas.CheckMoDateRange returns; no check is
                    // made when the due date is null.
                    if (!__CurrentDetail.IsDueDateNull())
                        BRBas.CheckMoDateRange(startDate, __CurrentDetail.DueDate);
                    __CurrentDetail.StartDate = startDate;
                }
            }
        }

        private string __detailDueDate
        {
            get
            {
                return (!__CurrentDetail.IsDueDateNull()) ? __CurrentDetail.DueDate.ToString() : string.Empty;
            }
            // Mirrors the start-date setter with the roles swapped: the new due date is checked
            // against an existing start date.
            set
            {
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    __CurrentDetail.SetDueDateNull();
                else
                {
                    DateTime dueDate = DataConvertor.ToDateTime(value);
                    if (!__CurrentDetail.IsStartDateNull())
                        BRBas.CheckMoDateRange(__CurrentDetail.StartDate, dueDate);
                    __CurrentDetail.DueDate = dueDate;
                }
            }
        }

        private string __detailQty
        {
            get
            {
                return this.__ds.MOQcRejectGenData[this._CurrentDetailPropertyRow].Qty.ToString();
            }
            set
            {
                decimal detailQty = DataConvertor.ToDecimal(value);
                // Zero or negative quantities are rejected before anything is stored.
                if (detailQty <= 0)
                    throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019935"));
                MOQcRejectGenDataDs.MOQcRejectGenDataRow _CurrentDetail = this.__ds.MOQcRejectGenData[this._CurrentDetailPropertyRow];
                decimal prev = (!_CurrentDetail.IsQcUnRmQtyNull()) ? _CurrentDetail.QcUnRmQty : new decimal(0);
                // Exceeding the remaining QC quantity only warns; for example with QcUnRmQty 10,
                // setting 12 pushes the warning and still stores 12.
                if (detailQty > prev)
                    base._PushWarnings(new object[] { CResource.CreateResource("U8.MOM.1013142") }, new CResource[] { CResource.CreateResource("U8.WELNOREN.Information.Title") });
                _CurrentDetail.Qty = detailQty;
            }
        }

        private string __detailUnQty
        {
            get
            {
                MOQcRejectGenDataDs.MOQcRejectGenDataRow _CurrentDetail = this.__ds.MOQcRejectGenData[this._CurrentDetailPropertyRow];
                decimal detailUnQty;
                // A null QcUnRmQty counts as 0, as in the quantity setter.
                decimal prev = (!_CurrentDetail.IsQcUnRmQtyNull()) ? _CurrentDetail.QcUnRmQty : new decimal(0);
                // The remainder is QcUnRmQty minus Qty: 10 and 4 give "6", a null Qty gives "10",
                // and a Qty above the remainder gives a negative value such as -2.
                if (_CurrentDetail.IsQtyNull())
                    detailUnQty = prev;
                else
                    detailUnQty = prev - _CurrentDetail.Qty;
                return detailUnQty.ToString();
            }
        }

        /// <summary>
        /// Names the MO03001 query schema and supplies no initial data.
        /// </summary>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            schemaName = "MO03001";
            dataXml = string.Empty;
            return true;
        }

        protected override void _Delete(int row)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        protected override System.Data.DataSet _LoadData()
        {
            __succIds.Clear();
            __succMoCodes.Clear();
            __failId.Clear();
            __failReasons.Clear();

            // Filter map for the query; the range fields go in as range objects, not text, under
            // the keys the executor reads.
            Hashtable ht = new Hashtable();
            ht.Add("IsHandBy", __genType == EnumAutoDocNoType.Handwork);
            // Reading MoPrev here fetches a generated number outside Handwork mode.
            ht.Add("HandCode", MoPrev);
            ht.Add("IsSp", __isSp);
            ht.Add("IsMerge", __isMerge);
            ht.Add("QcCode", __qcCode);
            ht.Add("QcDate", __qcDate);
            ht.Add("SMoCode", __moCode);
            ht.Add("SMSortSeq", __sortSeq);
            ht.Add("SMDate", __moDate);
            ht.Add("SMDept", __depCode);
            ht.Add("InvCode", __invCode);
            ht.Add("InvFree", __invFree);
            ht.Add("InvName", __invName);
            ht.Add("InvStd", __invStd);
            ht.Add("QcLotCode", __lotCode);
            ht.Add("QcReason", __reason);
            ht.Add("IsOverQty", __isOverQty);

            // When the query returns null, __ds stays null and the base receives an empty dataset
            // instead.
            this.__ds = MOMExecutor.BFQcRejectGenProcess_GetGenData(ht, this);
            if (this.__ds != null)
                return this.__ds;
            return new MOQcRejectGenDataDs();
        }

        protected override int _Save()
        {
            // Filtering happens on a copy, so the rows shown to the user keep their flags and
            // quantities.
            MOQcRejectGenDataDs ds = this.__ds.Copy() as MOQcRejectGenDataDs;
            // Walks backwards so deleting a row never shifts the index of a row still to be
            // visited.
            for (int index = ds.MOQcRejectGenData.Count - 1; index >= 0; --index)
            {
                MOQcRejectGenDataDs.MOQcRejectGenDataRow dataRow = ds.MOQcRejectGenData[index];
                // A row is kept only when Flag is true and Qty is above zero; for example rows
                // (ticked, 5), (unticked, 3) and (ticked, 0) leave only the first.
                if ((dataRow.IsFlagNull() || !dataRow.Flag || (dataRow.IsQtyNull() || dataRow.Qty <= new decimal(0))))
                    dataRow.Delete();
            }
            // AcceptChanges drops the rows marked deleted, so the count below is the number of
            // rows to save.
            ds.AcceptChanges();
            if (ds.MOQcRejectGenData.Count == 0)
                throw new UFNoDataException();
            // The hand code is sent only in Handwork mode; otherwise null is passed.
            BatchProcessResult batchProcessResult = MOMExecutor.BFQcRejectGenProcess_SaveGenData(ds, __genType == EnumAutoDocNoType.Handwork ? MoPrev : null, this);
            base._PushMessInfos(GetError(batchProcessResult));
            // Returns 1 whenever the executor call returns; per-row failures appear only in the
            // pushed messages.
            return 1;
        }

        protected override void _UnDo()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Builds the message list: a summary with success and error counts when either is
        /// non-zero, a line break, each success message, another break if there were successes,
        /// then each error message. With 2 successes and 1 error it yields summary(2,1), break, s1,
        /// s2, break, e1.
        /// </summary>
        protected object[] GetError(BatchProcessResult result)
        {
            object[] retobj;
            ArrayList list = new ArrayList();
            if (result.SuccessResult.Count > 0 || result.ErrorResult.Count > 0)
                list.Add(CResource.CreateResource("U8.MOM.1013145", result.SuccessResult.Count
                    , result.ErrorResult.Count));
            list.Add("\r\n");
            // Each value in both result collections must be a DictionaryEntry, or the cast throws;
            // only its Value is shown.
            foreach (object item in result.SuccessResult.Values)
            {
                DictionaryEntry ent = (DictionaryEntry)item;
                list.Add(ent.Value);
            }
            if (result.SuccessResult.Count > 0)
                list.Add("\r\n");
            foreach (object item in result.ErrorResult.Values)
            {
                DictionaryEntry ent = (DictionaryEntry)item;
                list.Add(ent.Value);
            }
            retobj = list.ToArray();
            return retobj;
        }
    }
}
