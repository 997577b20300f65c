/*
 * Presents one ATPRuleItem entity as string-valued properties for a single-record entry form, and
 * renders it into a one-row "Head" table. InitEntryData takes the entity from the Hashtable passed
 * in. It must run before any property, _LoadData or _Save is used, because every accessor reads
 * the item field. The constructor builds the table schema once, and each _LoadData clears it and
 * refills one row from the property getters, so the table shows the entity as it is at that
 * moment. _Save hands persistence to the entity, while undo and load-by-id do nothing here.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using System.Collections;
using SelsaRo.U8.MPS.BE;

namespace SelsaRo.U8.MPS.UIP
{
    public class MP01006_Entry : DPSingleData, IDataLoad
    {    
        /// <summary>
        /// The table schema is created once per instance and later loads only refill rows, so
        /// column changes belong in CreateDataSet.
        /// </summary>
        public MP01006_Entry():base("MPS")
        {
            CreateDataSet();
        }

        /// <summary>
        /// Empty string and null are treated as the same value here. Setting "" clears the property
        /// to null and a null property reads back as "", while setting "12" stores 12 and reads
        /// "12". Any other text must parse as an Int32 or Convert.ToInt32 throws FormatException,
        /// and a null value throws because Equals is called on it.
        /// </summary>
        public string ATPId
        {
            get
            {
                if (item.IsPropertyNull("ATPId"))
                {
                    return string.Empty;
                }
                else
                {

                    return item.ATPId.ToString();
                }
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    item.SetPropertyNull("ATPId");
                    return;
                }

                item.ATPId = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Text is stored as given; only the exact empty string becomes a null property, so
        /// whitespace-only codes are kept.
        /// </summary>
        public string ATPCode
        {
            get
            {
                if (item.IsPropertyNull("ATPCode"))
                {
                    return string.Empty;
                }
                else
                {

                    return item.ATPCode;
                }
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    item.SetPropertyNull("ATPCode");
                    return;
                }

                item.ATPCode = value;
            }
        }

        public string Description
        {
            get
            {
                if (item.IsPropertyNull("Description"))
                {
                    return string.Empty;
                }
                else
                {

                    return item.Description;
                }
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    item.SetPropertyNull("Description");
                    return;
                }

                item.Description = value;
            }
        }

        /// <summary>
        /// Unlike ATPId, the flag and source properties have no null mapping. The setter passes the
        /// text straight to Convert.ToInt32, so "" throws FormatException while a null string
        /// becomes 0.
        /// </summary>
        public string DemandFlag
        {
            get
            {
                return item.DemandFlag.ToString();
            }
            set
            {
                item.DemandFlag = Convert.ToInt32(value);
            }
        }

        public string SupplyFlag
        {
            get
            {
                return item.SupplyFlag.ToString();
            }
            set
            {
                item.SupplyFlag = Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// Same direct string-to-int conversion as DemandFlag. Each Demand and Supply property
        /// below follows this pattern and fills the Head column of the same name.
        /// </summary>
        public string DemandEX
        {
            get
            {
                return item.DemandEX.ToString();
            }
            set
            {
                item.DemandEX = Convert.ToInt32(value);
            }
        }

        public string DemandMO
        {
            get
            {
                return item.DemandMO.ToString();
            }
            set
            {
                item.DemandMO = Convert.ToInt32(value);
            }
        }

        public string DemandMP
        {
            get
            {
                return item.DemandMP.ToString();
            }
            set
            {
                item.DemandMP = Convert.ToInt32(value);
            }
        }

        public string DemandOH
        {
            get
            {
                return item.DemandOH.ToString();
            }
            set
            {
                item.DemandOH = Convert.ToInt32(value);
            }
        }

        public string DemandSO
        {
            get
            {
                return item.DemandSO.ToString();
            }
            set
            {
                item.DemandSO = Convert.ToInt32(value);
            }
        }

        public string DemandSU
        {
            get
            {
                return item.DemandSU.ToString();
            }
            set
            {
                item.DemandSU = Convert.ToInt32(value);
            }
        }

        public string SupplyMP
        {
            get
            {
                return item.SupplyMP.ToString();
            }
            set
            {
                item.SupplyMP = Convert.ToInt32(value);
            }
        }

        public string SupplyMO
        {
            get
            {
                return item.SupplyMO.ToString();
            }
            set
            {
                item.SupplyMO = Convert.ToInt32(value);
            }
        }

        public string SupplySU
        {
            get
            {
                return item.SupplySU.ToString();
            }
            set
            {
                item.SupplySU = Convert.ToInt32(value);
            }
        }

        public string SupplyPU
        {
            get
            {
                return item.SupplyPU.ToString();
            }
            set
            {
                item.SupplyPU = Convert.ToInt32(value);
            }
        }

        public string SupplyFP
        {
            get
            {
                return item.SupplyFP.ToString();
            }
            set
            {
                item.SupplyFP = Convert.ToInt32(value);
            }
        }

        public string SupplyRQ
        {
            get
            {
                return item.SupplyRQ.ToString();
            }
            set
            {
                item.SupplyRQ = Convert.ToInt32(value);
            }
        }

        public string SupplyOnh
        {
            get
            {
                return item.SupplyOnh.ToString();
            }
            set
            {
                item.SupplyOnh = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Day counts treat a missing value as 0 rather than null. The getter writes 0 into a null
        /// property before reading, so just reading it, including during _LoadData, changes the
        /// entity. An empty setter value also stores 0. For example, a null OverDemandDays reads as
        /// "0" and stays 0 afterwards.
        /// </summary>
        public string OverDemandDays
        {
            get
            {
                if (item.IsPropertyNull("OverDemandDays"))
                {
                    item.OverDemandDays = 0;
                }

                return item.OverDemandDays.ToString();
            }
            set
            {

                if (value.Equals(string.Empty))
                {
                    item.OverDemandDays = 0;
                    return;
                }

                item.OverDemandDays = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Same zero-defaulting rules as OverDemandDays, including the write on read.
        /// </summary>
        public string OverSupplyDays
        {
            get
            {
                if (item.IsPropertyNull("OverSupplyDays"))
                {
                    item.OverSupplyDays = 0;
                }

                return item.OverSupplyDays.ToString();
            }
            set
            {

                if (value.Equals(string.Empty))
                {
                    item.OverSupplyDays = 0;
                    return;
                }

                item.OverSupplyDays = Convert.ToInt32(value);

            }
        }

        public string InfiniteSupplyDays
        {
            get
            {
                if (item.IsPropertyNull("InfiniteSupplyDays"))
                {
                    item.InfiniteSupplyDays = 0;
                }

                return item.InfiniteSupplyDays.ToString();
            }
            set
            {

                if (value.Equals(string.Empty))
                {
                    item.InfiniteSupplyDays = 0;
                    return;
                }

                item.InfiniteSupplyDays = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Set only by InitEntryData. Until then it is null, and any property access, load or save
        /// throws NullReferenceException.
        /// </summary>
        private ATPRuleItem item;

        #region IDataEntry 成员

        //对单据数据采集区的数据进行初始化
        public override void InitEntryData(object data)
        {
            // The cast requires data to be a Hashtable. A missing "ATPRuleItem" key leaves item
            // null, and a value of another type throws InvalidCastException.
            Hashtable ht = (Hashtable)data;
            item = (ATPRuleItem)ht["ATPRuleItem"];
        }

        /// <summary>
        /// No entry data is returned for any entry type, and IsEntryDataRequired reports that none
        /// is needed.
        /// </summary>
        public override object EntryData(string entryType, object param)
        {
            return null;
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.Nothing;
            }
        }

        #endregion

        #region IDataLoad 成员

        /// <summary>
        /// The id is ignored; the entity arrives only through InitEntryData.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
        }

        /// <summary>
        /// -1 is the initial value; only the two CurrentId setters change it.
        /// </summary>
        private int __currentId = -1;
        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }

        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                // Unboxing cast: the value must be a boxed int, and a long, string or null throws.
                this.CurrentId = (int)value;
            }
        }

        /// <summary>
        /// Created by the field initializer, which runs before the constructor body calls
        /// CreateDataSet on it.
        /// </summary>
        private CreateDataSet __dsFactory = new CreateDataSet();
        protected override System.Data.DataSet _LoadData()
        {
            SetDataSetData();
            return __dsFactory.DataSet;
        }
        #endregion

        #region IDataSave 成员

        /// <summary>
        /// Nothing is reverted here; edits already made through the setters stay on the entity.
        /// </summary>
        protected override void _UnDo()
        {
        }

        /// <summary>
        /// Reports one saved record whenever item.Save returns without throwing.
        /// </summary>
        protected override int _Save()
        {
            item.Save();
            return 1;
        }
        #endregion

        #region 私有方法

        private void CreateDataSet()
        {

            __dsFactory.AppendTable("Head");
            // ATPId, DemandFlag and SupplyFlag have properties but no column here, so _LoadData
            // never shows them.
            __dsFactory["Head"].AppendCols("ATPCode", "Description", "DemandEX", "DemandMO", "DemandMP", "DemandOH", "DemandSO", "DemandSU", "SupplyMP", "SupplyMO", "SupplySU", "SupplyPU", "SupplyFP", "SupplyRQ", "SupplyOnh", "OverDemandDays", "OverSupplyDays", "InfiniteSupplyDays");

        }

        /// <summary>
        /// 设置DataSet表中数据
        /// </summary>
        private void SetDataSetData()
        {
            // Clear runs before a row is appended, so repeated loads do not pile up rows.
            __dsFactory.Clear();
            SetHeadDataTable();
        }

        private void SetHeadDataTable()
        {
            // Values come through the public getters, so null text fields arrive as empty strings
            // and null day counts as "0".
            __dsFactory["Head"].AppendNewRow();

            __dsFactory["Head"].SetColData("ATPCode", this.ATPCode);
            __dsFactory["Head"].SetColData("Description", this.Description);
            __dsFactory["Head"].SetColData("DemandEX", this.DemandEX);
            __dsFactory["Head"].SetColData("DemandMO", this.DemandMO);
            __dsFactory["Head"].SetColData("DemandMP", this.DemandMP);
            __dsFactory["Head"].SetColData("DemandOH", this.DemandOH);
            __dsFactory["Head"].SetColData("DemandSO", this.DemandSO);
            __dsFactory["Head"].SetColData("DemandSU", this.DemandSU);
            __dsFactory["Head"].SetColData("SupplyMP", this.SupplyMP);
            __dsFactory["Head"].SetColData("SupplyMO", this.SupplyMO);
            __dsFactory["Head"].SetColData("SupplySU", this.SupplySU);
            __dsFactory["Head"].SetColData("SupplyPU", this.SupplyPU);
            __dsFactory["Head"].SetColData("SupplyFP", this.SupplyFP);
            __dsFactory["Head"].SetColData("SupplyRQ", this.SupplyRQ);
            __dsFactory["Head"].SetColData("SupplyOnh", this.SupplyOnh);
            __dsFactory["Head"].SetColData("OverDemandDays", this.OverDemandDays);
            __dsFactory["Head"].SetColData("OverSupplyDays", this.OverSupplyDays);
            __dsFactory["Head"].SetColData("InfiniteSupplyDays", this.InfiniteSupplyDays);

           
        }

        #endregion
    }

}
