namespace SelsaRo.U8.IM.Framework.DataModle {
    #region 声明命名空间
    using System;
    using System.Data;
    using System.Data.SqlTypes;
    #endregion

    
    public partial class Inventorys : global::System.Data.DataSet{
        public partial class InventoryRow : global::System.Data.DataRow {
            public double fMinSupply
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableInventory.fMinSupplyColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.fMinSupplyColumn] = value;
                }
            }

            public bool bCutMantissa
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bCutMantissaColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bCutMantissaColumn] = value;
                }
            }

            public string cInvPersonCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cInvPersonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cInvPersonCodeColumn] = value;
                }
            }

            public int iInvTfId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableInventory.iInvTfIdColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iInvTfIdColumn] = value;
                }
            }

            public string cEngineerFigNo
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cEngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cEngineerFigNoColumn] = value;
                }
            }

            public bool bInTotalCost
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bInTotalCostColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bInTotalCostColumn] = value;
                }
            }

            public short iSupplyType
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableInventory.iSupplyTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iSupplyTypeColumn] = value;
                }
            }

            public bool bConfigFree1
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree1Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree1Column] = value;
                }
            }

            public bool bConfigFree2
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree2Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree2Column] = value;
                }
            }

            public bool bConfigFree3
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree3Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree3Column] = value;
                }
            }

            public bool bConfigFree4
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree4Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree4Column] = value;
                }
            }

            public bool bConfigFree5
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree5Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree5Column] = value;
                }
            }

            public bool bConfigFree6
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree6Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree6Column] = value;
                }
            }

            public bool bConfigFree7
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree7Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree7Column] = value;
                }
            }

            public bool bConfigFree8
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree8Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree8Column] = value;
                }
            }

            public bool bConfigFree9
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree9Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree9Column] = value;
                }
            }

            public bool bConfigFree10
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bConfigFree10Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bConfigFree10Column] = value;
                }
            }

            public short iDTLevel
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableInventory.iDTLevelColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iDTLevelColumn] = value;
                }
            }

            public string cDTAQL
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cDTAQLColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cDTAQLColumn] = value;
                }
            }

            public bool bPeriodDT
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bPeriodDTColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bPeriodDTColumn] = value;
                }
            }

            public string cDTPeriod
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cDTPeriodColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cDTPeriodColumn] = value;
                }
            }

            public int iBigMonth
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableInventory.iBigMonthColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iBigMonthColumn] = value;
                }
            }

            public int iBigDay
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableInventory.iBigDayColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iBigDayColumn] = value;
                }
            }

            public int iSmallMonth
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableInventory.iSmallMonthColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iSmallMonthColumn] = value;
                }
            }

            public int iSmallDay
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableInventory.iSmallDayColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iSmallDayColumn] = value;
                }
            }

            public bool bOutInvDT
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bOutInvDTColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bOutInvDTColumn] = value;
                }
            }

            public bool bBackInvDT
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bBackInvDTColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bBackInvDTColumn] = value;
                }
            }

            public short iEndDTStyle
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableInventory.iEndDTStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iEndDTStyleColumn] = value;
                }
            }

            public bool bDTWarnInv
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bDTWarnInvColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bDTWarnInvColumn] = value;
                }
            }

            public double fBackTaxRate
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableInventory.fBackTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.fBackTaxRateColumn] = value;
                }
            }

            public string cCIQCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cCIQCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cCIQCodeColumn] = value;
                }
            }

            public string cWGroupCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cWGroupCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cWGroupCodeColumn] = value;
                }
            }

            public string cWUnit
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cWUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cWUnitColumn] = value;
                }
            }

            public double fGrossW
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableInventory.fGrossWColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.fGrossWColumn] = value;
                }
            }

            public string cVGroupCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cVGroupCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cVGroupCodeColumn] = value;
                }
            }

            public string cVUnit
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cVUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cVUnitColumn] = value;
                }
            }

            public double fLength
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableInventory.fLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.fLengthColumn] = value;
                }
            }

            public double fWidth
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableInventory.fWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.fWidthColumn] = value;
                }
            }

            public double fHeight
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableInventory.fHeightColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.fHeightColumn] = value;
                }
            }

            public int iDTUCounter
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableInventory.iDTUCounterColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iDTUCounterColumn] = value;
                }
            }

            public int iDTDCounter
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableInventory.iDTDCounterColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iDTDCounterColumn] = value;
                }
            }

            public int iBatchCounter
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableInventory.iBatchCounterColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.iBatchCounterColumn] = value;
                }
            }

            public string cShopUnit
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cShopUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cShopUnitColumn] = value;
                }
            }

            public string cPurPersonCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cPurPersonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cPurPersonCodeColumn] = value;
                }
            }

            public bool bImportMedicine
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bImportMedicineColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bImportMedicineColumn] = value;
                }
            }

            public bool bFirstBusiMedicine
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bFirstBusiMedicineColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bFirstBusiMedicineColumn] = value;
                }
            }

            public bool bForeExpland
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bForeExplandColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bForeExplandColumn] = value;
                }
            }

            public string cInvPlanCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableInventory.cInvPlanCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.cInvPlanCodeColumn] = value;
                }
            }

            public double fConvertRate
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableInventory.fConvertRateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.fConvertRateColumn] = value;
                }
            }

            public System.DateTime dReplaceDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableInventory.dReplaceDateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.dReplaceDateColumn] = value;
                }
            }

            public bool bInvModel
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bInvModelColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bInvModelColumn] = value;
                }
            }

            public bool bKCCutMantissa
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableInventory.bKCCutMantissaColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableInventory.bKCCutMantissaColumn] = value;
                }
            }

            public bool IscInvCodeNull()
            {
                return this.IsNull(this.tableInventory.cInvCodeColumn);
            }

            public void SetcInvCodeNull()
            {
                this[this.tableInventory.cInvCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IscInvAddCodeNull()
            {
                return this.IsNull(this.tableInventory.cInvAddCodeColumn);
            }

            public void SetcInvAddCodeNull()
            {
                this[this.tableInventory.cInvAddCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IscInvNameNull()
            {
                return this.IsNull(this.tableInventory.cInvNameColumn);
            }

            public void SetcInvNameNull()
            {
                this[this.tableInventory.cInvNameColumn] = global::System.Convert.DBNull;
            }

            public bool IscInvStdNull()
            {
                return this.IsNull(this.tableInventory.cInvStdColumn);
            }

            public void SetcInvStdNull()
            {
                this[this.tableInventory.cInvStdColumn] = global::System.Convert.DBNull;
            }

            public bool IscInvCCodeNull()
            {
                return this.IsNull(this.tableInventory.cInvCCodeColumn);
            }

            public void SetcInvCCodeNull()
            {
                this[this.tableInventory.cInvCCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IscVenCodeNull()
            {
                return this.IsNull(this.tableInventory.cVenCodeColumn);
            }

            public void SetcVenCodeNull()
            {
                this[this.tableInventory.cVenCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IscReplaceItemNull()
            {
                return this.IsNull(this.tableInventory.cReplaceItemColumn);
            }

            public void SetcReplaceItemNull()
            {
                this[this.tableInventory.cReplaceItemColumn] = global::System.Convert.DBNull;
            }

            public bool IscPositionNull()
            {
                return this.IsNull(this.tableInventory.cPositionColumn);
            }

            public void SetcPositionNull()
            {
                this[this.tableInventory.cPositionColumn] = global::System.Convert.DBNull;
            }

            public bool IsbSaleNull()
            {
                return this.IsNull(this.tableInventory.bSaleColumn);
            }

            public void SetbSaleNull()
            {
                this[this.tableInventory.bSaleColumn] = global::System.Convert.DBNull;
            }

            public bool IsbPurchaseNull()
            {
                return this.IsNull(this.tableInventory.bPurchaseColumn);
            }

            public void SetbPurchaseNull()
            {
                this[this.tableInventory.bPurchaseColumn] = global::System.Convert.DBNull;
            }

            public bool IsbSelfNull()
            {
                return this.IsNull(this.tableInventory.bSelfColumn);
            }

            public void SetbSelfNull()
            {
                this[this.tableInventory.bSelfColumn] = global::System.Convert.DBNull;
            }

            public bool IsbComsumeNull()
            {
                return this.IsNull(this.tableInventory.bComsumeColumn);
            }

            public void SetbComsumeNull()
            {
                this[this.tableInventory.bComsumeColumn] = global::System.Convert.DBNull;
            }

            public bool IsbProducingNull()
            {
                return this.IsNull(this.tableInventory.bProducingColumn);
            }

            public void SetbProducingNull()
            {
                this[this.tableInventory.bProducingColumn] = global::System.Convert.DBNull;
            }

            public bool IsbServiceNull()
            {
                return this.IsNull(this.tableInventory.bServiceColumn);
            }

            public void SetbServiceNull()
            {
                this[this.tableInventory.bServiceColumn] = global::System.Convert.DBNull;
            }

            public bool IsbAccessaryNull()
            {
                return this.IsNull(this.tableInventory.bAccessaryColumn);
            }

            public void SetbAccessaryNull()
            {
                this[this.tableInventory.bAccessaryColumn] = global::System.Convert.DBNull;
            }

            public bool IsiTaxRateNull()
            {
                return this.IsNull(this.tableInventory.iTaxRateColumn);
            }

            public void SetiTaxRateNull()
            {
                this[this.tableInventory.iTaxRateColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvWeightNull()
            {
                return this.IsNull(this.tableInventory.iInvWeightColumn);
            }

            public void SetiInvWeightNull()
            {
                this[this.tableInventory.iInvWeightColumn] = global::System.Convert.DBNull;
            }

            public bool IsiVolumeNull()
            {
                return this.IsNull(this.tableInventory.iVolumeColumn);
            }

            public void SetiVolumeNull()
            {
                this[this.tableInventory.iVolumeColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvRCostNull()
            {
                return this.IsNull(this.tableInventory.iInvRCostColumn);
            }

            public void SetiInvRCostNull()
            {
                this[this.tableInventory.iInvRCostColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvSPriceNull()
            {
                return this.IsNull(this.tableInventory.iInvSPriceColumn);
            }

            public void SetiInvSPriceNull()
            {
                this[this.tableInventory.iInvSPriceColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvSCostNull()
            {
                return this.IsNull(this.tableInventory.iInvSCostColumn);
            }

            public void SetiInvSCostNull()
            {
                this[this.tableInventory.iInvSCostColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvLSCostNull()
            {
                return this.IsNull(this.tableInventory.iInvLSCostColumn);
            }

            public void SetiInvLSCostNull()
            {
                this[this.tableInventory.iInvLSCostColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvNCostNull()
            {
                return this.IsNull(this.tableInventory.iInvNCostColumn);
            }

            public void SetiInvNCostNull()
            {
                this[this.tableInventory.iInvNCostColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvAdvanceNull()
            {
                return this.IsNull(this.tableInventory.iInvAdvanceColumn);
            }

            public void SetiInvAdvanceNull()
            {
                this[this.tableInventory.iInvAdvanceColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvBatchNull()
            {
                return this.IsNull(this.tableInventory.iInvBatchColumn);
            }

            public void SetiInvBatchNull()
            {
                this[this.tableInventory.iInvBatchColumn] = global::System.Convert.DBNull;
            }

            public bool IsiSafeNumNull()
            {
                return this.IsNull(this.tableInventory.iSafeNumColumn);
            }

            public void SetiSafeNumNull()
            {
                this[this.tableInventory.iSafeNumColumn] = global::System.Convert.DBNull;
            }

            public bool IsiTopSumNull()
            {
                return this.IsNull(this.tableInventory.iTopSumColumn);
            }

            public void SetiTopSumNull()
            {
                this[this.tableInventory.iTopSumColumn] = global::System.Convert.DBNull;
            }

            public bool IsiLowSumNull()
            {
                return this.IsNull(this.tableInventory.iLowSumColumn);
            }

            public void SetiLowSumNull()
            {
                this[this.tableInventory.iLowSumColumn] = global::System.Convert.DBNull;
            }

            public bool IsiOverStockNull()
            {
                return this.IsNull(this.tableInventory.iOverStockColumn);
            }

            public void SetiOverStockNull()
            {
                this[this.tableInventory.iOverStockColumn] = global::System.Convert.DBNull;
            }

            public bool IscInvABCNull()
            {
                return this.IsNull(this.tableInventory.cInvABCColumn);
            }

            public void SetcInvABCNull()
            {
                this[this.tableInventory.cInvABCColumn] = global::System.Convert.DBNull;
            }

            public bool IsbInvQualityNull()
            {
                return this.IsNull(this.tableInventory.bInvQualityColumn);
            }

            public void SetbInvQualityNull()
            {
                this[this.tableInventory.bInvQualityColumn] = global::System.Convert.DBNull;
            }

            public bool IsbInvBatchNull()
            {
                return this.IsNull(this.tableInventory.bInvBatchColumn);
            }

            public void SetbInvBatchNull()
            {
                this[this.tableInventory.bInvBatchColumn] = global::System.Convert.DBNull;
            }

            public bool IsbInvEntrustNull()
            {
                return this.IsNull(this.tableInventory.bInvEntrustColumn);
            }

            public void SetbInvEntrustNull()
            {
                this[this.tableInventory.bInvEntrustColumn] = global::System.Convert.DBNull;
            }

            public bool IsbInvOverStockNull()
            {
                return this.IsNull(this.tableInventory.bInvOverStockColumn);
            }

            public void SetbInvOverStockNull()
            {
                this[this.tableInventory.bInvOverStockColumn] = global::System.Convert.DBNull;
            }

            public bool IsdSDateNull()
            {
                return this.IsNull(this.tableInventory.dSDateColumn);
            }

            public void SetdSDateNull()
            {
                this[this.tableInventory.dSDateColumn] = global::System.Convert.DBNull;
            }

            public bool IsdEDateNull()
            {
                return this.IsNull(this.tableInventory.dEDateColumn);
            }

            public void SetdEDateNull()
            {
                this[this.tableInventory.dEDateColumn] = global::System.Convert.DBNull;
            }

            public bool IsbFree1Null()
            {
                return this.IsNull(this.tableInventory.bFree1Column);
            }

            public void SetbFree1Null()
            {
                this[this.tableInventory.bFree1Column] = global::System.Convert.DBNull;
            }

            public bool IsbFree2Null()
            {
                return this.IsNull(this.tableInventory.bFree2Column);
            }

            public void SetbFree2Null()
            {
                this[this.tableInventory.bFree2Column] = global::System.Convert.DBNull;
            }

            public bool IscInvDefine1Null()
            {
                return this.IsNull(this.tableInventory.cInvDefine1Column);
            }

            public void SetcInvDefine1Null()
            {
                this[this.tableInventory.cInvDefine1Column] = global::System.Convert.DBNull;
            }

            public bool IscInvDefine2Null()
            {
                return this.IsNull(this.tableInventory.cInvDefine2Column);
            }

            public void SetcInvDefine2Null()
            {
                this[this.tableInventory.cInvDefine2Column] = global::System.Convert.DBNull;
            }

            public bool IscInvDefine3Null()
            {
                return this.IsNull(this.tableInventory.cInvDefine3Column);
            }

            public void SetcInvDefine3Null()
            {
                this[this.tableInventory.cInvDefine3Column] = global::System.Convert.DBNull;
            }

            public bool IsI_idNull()
            {
                return this.IsNull(this.tableInventory.I_idColumn);
            }

            public void SetI_idNull()
            {
                this[this.tableInventory.I_idColumn] = global::System.Convert.DBNull;
            }

            public bool IsbInvTypeNull()
            {
                return this.IsNull(this.tableInventory.bInvTypeColumn);
            }

            public void SetbInvTypeNull()
            {
                this[this.tableInventory.bInvTypeColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvMPCostNull()
            {
                return this.IsNull(this.tableInventory.iInvMPCostColumn);
            }

            public void SetiInvMPCostNull()
            {
                this[this.tableInventory.iInvMPCostColumn] = global::System.Convert.DBNull;
            }

            public bool IscQualityNull()
            {
                return this.IsNull(this.tableInventory.cQualityColumn);
            }

            public void SetcQualityNull()
            {
                this[this.tableInventory.cQualityColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvSaleCostNull()
            {
                return this.IsNull(this.tableInventory.iInvSaleCostColumn);
            }

            public void SetiInvSaleCostNull()
            {
                this[this.tableInventory.iInvSaleCostColumn] = global::System.Convert.DBNull;
            }

            public bool IsiInvSCost1Null()
            {
                return this.IsNull(this.tableInventory.iInvSCost1Column);
            }

            public void SetiInvSCost1Null()
            {
                this[this.tableInventory.iInvSCost1Column] = global::System.Convert.DBNull;
            }

            public bool IsiInvSCost2Null()
            {
                return this.IsNull(this.tableInventory.iInvSCost2Column);
            }

            public void SetiInvSCost2Null()
            {
                this[this.tableInventory.iInvSCost2Column] = global::System.Convert.DBNull;
            }

            public bool IsiInvSCost3Null()
            {
                return this.IsNull(this.tableInventory.iInvSCost3Column);
            }

            public void SetiInvSCost3Null()
            {
                this[this.tableInventory.iInvSCost3Column] = global::System.Convert.DBNull;
            }

            public bool IsbFree3Null()
            {
                return this.IsNull(this.tableInventory.bFree3Column);
            }

            public void SetbFree3Null()
            {
                this[this.tableInventory.bFree3Column] = global::System.Convert.DBNull;
            }

            public bool IsbFree4Null()
            {
                return this.IsNull(this.tableInventory.bFree4Column);
            }

            public void SetbFree4Null()
            {
                this[this.tableInventory.bFree4Column] = global::System.Convert.DBNull;
            }

            public bool IsbFree5Null()
            {
                return this.IsNull(this.tableInventory.bFree5Column);
            }

            public void SetbFree5Null()
            {
                this[this.tableInventory.bFree5Column] = global::System.Convert.DBNull;
            }

            public bool IsbFree6Null()
            {
                return this.IsNull(this.tableInventory.bFree6Column);
            }

            public void SetbFree6Null()
            {
                this[this.tableInventory.bFree6Column] = global::System.Convert.DBNull;
            }

            public bool IsbFree7Null()
            {
                return this.IsNull(this.tableInventory.bFree7Column);
            }
        }
    }
}
