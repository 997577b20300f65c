/*
 * Turns an available-to-promise data set handed in at entry into one head XML row and a list of
 * detail XML rows. InitEntryData takes a Hashtable holding "Row" and "ATPQuery" and splits table 0
 * into three row arrays: detail rows (DemType not 0), on-hand rows (DemType 0) and head rows
 * picked by a sales-order filter. The head properties read the first head row and the sum of
 * on-hand quantities. The detail getters read whichever row _CurrentDetailPropertyRow points at,
 * and the detail XML builder steps that index through the rows. The row arrays stay null until
 * InitEntryData has run, so it must come before either XML builder.
 */
using System;
using SelsaRo.U8.WELNOREN.DP;
using System.Collections;
using SelsaRo.U8.WELNOREN.Common;
using System.Data;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.MO.UIP
{
    public class ATPQuery : DPBill, IDataLoad, IBillCommand
    {
        /// <summary>
        /// Set from the "ATPQuery" entry in InitEntryData; all three row arrays below are selected
        /// from its first table.
        /// </summary>
        private DataSet __ATPQuery = null;

        /// <summary>
        /// Detail rows (DemType not 0); _DetailCount and __CurrentDetail both index into this
        /// array.
        /// </summary>
        private DataRow[] __addr;

        /// <summary>
        /// Rows with DemType 0, whose Qty values are summed into Onhand.
        /// </summary>
        private DataRow[] __onhandaddr;

        /// <summary>
        /// Rows matching the sales-order filter in InitEntryData; only element 0 is read by the
        /// head properties.
        /// </summary>
        private DataRow[] __headaddr;

        public ATPQuery()
            : base("MOM")
        {
        }

        #region °´Ô­Ê¼½á¹¹£»¸¨ÖúÊôÐÔ
        /// <summary>
        /// ÏúÊÛ¶©µ¥±àÂë
        /// </summary>
        public string SoCode
        {
            get
            {
                string str = string.Empty;
                // Gives an empty string when no row matched the head filter or SoCode is DBNull.
                if (__headaddr.Length > 0)
                {
                    DataRow row = __headaddr[0];
                    if (row["SoCode"] != DBNull.Value)
                        str = row["SoCode"].ToString();
                }
                return str;
            }
        }

        /// <summary>
        /// ÏúÊÛ¶©µ¥ÐÐºÅ 
        /// </summary>
        public string SoSeq
        {
            get
            {
                string str = string.Empty;
                if (__headaddr.Length > 0)
                {
                    DataRow row = __headaddr[0];
                    // A null SoSeq and a SoSeq that converts to 0 both show as empty, so a stored
                    // 0 never shows as "0".
                    if (row["SoSeq"] != DBNull.Value && DataConvertor.ToInt32(row["SoSeq"]) != 0)
                        str = row["SoSeq"].ToString();
                }
                return str;
            }
        }

        /// <summary>
        /// Ïú¶©Àà±ð
        /// </summary>
        public string SoType
        {
            get
            {
                string str = string.Empty;
                if (__headaddr.Length > 0)
                {
                    DataRow row = __headaddr[0];
                    // The type text is produced only when the row also has a SoCode; the raw value
                    // goes through Int16 into EnumSoType before being turned into display text.
                    if (row["SoCode"] != DBNull.Value)
                    {
                        if (row["SoType"] != DBNull.Value)
                            str = _GetDisplayValue((EnumSoType)(Convert.ToInt16(row["SoType"])));
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// ÎïÀí¿ÉÓÃÁ¿LagOnhand
        /// </summary>
        public string Onhand
        {
            get
            {
                string str = string.Empty;
                if (__onhandaddr.Length > 0)
                {
                    // Adds Qty over every on-hand row, for example 5 and -2 give 3, shown as "3";
                    // a total of exactly 0 leaves the result empty rather than "0".
                    decimal onhand = 0;
                    for (int i = 0; i < __onhandaddr.Length; i++)
                    {
                        DataRow row = __onhandaddr[i];
                        onhand += DataConvertor.ToDecimal( row["Qty"]);
                    }
                    if (onhand != 0)
                        str = DataConvertor.ToString( onhand);
                }
                return str;
            }
        }

        #endregion

        #region IÀà

        protected override int _DetailCount
        {
            // Number of detail rows, which bounds the loop in _ApplyDetailXmlSchemaAndData.
            get { return __addr.Length; }
        }

        protected string __detailDDemDate
        {
            get
            {
                // A null date gives empty text; otherwise the short date pattern of the current
                // culture is used.
                return (__CurrentDetail["Date"] == DBNull.Value) ? string.Empty : Convert.ToDateTime(__CurrentDetail["Date"]).ToShortDateString();
            }
        }

        protected string __detailDRefCode
        {
            get
            {
                return (__CurrentDetail["DocCode"] == DBNull.Value)?string.Empty:__CurrentDetail["DocCode"].ToString();
            }
        }

        protected string __detailDRefSeq
        {
            get
            {
                // As with SoSeq, a DocSeq of 0 is shown as empty.
                return (__CurrentDetail["DocSeq"] == DBNull.Value || DataConvertor.ToInt32( __CurrentDetail["DocSeq"]) == 0) ? string.Empty : __CurrentDetail["DocSeq"].ToString();
            }
        }

        protected string __detailDDemType
        {
            get
            {
                if (__CurrentDetail["DemType"] == DBNull.Value)
                    return string.Empty;

                // A null ExternalFlag counts as 0, so DemType 2 or 5 then maps to the MO text
                // rather than MO_Outer.
                int dem = Convert.ToInt16(__CurrentDetail["DemType"]);
                int exflag = 0;
                if(__CurrentDetail["ExternalFlag"]!=DBNull.Value)
                    exflag=Convert .ToInt16( __CurrentDetail["ExternalFlag"]);
                return __getDocTypeDisplayName(dem, exflag); 
            }
        }

        /// <summary>
        /// Maps a DemType code and external flag to display text through separate if blocks whose
        /// code sets do not overlap, so at most one sets txt. For example 5 with flag 1 gives
        /// MO_Outer and 13 gives CheckMO. Codes outside every set, such as 19 or 23, and 2 or 5
        /// with a flag other than 0 or 1, return an empty string.
        /// </summary>
        private string __getDocTypeDisplayName(int i, int exflag)
        {
            string txt = string.Empty;
            if (i == 1
                || i == 4 
                || i == 11
                || i == 12)
                txt = _GetDisplayValue(EnumATPDemType.MPSPlanOrder);

            if (i == 2 && exflag == 0 ||
                i == 5 && exflag == 0)
                txt = _GetDisplayValue(EnumATPDemType.MO);

            if (i == 2 && exflag == 1 ||
                i == 5 && exflag == 1)
                txt = _GetDisplayValue(EnumATPDemType.MO_Outer);
                
            if (i == 3
                || i == 6
                || i == 13
                || i == 14)
                txt = _GetDisplayValue(EnumATPDemType.CheckMO);

            if (i == 7 || i == 8)
                txt = _GetDisplayValue(EnumATPDemType.Co);

            if (i == 9 || i == 20)
                txt = _GetDisplayValue(EnumATPDemType.QC);

            if (i == 15
                || i == 16)
                txt = _GetDisplayValue(EnumATPDemType.Rework);

            if (i == 17
                || i == 18)
                txt = _GetDisplayValue(EnumATPDemType.RTC);

            if (i == 21)
                txt = _GetDisplayValue(EnumATPDemType.Operation);

            if (i == 10
                || i == 22)
                txt = _GetDisplayValue(EnumATPDemType.PUR);

            return txt;
        }

        protected string __detailDStatus
        {
            get
            {
                // Codes 1, 2, 3, 7, 11, 13, 15 and 17 read as Issued, and 4, 5, 6, 8, 12, 14, 16
                // and 18 as UnIssue; other codes such as 9, 10 or 20 to 22 leave the status empty.
                string txt = string.Empty;
                if (__CurrentDetail["DemType"] != DBNull.Value)
                {
                    int demType = Convert.ToInt16(__CurrentDetail["DemType"]);
                    if (demType == 1
                        || demType == 2
                        || demType == 3
                        || demType == 7
                        || demType == 11
                        || demType == 13
                        || demType == 15
                        || demType == 17)
                        txt = _GetDisplayValue(EnumStatus.Issued);

                    if (demType == 4
                        || demType == 5
                        || demType == 6
                        || demType == 8
                        || demType == 12
                        || demType == 14
                        || demType == 16
                        || demType == 18)
                        txt = _GetDisplayValue(EnumStatus.UnIssue);
                }
                return txt;
            }
        }

        protected string __detailDIsSupply
        {
            get
            {
                string txt = string.Empty;
                if (__CurrentDetail["DemType"] != DBNull.Value)
                {
                    int type = Convert.ToInt16(__CurrentDetail["DemType"]);
                    // Codes above 10 count as supply and 10 or below as demand, so 11 is Supply
                    // and 10 is Demand.
                    if(type>10)
                        txt=_GetDisplayValue(EnumSupplyDemand.Supply);
                    else
                        txt=_GetDisplayValue(EnumSupplyDemand.Demand);
                }
                return txt;
            }
        }

        protected string __detailDQty
        {
            get
            {
                // The quantity is formatted with its default ToString, with no rounding or culture
                // handling here.
                return (__CurrentDetail["Qty"] == DBNull.Value) ? string.Empty : __CurrentDetail["Qty"].ToString ();
            }
        }

        protected string __detailDBalQty
        {
            get
            {
                return (__CurrentDetail["BalQty"]==DBNull.Value) ? string.Empty : __CurrentDetail["BalQty"].ToString();
            }
        }

        private DataRow __CurrentDetail
        {
            // Indexes __addr with _CurrentDetailPropertyRow, so that index must lie within 0 to
            // _DetailCount - 1 before any detail getter is read.
            get { return __addr[_CurrentDetailPropertyRow]; }
        }
        #endregion

        #region ½Ó¿ÚIBillDataCreatorÀà
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The schema name is returned together with a single data row whose field names are
            // SoCode, SoSeq, SoType and Onhand.
            schemaName = "MO02001_MoAllocate_ATPQueryHead";

            XmlDataCreator headXml = new XmlDataCreator();
            headXml.NewDataRow();
            headXml.AddData("SoCode", SoCode);
            headXml.AddData("SoSeq", SoSeq);
            headXml.AddData("SoType", SoType);
            headXml.AddData("Onhand", Onhand);
            headXml.EndDataRow();

            dataXml = headXml.PushData();
            return true;

        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MO02001_MoAllocate_ATPQueryDetail";

            XmlDataCreator detailXml = new XmlDataCreator();
            // Each pass sets _CurrentDetailPropertyRow first, because every __detail getter reads
            // the row through __CurrentDetail.
            int count = _DetailCount;
            for (int i = 0; i < count; i++)
            {
                _CurrentDetailPropertyRow = i;
                
                detailXml.NewDataRow();

                detailXml.AddData("DDemDate", __detailDDemDate);
                detailXml.AddData("DRefCode", __detailDRefCode);
                detailXml.AddData("DRefSeq", __detailDRefSeq);
                detailXml.AddData("DDemType", __detailDDemType);
                detailXml.AddData("DStatus", __detailDStatus);
                detailXml.AddData("DIsSupply", __detailDIsSupply);
                detailXml.AddData("DQty", __detailDQty);
                detailXml.AddData("DBalQty", __detailDBalQty);

                detailXml.EndDataRow();
            }
            dataXml = detailXml.PushData();
            return true;
        }

        #endregion

        #region INtt Members

        public override  void InitEntryData(object data)
        {
            // The entry data must be a Hashtable whose "Row" holds a boxed int and whose
            // "ATPQuery" holds a DataSet; other types make the casts throw.
            Hashtable ht = (Hashtable)data;
            CurrentId = (int)ht["Row"];
            __ATPQuery = (DataSet)ht["ATPQuery"];
            // Sorts the default view by Date and DemType, then commits any pending row changes in
            // the set.
            __ATPQuery.Tables[0].DefaultView.Sort = "Date,DemType asc";
            __ATPQuery.AcceptChanges();

            string filter = "DemType <> 0";
            // Splitting on DemType puts every row with a non-null DemType into exactly one of the
            // detail and on-hand arrays.
            __addr = __ATPQuery.Tables[0].Select(filter);

            filter = "DemType = 0";
            __onhandaddr = __ATPQuery.Tables[0].Select(filter);


            // Head rows also need a nonzero SoDId, and DemType 15 to 18 is excluded, so those rows
            // never supply SoCode, SoSeq or SoType.
            filter = "(SoCode is not null or SoCode <> '') and SoDId <> 0 and DemType not in(15,16,17,18) ";
            __headaddr = __ATPQuery.Tables[0].Select(filter); 

        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get { return EnumRequirmentOfEntryData.Required; }
        }

        /// <summary>
        /// Hands back an empty Hashtable as the output data and returns true.
        /// </summary>
        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable returnData = new Hashtable();
            data = returnData;

            if (isOk)
            {
                try
                {

                }
                catch (RowStructureIntegrityException)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region IBill±»Éç½»½Ó¿Ú
        public void LoadById(int Id)
        {
        }

        public IDataLoad DataLoader
        {
            get { return this; }
        }

        public void New()
        {
        }

        public void Edit()
        {
            // The only bill command here that changes state: it puts the bill into data-modifying
            // mode.
            this._BillEditingMode = EnumBillEditingMode.DataModifying;
        }

        public void DeleteDetail(int row)
        {
        }

        public void Delete()
        {
        }

        /// <summary>
        /// Reports 1 without writing anything.
        /// </summary>
        public int Save()
        {
            return 1;
        }

        public virtual void Undo()
        { 
        }
        #endregion

        #region IDataLoadÀà
        /// <summary>
        /// The object id is unboxed to int, so a non-int id throws InvalidCastException.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            this.LoadById((int)Id);
        }

        /// <summary>
        /// Stays -1 until InitEntryData copies the "Row" value in.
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

        /// <summary>
        /// Object-typed view of CurrentId for IDataLoad; the setter unboxes, so it needs a boxed
        /// int.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return CurrentId;
            }
            set
            {
                CurrentId = (int)value;
            }
        }
        #endregion
    }
}
