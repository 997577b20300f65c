/*
 * Turns one supply/demand document into XML for the form's header and detail grids, and keeps
 * running totals for its schedule lines. Header values come from SchQueryRow, and any null field
 * becomes an empty string. Detail values come from SchOrder.ScheduleItems, and each per-row
 * property reads the item at _CurrentDetailPropertyRow. RepareBill calls the base first, then
 * copies sales-order fields from the selected upper row, fetches on-hand stock and rebuilds the
 * CountQty table. The detail XML loop walks the CountQty rows, so it writes nothing until
 * CalculateCountQty has filled them. Schedule_DetailPartDemandSource supplies the data by sending
 * a query built from the selected upper-level row to the MPS backend.
 */
using System;
using System.Collections;
using System.Data;
using System.Resources;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.UIP;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;



namespace SelsaRo.U8.MPS.UIP.ScheduleQuery 
{
    /// <summary>
    /// 供需查询—单据部分的执行器代码
    /// </summary>
    public abstract class Schedule_DetailPart : Schedule_Detail
    {
        /// <summary>
        /// Holds one table, CountQty, with one row per schedule item in item order. CountQty_1 is
        /// the running supply/demand balance and CountQty_2 is that balance plus the cumulative
        /// RscQty.
        /// </summary>
        private DataSet __CountDs;
        /// <summary>
        /// On-hand stock from GetCurrentStock, set during RepareBill. It seeds the running balance
        /// in CalculateCountQty and is shown as OnHand in the header.
        /// </summary>
        private decimal __onHand;
        
        #region construct

        /// <summary>
        /// 构造函数
        /// </summary>
        public Schedule_DetailPart(): base()
        {   
            // The table is created once per instance, and CalculateCountQty later clears and
            // refills it.
            __CountDs = new DataSet();
            
            __CountDs.Tables.Add("CountQty");
            // Columns.Add with only a name creates string-typed columns. The decimals written here
            // are therefore stored as text, and CalculateCountQty converts them back with
            // Convert.ToDecimal.
            __CountDs.Tables[0].Columns.Add("CountQty_1");
            __CountDs.Tables[0].Columns.Add("CountQty_2");
        }

        #endregion

        #region protected/public property
        protected DataSet CountData
        {
            get
            {
                return __CountDs;
            }
        }
        public string InvCode
        {
            get
            {
                if (this.SchQueryRow.IsNull("InvCode"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["InvCode"].ToString();
            }
        }
        public string InvAddCode
        {
            get
            {
                if (this.SchQueryRow.IsNull("InvAddCode"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["InvAddCode"].ToString();
            }
        }
        public string InvName
        {
            get
            {
                if (this.SchQueryRow.IsNull("InvName"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["InvName"].ToString();
            }
        }
        public string InvStd
        {
            get
            {
                if (this.SchQueryRow.IsNull("InvStd"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["InvStd"].ToString();
            }
        }
        public string ComUnitName
        {
            get
            {
                if (this.SchQueryRow.IsNull("ComUnitName"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["ComUnitName"].ToString();
            }
        }
        /// <summary>
        /// Reads the InvAtt column, which holds the display text that RepareHeadData builds from
        /// the raw InvAttr enum value. Before RepareHeadData runs, that column may not exist yet.
        /// </summary>
        public string InvAttr
        {
            get
            {
                if (this.SchQueryRow.IsNull("InvAtt"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["InvAtt"].ToString();
            }
        }
        /// <summary>
        /// Written to the header XML under the field name InvAdvance.
        /// </summary>
        public string LeadTime
        {
            get
            {
                if (this.SchQueryRow.IsNull("LeadTime"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["LeadTime"].ToString();
            }
        }
        /// <summary>
        /// Turns the boolean IsRem column into its localized display text, or an empty string when
        /// the column is null.
        /// </summary>
        public string RePlan
        {
            get
            {
                if (this.SchQueryRow.IsNull("IsRem"))
                {
                    return string.Empty;
                }
                return this._GetDisplayValue((bool)this.SchQueryRow["IsRem"]);
            }
        }
        /// <summary>
        /// Reads the Police column and is written to the header XML as SRPolicy. GetCurrentStock
        /// treats the value LP as a flag in its backend query.
        /// </summary>
        public string SRPloicy
        {
            get
            {
                if (this.SchQueryRow.IsNull("Police"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["Police"].ToString();
            }
        }
        /// <summary>
        /// Written to the header XML under the field name SupplyDay.
        /// </summary>
        public string Period
        {
            get
            {
                if (this.SchQueryRow.IsNull("Period"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["Period"].ToString();
            }
        }
        /// <summary>
        /// Returns the stored decimal as text. It shows 0 until RepareBill has run GetCurrentStock.
        /// </summary>
        public string OnHand
        {
            get
            {
                return this.__onHand.ToString();
            }
        }
        /// <summary>
        /// 基本件工程图
        /// </summary>
        public string BasEngineerFigNo
        {
            get
            {
                if (this.SchQueryRow.IsNull("BasEngineerFigNo"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["BasEngineerFigNo"].ToString();
            }
        }
        public string SafeQty
        {
            get
            {
                if (this.SchQueryRow.IsNull("SafeQty"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["SafeQty"].ToString();
            }
        }
        public string Rounded
        {
            get
            {
                if (this.SchQueryRow.IsNull("Rounded"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["Rounded"].ToString();
            }
        }
        public string VarLeadTime
        {
            get
            {
                if (this.SchQueryRow.IsNull("VarLeadTime"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["VarLeadTime"].ToString();
            }
        }
        public string Merge
        {
            get
            {
                if (this.SchQueryRow.IsNull("Merge"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["Merge"].ToString();
            }
        }
        /// <summary>
        /// 定量供应数量
        /// </summary>
        public string FixQty
        {
            get
            {
                if (this.SchQueryRow.IsNull("FixQty"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["FixQty"].ToString();
            }
        }
        /// <summary>
        /// 最小供应数量
        /// </summary>
        public string MinQty
        {
            get
            {
                if (this.SchQueryRow.IsNull("MinQty"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["MinQty"].ToString();
            }
        }
        /// <summary>
        /// 最大供应数量
        /// </summary>
        public string MaxQty
        {
            get
            {
                if (this.SchQueryRow.IsNull("MaxQty"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["MaxQty"].ToString();
            }
        }
        /// <summary>
        /// 每次供应倍量
        /// </summary>
        public string MulQty
        {
            get
            {
                if (this.SchQueryRow.IsNull("MulQty"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["MulQty"].ToString();
            }
            
        }
        /// <summary>
        /// Formats the date with the current culture's short-date pattern.
        /// </summary>
        public string SubDate
        {
            get
            {
                if (this.SchQueryRow.IsNull("SubDate"))
                {
                    return string.Empty;
                }
                return ((DateTime)this.SchQueryRow["SubDate"]).ToShortDateString();
            }
        }
        /// <summary>
        /// 订单号
        /// </summary>
        public string SoCode
        {
            get
            {
                if (this.SchQueryRow.IsNull("SoCode"))
                {
                    return string.Empty;
                }
                return (string)this.SchQueryRow["SoCode"];
            }
        }
        /// <summary>
        /// 订单行号
        /// </summary>
        public string SoSeq
        {
            get
            {
                if (this.SchQueryRow.IsNull("SoSeq"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["SoSeq"].ToString();
            }
        }
        /// <summary>
        /// 订单子表ID
        /// </summary>
        public string SoDId
        {
            get
            {
                if (this.SchQueryRow.IsNull("SoDId"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["SoDId"].ToString();
            }
        }
        /// <summary>
        /// 基本件
        /// </summary>
        public string Varbase
        {
            get
            {
                if (this.SchQueryRow.IsNull("VarBase"))
                {
                    return string.Empty;
                }
                return this.SchQueryRow["VarBase"].ToString();
            }
        }
        /// <summary>
        /// 单据所属类型
        /// </summary>
        public string SoType
        {
            get
            {
                if (this.SchQueryRow.IsNull("SoType"))
                {
                    return string.Empty;
                }
                // The raw SoType value is cast to EnumSoType so that its localized display text is
                // returned instead of the number.
                EnumSoType st = (EnumSoType)this.SchQueryRow["SoType"];
                
                return this._GetDisplayValue(st);
            }
        }
        
        /// <summary>
        /// 获取InvFree
        /// </summary>
        public string GetInvFree(int index)
        {
            // Any index outside 1 to 10 returns an empty string instead of failing on a missing
            // column. This matches the 1..10 loop in _ApplyHeadXmlSchemaAndData.
            if (index > 10 || index < 1)
            {
                return string.Empty;
            }

            // The column name is built from the index, so index 3 reads InvFree_3.
            string fieldName = "InvFree_" + index.ToString();
            
            if (this.SchQueryRow.IsNull(fieldName))
            {
                return string.Empty;
            }

            return SchQueryRow[fieldName].ToString();
        }

        /// <summary>
        /// 获取自定义项
        /// </summary>
        public string GetInvDefine(int index)
        {
            // Valid indexes are 1 to 16, matching the InvDefine_1..InvDefine_16 fields written to
            // the header.
            if (index > 16 || index < 1)
            {
                return string.Empty;
            }

            string fieldName = "InvDefine_" + index.ToString();

            if (this.SchQueryRow.IsNull(fieldName))
            {
                return string.Empty;
            }

            return SchQueryRow[fieldName].ToString();
        }
        #endregion

        #region private/protected property

        /// <summary>
        /// Returns the schedule item at _CurrentDetailPropertyRow. Every __detailD* property
        /// depends on the caller setting that index first, as the loop in
        /// _ApplyDetailXmlSchemaAndData does.
        /// </summary>
        protected ScheduleItem _DSchItem
        {
            get
            {
                return this.SchOrder.ScheduleItems[_CurrentDetailPropertyRow];
            }
        }

        /// <summary>
        /// 指定行的CountQty
        /// </summary>
        protected DataRow _DCountRow
        {
            // Uses the same index as _DSchItem. The two line up because CalculateCountQty adds
            // exactly one CountQty row per schedule item, in the same order.
            get
            {
                return this.__CountDs.Tables[0].Rows[this._CurrentDetailPropertyRow];
            }
        }

        #region 调入量算式
        /// <summary>
        /// Dates on or before MinSysDate count as unset and show as blank.
        /// </summary>
        protected string __detailDDemDate
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.DemDate <= this.MinSysDate)
                {
                    return string.Empty;
                }
                return this._DSchItem.DemDate.ToShortDateString();
            }
        }
        protected string __detailDAuditDate
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.AuditDate <= this.MinSysDate)
                {
                    return string.Empty;
                }
                return this._DSchItem.AuditDate.ToShortDateString();
            }
        }
        protected string __detailDSoCode
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                return this._DSchItem.SoCode.ToString();
            }
        }
        protected string __detailDSoSeq
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                // A sequence number of 0 counts as unset and shows as blank instead of "0".
                if (this._DSchItem.SoSeq == 0)
                {
                    return string.Empty;
                }
                return this._DSchItem.SoSeq.ToString();
            }
        }
        protected string __detailDRefCode
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                return this._DSchItem.RefDocCode.ToString();
            }
        }
        protected string __detailDRefSeq
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.RefDocSeq == 0)
                {
                    return string.Empty;
                }
                return this._DSchItem.RefDocSeq.ToString();
            }
        }
        /// <summary>
        /// Writes the external flag as the text "1" or "0" rather than as display text. This lets
        /// consumers of the detail XML test the flag directly.
        /// </summary>
        protected string __detailDExternalFlag
        {
            get
            {
                if (System.Object.Equals(this._DSchItem, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.ExternalFlag)
                {
                    return "1";
                }
                return "0";
            }
        }
        /// <summary>
        /// Items that are not external show their own demand type. For external items, ProductOrder
        /// is shown as ProductLine and SubmitOrder as OutSource, and any other external type is
        /// blank.
        /// </summary>
        protected string __detailDDemType
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.IsPropertyNull("DemType") || this._DSchItem.DemType == EnumDemType.None)
                {
                    return string.Empty;
                }
                if (!this._DSchItem.ExternalFlag)
                {
                    return this._GetDisplayValue(this._DSchItem.DemType);
                }
                if (this._DSchItem.DemType == EnumDemType.ProductOrder)
                {
                    return this._GetDisplayValue(EnumDemType.ProductLine);
                }
                if (this._DSchItem.DemType == EnumDemType.SubmitOrder)
                {
                    return this._GetDisplayValue(EnumDemType.OutSource);
                }
                return string.Empty;
            }
        }
        protected string __detailDStatus
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.Status == EnumScheduleStatus.None)
                {
                    return string.Empty;
                }
                return this._GetDisplayValue(this._DSchItem.Status);
            }
        }
        protected string __detailDIsSupply
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.IsSupply)
                {
                    return this._GetDisplayValue(EnumSupplyDemand.Supply);
                }
                return this._GetDisplayValue(EnumSupplyDemand.Demand);                
            }
        }
        /// <summary>
        /// Transfer and inventory-movement types, from InTransfer through OutInvDisposal, show
        /// NetQty, and all other types show BalQty. CalculateCountQty uses the same split, so the
        /// running balance adds up the quantities shown in this column.
        /// </summary>
        protected string __detailDBalQty
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.DemType >= EnumDemType.InTransfer && this._DSchItem.DemType <= EnumDemType.OutInvDisposal)
                {
                    return this._DSchItem.NetQty.ToString();
                }
                return this._DSchItem.BalQty.ToString();
            }
        }
        /// <summary>
        /// 供应数量
        /// </summary>
        protected string __detailDQty
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                return this._DSchItem.DocQty.ToString();
            }
        }
        /// <summary>
        /// Reads the running balance for the current row from the CountQty table, not from the
        /// schedule item.
        /// </summary>
        protected string __detailDCountQty1
        {
            get
            {
                if (System.Object.Equals(this.__CountDs, null))
                {
                    return string.Empty;
                }
                return this._DCountRow["CountQty_1"].ToString();
            }
        }
        /// <summary>
        /// The reschedule date is blank when it equals MinSysDate. It is also blank when it equals
        /// the demand date, unless the item is a SaleOrder; sales orders still show the date even
        /// when it matches.
        /// </summary>
        protected string __detailDRscDate
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                // Example: an item with DemDate and RscDate both set to the same day shows a blank
                // here when it is a purchase line, but shows that date when it is a SaleOrder.
                if (this._DSchItem.RscDate == MinSysDate || (this._DSchItem.RscDate == this._DSchItem.DemDate && this._DSchItem.DemType != EnumDemType.SaleOrder))
                {
                    return string.Empty;
                }
                return this._DSchItem.RscDate.ToShortDateString();
            }
        }
        protected string __detailDRscQty
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                return this._DSchItem.RscQty.ToString();
            }
        }
        protected string __detailDCountQty2
        {
            get
            {
                if (System.Object.Equals(this.__CountDs, null))
                {
                    return string.Empty;
                }
                return this._DCountRow["CountQty_2"].ToString();
            }
        }
        /// <summary>
        /// None and NeedInvoice both show as blank; every other SoType shows its localized name.
        /// </summary>
        protected string __detailDSoType
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.IsPropertyNull("SoType") || this._DSchItem.SoType == EnumSoType.None || this._DSchItem.SoType == EnumSoType.NeedInvoice )
                {
                    return string.Empty;
                }
                return this._GetDisplayValue(this._DSchItem.SoType);
            }
        }
        protected string __detailDIsReplace
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null))
                {
                    return string.Empty;
                }
                if (this._DSchItem.IsPropertyNull("ReplaceRelFlag") || this._DSchItem.ReplaceRelFlag == 0)
                {
                    return string.Empty;
                }
                //替代关系枚举类型与数据库存储差一位
                EnumMpReplace emr;
                // A stored value of 2 is mapped explicitly to EnumMpReplace.Replace. Every other
                // non-zero value is cast directly to the enum.
                if (this._DSchItem.ReplaceRelFlag == 2)
                {
                    emr = EnumMpReplace.Replace;
                }
                else
                {
                    emr = (EnumMpReplace)this._DSchItem.ReplaceRelFlag;
                }
                return this._GetDisplayValue(emr);
            }
        }
        /// <summary>
        /// The column is blank unless ManualFlag is set and true.
        /// </summary>
        protected string __detailDIsManual
        {
            get
            {
                if (System.Object.Equals(this.SchOrder, null) || this._DSchItem.IsPropertyNull("ManualFlag") || this._DSchItem.ManualFlag == false)
                {
                    return string.Empty;
                }
                // A true ManualFlag converts to 1, and that value is cast to EnumMPManual to find
                // its display text.
                int iManualFlag = Convert.ToInt32(this._DSchItem.ManualFlag);
                EnumMPManual emp = (EnumMPManual)iManualFlag;
                return this._GetDisplayValue(emp);
            }
        }
        #endregion
        #endregion

        #region override functions
        /// <summary>
        /// Builds one XML data row for the header with the schema name MP04003Head_Detail. When
        /// SchQueryRow is null it returns true with empty data, so the form gets a schema but no
        /// values.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04003Head_Detail";
            if (object.Equals(this.SchQueryRow, null))
            {
                dataXml = string.Empty;
                return true;
            }

            // The data row is opened with NewDataRow, filled with AddData calls and closed with
            // EndDataRow before PushData returns the XML text.
            XmlDataCreator xdc = new XmlDataCreator();
            xdc.NewDataRow();

            xdc.AddData("InvCode", this.InvCode);
            //增加“物料编码”PartId
            xdc.AddData("PartId", this.SchQueryRow["PartId"].ToString());
            xdc.AddData("InvAddCode", this.InvAddCode);
            xdc.AddData("InvName", this.InvName);
            xdc.AddData("InvStd", this.InvStd);
            // Always writes all ten InvFree fields; GetInvFree supplies an empty string for any
            // field whose value is null.
            for (int index = 1; index <= 10; index++)
            {
                xdc.AddData("InvFree_" + index, this.GetInvFree(index));
            }
            xdc.AddData("ComUnitName", this.ComUnitName);
            xdc.AddData("InvAttr", this.InvAttr);
            // Several XML field names differ from the property names: LeadTime goes out as
            // InvAdvance, SRPloicy as SRPolicy and Period as SupplyDay.
            xdc.AddData("InvAdvance", this.LeadTime);
            xdc.AddData("RePlan", this.RePlan);
            xdc.AddData("SRPolicy", this.SRPloicy);
            xdc.AddData("SupplyDay", this.Period);
            // Writes InvDefine_1 to InvDefine_16, the range GetInvDefine accepts.
            for (int index = 1; index <= 16; index++)
            {
                xdc.AddData("InvDefine_" + index, this.GetInvDefine(index));
            }
            xdc.AddData("SafeQty", this.SafeQty);
            xdc.AddData("Rounded", this.Rounded);
            xdc.AddData("VarLeadTime", this.VarLeadTime);
            xdc.AddData("FixQty", this.FixQty);
            xdc.AddData("MinQty", this.MinQty);
            xdc.AddData("MulQty", this.MulQty);
            xdc.AddData("SubDate", this.SubDate);
            xdc.AddData("SoCode", this.SoCode);
            xdc.AddData("SoSeq", this.SoSeq);
            xdc.AddData("Merge", this.Merge);
            xdc.AddData("OnHand", this.OnHand);//现存量
            xdc.AddData("VarBase", this.Varbase);
            xdc.AddData("MaxQty", this.MaxQty);
            xdc.AddData("BasEngineerFigNo", this.BasEngineerFigNo);
            // editprop is always sent empty.
            xdc.AddData("editprop", string.Empty);

            xdc.EndDataRow();

            dataXml = xdc.PushData();            
            return true;
        }

        /// <summary>
        /// Builds one XML detail row per CountQty row, with the schema name MP04003Detail_Detail.
        /// When SchOrder is null it returns true with empty data.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04003Detail_Detail";
            if (System.Object.Equals(this.SchOrder, null))
            {
                dataXml = string.Empty;
                return true;
            }

            // The row count comes from the CountQty table rather than from ScheduleItems. Both
            // counts match only after CalculateCountQty has run; before that, this is 0 and no
            // rows are written.
            int detailCount = this.__CountDs.Tables[0].Rows.Count;
            XmlDataCreator xdc = new XmlDataCreator();
            for (int i = 0; i < detailCount; i++)
            {
                // This assignment moves _DSchItem and _DCountRow to item i. Each __detailD*
                // property read below depends on it.
                this._CurrentDetailPropertyRow = i;
                xdc.NewDataRow();
                
                xdc.AddData("DDemDate", this.__detailDDemDate);
                xdc.AddData("DAuditDate", this.__detailDAuditDate);
                xdc.AddData("DSoCode", this.__detailDSoCode);
                xdc.AddData("DSoSeq", this.__detailDSoSeq);
                xdc.AddData("DIsSupply", this.__detailDIsSupply);
                xdc.AddData("DRefCode", this.__detailDRefCode);
                xdc.AddData("DRefSeq", this.__detailDRefSeq);
                xdc.AddData("DDemType", this.__detailDDemType);
                // Besides the display text in DDemType, the raw numeric demand type is sent so
                // that the code value is available too.
                xdc.AddData("DDemType1", ((byte)this._DSchItem.DemType).ToString()); 
                xdc.AddData("DStatus", this.__detailDStatus);
                xdc.AddData("DBalQty", this.__detailDBalQty);
                xdc.AddData("DQty", this.__detailDQty);
                xdc.AddData("DCountQty1", this.__detailDCountQty1);
                xdc.AddData("DRscDate", this.__detailDRscDate);
                xdc.AddData("DRscQty", this.__detailDRscQty);
                xdc.AddData("DCountQty2", this.__detailDCountQty2);
                xdc.AddData("DSoType", this.__detailDSoType);
                xdc.AddData("DIsReplace", this.__detailDIsReplace);
                xdc.AddData("DIsManual", this.__detailDIsManual);
                xdc.AddData("DExternalFlag", this.__detailDExternalFlag);
                xdc.AddData("editprop", string.Empty);
                xdc.EndDataRow();
            }
                      
            // With zero rows, PushData is still called on the empty XmlDataCreator.
            dataXml = xdc.PushData();
            return true;
        }

        /// <summary>
        /// 明细点包后加入自行处理内容
        /// </summary>
        protected override void RepareBill()
        {
            // The base RepareBill runs first, so SchQueryRow and SchOrder are loaded before the
            // header merge, the stock query and the totals. CalculateCountQty must run after
            // GetCurrentStock because it seeds its running balance from __onHand.
            base.RepareBill();
            //编辑表头信息
            this.RepareHeadData();
            //计算现存量
            this.__onHand = GetCurrentStock();
            //编辑表体信息
            this.CalculateCountQty();
        }
        #endregion

        #region private function
        /// <summary>
        /// 整理表头信息
        /// </summary>
        private void RepareHeadData()
        {
            // There is nothing to merge when no header row was loaded.
            if (SchQueryRow == null)
            {
                return;
            }

            // Takes the selected row from the upper-level grid that opened this view, using the
            // view row and index that ReadyEntryParas passes on.
            DataRow headCurRow =  this.ParaSchema.AboveDetailData[this.ParaSchema.AboveDetailCurrentRowIndex].Row;

            //供需查询—单据部分的表体表头合并
            SchQueryRow["SoCode"] = headCurRow["SoCode"];
            SchQueryRow["SoSeq"] = headCurRow["SoSeq"];
            SchQueryRow["SoDId"] = headCurRow["SoDId"];
            SchQueryRow["SoType"] = headCurRow["SoType"];
            
            // The computed display columns are added only when they are missing. A repeated call
            // therefore reuses them instead of failing on a duplicate column name.
            if (!SchQueryRow.Table.Columns.Contains("InvAtt"))
            {
                SchQueryRow.Table.Columns.Add("InvAtt", typeof(string));
            }
            //添加判断是否按整百整千进位的字段
            if (!SchQueryRow.Table.Columns.Contains("Rounded"))
            {
                SchQueryRow.Table.Columns.Add("Rounded", typeof(string));
            }
            if (!SchQueryRow.Table.Columns.Contains("Merge"))
            {
                SchQueryRow.Table.Columns.Add("Merge", typeof(string));
            } 
            // Fills the display columns from the raw values: InvAttr is read as EnumPartType,
            // iRounded as a bool, and iMerge through Convert.ToBoolean.
            this.SchQueryRow["InvAtt"] = this._GetDisplayValue((EnumPartType)this.SchQueryRow["InvAttr"]);
            this.SchQueryRow["Rounded"] = this._GetDisplayValue((bool)this.SchQueryRow["iRounded"]);
            this.SchQueryRow["Merge"] = this._GetDisplayValue(Convert.ToBoolean(this.SchQueryRow["iMerge"]));
        }
        /// <summary>
        /// 计算现存量
        /// </summary>
        private decimal GetCurrentStock()
        {
            // Returns 0 when no header row was loaded.
            if (SchQueryRow == null)
            {
                return new decimal(0);
            }

            Hashtable ht = new Hashtable();
            ht.Add("Version", ParaSchema.Version);
            // The query key combines the plan version, the part, the sales-order type and line ID,
            // and the project.
            ht.Add("PartId", (int)SchQueryRow["PartId"]);
            byte sotype = Convert.ToByte(SchQueryRow["SoType"]);
            ht.Add("SoType", sotype);
            ht.Add("SoDId", (int)SchQueryRow["SoDId"]);
            // A Police value of exactly LP is sent as true, and any other value as false.
            if (SchQueryRow["Police"].ToString().Equals("LP"))
            {
                ht.Add("Police", true);
            }
            else
            {
                ht.Add("Police", false);
            }

            ht.Add("ProjectId", ParaSchema.ProjectItem.ProjectId);
            // The backend call returns a DataSet. The on-hand value is read from the first row of
            // its CurrentStock table.
            DataSet ds = MPSExecutor.BFMps_GetCurrentStock(ht, this);
            if (ds == null)
            {
                return new decimal(0);
            }
            // A missing DataSet or a null Onhand value gives 0 stock.
            if (ds.Tables["CurrentStock"].Rows[0].IsNull("Onhand"))
            {
                return new decimal(0);
            }

            return (decimal)ds.Tables["CurrentStock"].Rows[0]["Onhand"];
        }
        /// <summary>
        /// 计算数量
        /// </summary>
        private void CalculateCountQty()
        {
            // The table is cleared first, so repeated RepareBill calls rebuild the totals instead
            // of appending to them.
            this.__CountDs.Tables[0].Clear();
            decimal SumQty = new decimal(0);
            decimal DValue = new decimal(0);
            decimal _BalQty = new decimal(0);
            for (int i = 0; i < this.SchOrder.ScheduleItems.Count; i++)
            {
                DataRow Crow = this.__CountDs.Tables[0].NewRow();
                // On-hand stock is added only once, on the first item, so it opens the running
                // balance. With no items, the table stays empty.
                if (i == 0)
                {
                    DValue += Convert.ToDecimal(__onHand);
                }
                // The same range rule as __detailDBalQty picks NetQty or BalQty for each item.
                if (this.SchOrder.ScheduleItems[i].DemType >= EnumDemType.InTransfer && this.SchOrder.ScheduleItems[i].DemType <= EnumDemType.OutInvDisposal)
                {
                    _BalQty = this.SchOrder.ScheduleItems[i].NetQty;
                }
                else
                {
                    _BalQty = this.SchOrder.ScheduleItems[i].BalQty;
                }
                // Supply raises the balance and demand lowers it. Example: with on-hand 100, a
                // supply of 50 gives 150, and a following demand of 30 gives 120.
                if (this.SchOrder.ScheduleItems[i].IsSupply)
                {
                    DValue += _BalQty;
                }
                else
                {
                    DValue -= _BalQty;
                }

                Crow["CountQty_1"] = DValue;

                // SumQty accumulates RscQty across all items so far, not only the current one.
                SumQty += this.SchOrder.ScheduleItems[i].RscQty;

                // Continuing the example: if the supply has RscQty 0 and the demand has RscQty 10,
                // then CountQty_2 is 150 and then 120 + 10 = 130.
                Crow["CountQty_2"] = Convert.ToDecimal(Crow["CountQty_1"]) + SumQty;

                this.__CountDs.Tables[0].Rows.Add(Crow);
            }
        }
        #endregion
    }

    /// <summary>
    /// 供需查询—单据部分—表体，对应需求来源 (MP04002)
    /// </summary>
    public class Schedule_DetailPartDemandSource : Schedule_DetailPart
    {
        /// <summary>
        /// The internal constructor limits direct creation to this assembly; the public
        /// MP04002_Detail_DemandSource subclass can still be created from outside.
        /// </summary>
        internal Schedule_DetailPartDemandSource()
            : base()
        {
        }
        /// <summary>
        /// Builds the source query from the selected upper-level row. It returns the first Part row
        /// as the header, or null if there is none, and the Schedule dataset as the body.
        /// </summary>
        protected override void LoadBillData(out DataRow headRow, out DataSet bodyDs)
        {
            DataRow aboveRow = this.ParaSchema.AboveDetailData[this.ParaSchema.AboveDetailCurrentRowIndex].Row;
            Hashtable ht = new Hashtable();            

            // The demand type is read as a byte, and it decides which reference to send to the
            // backend.
            byte DemType = (byte)aboveRow["DemType"];

            //11	工序任务	销售预测/计划订单/生产订单/委外订单{销售预测明细ID/计划订单明细ID/生产订单明细ID/委外订单明细ID}
            //12	BOM展开		销售预测/计划订单/生产订单/委外订单{销售预测明细ID/计划订单明细ID/生产订单明细ID/委外订单明细ID}
            //13	资源展开	销售预测/计划订单/生产订单{销售预测明细ID/计划订单明细ID/生产订单明细ID}
            //14	指定代料	销售预测/计划订单/生产订单/委外订单{销售预测明细ID/计划订单明细ID/生产订单明细ID/委外订单明细ID}
            if (DemType == 11 || DemType == 12 || DemType == 13 || DemType == 14)
            {
                // For types 11 to 14 the line is identified by its detail ID from RefDocDid, and
                // PlanCode is sent empty.
                ht.Add("RefDocDId", (int)aboveRow["RefDocDid"]);
                ht.Add("PlanCode", string.Empty);
            }
            //15	生产投料	生产订单工序物料父节点{生产订单工序物料父ID}
            //16	委外投料	委外订单工序物料父节点{委外订单工序物料父ID}
            //17	领料出库	材料领用单明细单据{材料领用单明细ID}
            //18	委外领料	委外领料单明细单据{委外领料单明细ID}
            //19	调拨出库	调拨单/调拨出库单明细单据{调拨单/调拨出库单明细ID}
            //20	其他出库	其他出库单明细单据{其他出库单明细ID}
            //21	产品产出	生产订单/委外订单{生产订单明细ID/委外订单明细ID}
            //3	主计划	主计划{主计划ID}
            //4	需求计划	需求计划{需求计划ID}
            //6	采购计划	采购计划{采购计划ID}
            //23	成品入库	生产订单入库单明细单据{生产订单入库单明细ID}
            //24	委外入库	委外验收单明细单据{委外验收单明细ID}
            else
            {
                // For every other type, the detail ID is sent as 0 and the document code is sent
                // as PlanCode; a null code becomes an empty string.
                ht.Add("RefDocDId", 0);
                if (aboveRow.IsNull("RefDocCode"))
                {
                    ht.Add("PlanCode", string.Empty);
                }
                else
                {
                    ht.Add("PlanCode", (string)aboveRow["RefDocCode"]);
                }
            }

            ht.Add("ProjectId", this.ParaSchema.ProjectItem.ProjectId);
            ht.Add("Version", (byte)this.ParaSchema.Version);
            ht.Add("DemType", DemType);
            // The backend returns a Hashtable holding a Part DataSet and a ScheduleDs under the
            // keys Part and Schedule.
            Hashtable rht = MPSExecutor.BFMps_MP04002Source(ht, this);

            DataSet part = (DataSet)rht["Part"];
            ScheduleDs psds = (ScheduleDs)rht["Schedule"];

            // When a part row exists, the project is re-resolved from that row's ProjectId. Later
            // reads of ParaSchema.ProjectItem, such as in GetCurrentStock, then use the document's
            // own project.
            if (part.Tables["Part"].Rows.Count > 0)
            {
                headRow = part.Tables["Part"].Rows[0];

                int ProjectId = (int)headRow["ProjectId"];
                this.ParaSchema.ProjectItem = MpsPlanProjectRef.Instance[ProjectId];
            }
            else
            {
                // A null header row is what makes RepareHeadData and GetCurrentStock skip their
                // work.
                headRow = null;
            }
            bodyDs = psds;
        }
    }
}
