/*
 * Builds the selectable detail grid for generating delegation orders from production-line plans,
 * and passes the chosen data sets to a batch save. _LoadData calls BFMomProcess_AREMProcess with
 * the filter ranges and the __isProline flag. It wraps each returned data set in a RemOrder kept
 * in __mom and merges all rows into one RemOrderDs. It then steps _CurrentDetailPropertyRow
 * through every detail row, copying row properties into the "Detail" display table. The private
 * properties read the current RemOrderDetail, and partline and partProlineDetail cache the loaded
 * plan and plan line by id across those rows. _ExecuteGenerateBF hands the data sets to
 * BFBatchProcess_AREMSave.
 */
#region

using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum.LiaisonEnum;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;

#endregion
namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 窗口说明： 根据产线计划单产生委托单
    /// </summary>
    public class MO02004 : OrderGenerateBase
    {
          /// <summary>
          /// Fixed key "MO02004" returned to the base class through its condition schema name
          /// member.
          /// </summary>
          protected override string _ConditionUIPSchemaName
        {
            get { return "MO02004"; }
        }

        /// <summary>
        /// Filter flag passed to BFMomProcess_AREMProcess on every _LoadData call; it starts as
        /// true until the display property below is set.
        /// </summary>
        private bool __isProline = true;

        /// <summary>
        /// 是否已计划
        /// </summary>
        public string IsProline
        {
            // The stored bool is shown as text through the base class's display conversion.
            get { return _GetDisplayValue(__isProline); }
            set
            {
                // The display text is mapped to an enum number through the bool display type; only
                // a result equal to LiaisonType.Yes stores true, and any other result stores
                // false.
                int v = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                __isProline = DataConvertor.ToBoolean(v == (int)LiaisonType.Yes);
            }
        }

        /// <summary>
        /// The base detail is cast with as, so it yields null when the current detail is null or
        /// not a RemOrderDetail.
        /// </summary>
        protected RemOrderDetail _CurrentRemOrderDetail
        {
            get { return _CurrentOrderDetail as RemOrderDetail; }
        }
        /// <summary>
        /// Plan loaded for __partprolineid, reused while consecutive rows point at the same plan.
        /// </summary>
        private PartProline __partProLine = null;
        private PartProline partline
        {
            // Returns null when the row's PartProLineId is null or 0. Otherwise the plan is loaded
            // with "LoadById" only when the id differs from the cached one. For example, rows with
            // plan ids 5, 5 and 7 cause two loads, and the second row reuses the first row's plan.
            get
            {
                if (!_CurrentRemOrderDetail.IsPropertyNull("PartProLineId")
                   && _CurrentRemOrderDetail.PartProLineId != 0)
                {
                    //如果ID跟当前行的ID不一样，则用id重新加载一次计划单
                    if (__partprolineid != _CurrentRemOrderDetail.PartProLineId)
                    {
                        __partprolineid = _CurrentRemOrderDetail.PartProLineId;
                        PartProlineDs ds = MOMExecutor.BFPartProline_LoadData("LoadById", __partprolineid, this);
                        __partProLine = new PartProline(ds);
                    }
                    return __partProLine;

                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Starts at -1, so the first row with a positive plan id differs from it and triggers a
        /// load.
        /// </summary>
        private int __partprolineid = -1;
        PartProlineDetail __partProlineDetail = null;
        /// <summary>
        /// Cached plan line id, also starting at -1, so the first lookup always searches the plan's
        /// rows.
        /// </summary>
        private int __partprolinedid = -1;

        /// <summary>
        /// 表体生产线计划单行表Id
        /// </summary>
        private PartProlineDetail partProlineDetail
        {
            // Needs a loaded plan and a non-null PartProLineDId. The line is found by GetIndexByid
            // in the plan's data set and cached under its id, so another row with the same line id
            // skips the search.
            get
            {
                if (partline != null
                   && !_CurrentRemOrderDetail.IsPropertyNull("PartProLineDId"))
                {
                    //如果ID跟当前行的ID不一样，则用id重新查找计划单行
                    if (__partprolinedid != _CurrentRemOrderDetail.PartProLineDId)
                    {
                        __partprolinedid = _CurrentRemOrderDetail.PartProLineDId;
                        int index = partline.PartProlineDs.GetIndexByid(__partprolinedid);
                        // A line id missing from the loaded plan caches null, so later reads for
                        // the same id also return null.
                        if (index < 0) { __partProlineDetail = null; return null; }
                        __partProlineDetail = partline.PartProlineDs[index];
                    }
                    return __partProlineDetail;

                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// 表体工作中心编码
        /// </summary>
        private string __detailDWcCode
        {
            // Work center code of the plan line's ProLine, or an empty string when the row has no
            // plan line.
            get
            {
                return partProlineDetail != null ? partProlineDetail.ProLine.WcCode : string.Empty;
            }
            // The plan ids are set on the row before __GetPartLineData runs, so the partline and
            // partProlineDetail getters it calls compare against the new ids.
            set
            {
                _CurrentRemOrderDetail.SetPartlineId(value);
                __GetPartLineData(_CurrentRemOrderDetail);
            }
        }

        /// <summary>
        /// 表体工作中心名称
        /// </summary>
        private string __detailDWcDesc
        {
            get
            {
                return partProlineDetail != null ? partProlineDetail.ProLine.Description : string.Empty;
            }
        }

        /// <summary>
        /// 根据计划单设置委托单相应表体信息
        /// </summary>
        /// <param name="ddr"></param>
        private void __GetPartLineData(RemOrderDetail ddr)
        {
            // Nothing is copied when there is no plan line or no target row. Each source field is
            // copied only when it is non-null, so an existing target value stays when the plan
            // leaves it empty.
            if (partProlineDetail != null && ddr != null)
            {
                if (!partProlineDetail.ProLine.IsPropertyNull("DeptCode"))
                    ddr.MDeptCode = partProlineDetail.ProLine.DeptCode;
                // The group type is copied only when the plan part's inventory has a GroupCode.
                if (!partline.Part.Inventory.IsPropertyNull("GroupCode"))
                {
                    ddr.QtyInfo.GroupType = partline.Part.Inventory.GroupType;
                }
                // Aux unit and aux quantity are copied only when the target row's inventory group
                // type is not Normal.
                if (ddr.Inventory.GroupType != (int)EnumInvGroupType.Normal)
                {
                    if (!partline.IsPropertyNull("AuxUnitCode")) ddr.AuxUnitCode = partline.AuxUnitCode;
                    if (!partProlineDetail.QtyInfo.IsPropertyNull("AuxQty")) ddr.AuxDailyQty = partProlineDetail.QtyInfo.AuxQty;
                }
                if (!partProlineDetail.QtyInfo.IsPropertyNull("Qty")) ddr.DailyQty = partProlineDetail.QtyInfo.Qty;
                // ComputeQty runs after all copies, so any quantities it derives see the plan's
                // daily and aux values.
                ddr.ComputeQty();
            }
        }


        /// <summary>
        /// 表体产品需求时间
        /// </summary>
        private string __detailDFUSD
        {
            get
            {
                // Shown with ToShortDateString, so the text format follows the current culture; a
                // null FUSD shows as an empty string.
                return !_CurrentRemOrderDetail.IsPropertyNull("FUSD") ? _CurrentRemOrderDetail.FUSD.ToShortDateString() : string.Empty;
            }
            set
            {
                // Text rejected by Utils.IsDateTimeString leaves FUSD unchanged. Text that passes
                // and is empty nulls the field, and any other text is converted to a date.
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    _CurrentRemOrderDetail.SetPropertyNull("FUSD");
                else
                    _CurrentRemOrderDetail.FUSD =
                        DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// 表体最早完工时间
        /// </summary>
        private string __detailDFUCD
        {
            get
            {
                // Same display rule as FUSD: the short date, or an empty string for null.
                return !_CurrentRemOrderDetail.IsPropertyNull("FUCD") ? _CurrentRemOrderDetail.FUCD.ToShortDateString() : string.Empty;
            }
            set
            {
                // Same rules as the FUSD setter: rejected text changes nothing, and accepted empty
                // text nulls FUCD.
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    _CurrentRemOrderDetail.SetPropertyNull("FUCD");
                else
                    _CurrentRemOrderDetail.FUCD =
                        DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// 表体最晚开工时间
        /// </summary>
        private string __detailDLUSD
        {
            get
            {
                // A null LUSD shows as an empty string.
                return !_CurrentRemOrderDetail.IsPropertyNull("LUSD") ? _CurrentRemOrderDetail.LUSD.ToShortDateString() : string.Empty;
            }
            set
            {
                // Rejected text leaves LUSD unchanged, and accepted empty text sets it to null.
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    _CurrentRemOrderDetail.SetPropertyNull("LUSD");
                else
                    _CurrentRemOrderDetail.LUSD =
                        DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// 表体最晚完工时间
        /// </summary>
        private string __detailDLUCD
        {
            get
            {
                // A null LUCD shows as an empty string.
                return !_CurrentRemOrderDetail.IsPropertyNull("LUCD") ? _CurrentRemOrderDetail.LUCD.ToShortDateString() : string.Empty;
            }
            set
            {
                // Rejected text leaves LUCD unchanged, and accepted empty text sets it to null.
                if (!Utils.IsDateTimeString(value))
                    return;
                if (value.Length == 0)
                    _CurrentRemOrderDetail.SetPropertyNull("LUCD");
                else
                    _CurrentRemOrderDetail.LUCD =
                        DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// 表体日需求量
        /// </summary>
        private string __detailDDailyQty
        {
            get
            {
                // The decimal is shown with ToString, or as an empty string when DailyQty is null.
                return !_CurrentRemOrderDetail.IsPropertyNull("DailyQty") ? _CurrentRemOrderDetail.DailyQty.ToString() : string.Empty;
            }
            set
            {
                // Unlike the date fields, empty text stores 0 here rather than null; other text
                // goes through DataConvertor.ToDecimal.
                if (value.Length == 0)
                    _CurrentRemOrderDetail.DailyQty = 0;
                else
                    _CurrentRemOrderDetail.DailyQty =
                        DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 表体生产天数
        /// </summary>
        private string __detailDDays
        {
            get
            {
                return !_CurrentRemOrderDetail.IsPropertyNull("Days") ? _CurrentRemOrderDetail.Days.ToString() : string.Empty;
            }
            set
            {
                // Empty text stores 1 day, not 0. Other text is converted to a 16-bit integer,
                // whereas OrgDays below is converted to a decimal.
                if (value.Length == 0)
                    _CurrentRemOrderDetail.Days = 1;
                else
                    _CurrentRemOrderDetail.Days =
                        DataConvertor.ToInt16(value);
            }
        }

        /// <summary>
        /// 表体原生产天数
        /// </summary>
        private string __detailDOrgDays
        {
            get
            {
                return !_CurrentRemOrderDetail.IsPropertyNull("OrgDays") ? _CurrentRemOrderDetail.OrgDays.ToString() : string.Empty;
            }
            set
            {
                // Empty text stores 0 original days.
                if (value.Length == 0)
                    _CurrentRemOrderDetail.OrgDays = 0;
                else
                    _CurrentRemOrderDetail.OrgDays =
                        DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 表体辅计量需求量
        /// </summary>
        private string __detailDAuxDailyQty
        {
            get
            {
                return !_CurrentRemOrderDetail.IsPropertyNull("AuxDailyQty") ? _CurrentRemOrderDetail.AuxDailyQty.ToString() : string.Empty;
            }
            set
            {
                // Empty text stores an aux daily quantity of 0.
                if (value.Length == 0)
                    _CurrentRemOrderDetail.AuxDailyQty = 0;
                else
                    _CurrentRemOrderDetail.AuxDailyQty =
                        DataConvertor.ToDecimal(value);
            }
        }

        protected override string _OrderDetailTableName
        {
            get
            {
                // Table in RemOrderDs whose merged row count decides how many display rows and
                // selection flags _LoadData creates.
                return "RemOrderDetails";
            }
        }

        protected override Hashtable _ExecuteGenerateBF(DataSet[] dsArray, AutoDocNoGenerateParam para)
        {
            // The array is converted with as, which succeeds only when the array object itself is
            // a RemOrderDs[] or a derived array type. A DataSet[] holding RemOrderDs elements
            // still converts to null.
            return MOMExecutor.BFBatchProcess_AREMSave(dsArray as RemOrderDs[], para, this);
        }

        protected override string _GenerateSuccessResourceID
        {
            get
            {
                // Resource key returned under the success message member.
                return "U8.MOM.1013076";
            }
        }

        protected override string _ErrorResourceID
        {
            get
            {
                // Resource key returned under the error message member.
                return "U8.MOM.1013077";
            }
        }

        protected override DataSet _LoadData()
        {
            // Empty RemOrderDs that collects the rows of every returned data set, so the grid is
            // built from one set of tables.
            RemOrderDs ods = new RemOrderDs();
            __ds = MOMExecutor.BFMomProcess_AREMProcess(__type, __invCode.Start,
                __invCode.End, __invFree.Start, __invFree.End, __person.Start,
                __person.End, __dept.Start, __dept.End, __date.Start, __date.End
                ,__isProline,__moPrev, this);
            // On a null or empty result the display table is cleared and its empty data set is
            // returned; __mom and __select keep their previous values on these paths.
            if (__ds == null)
            {
                __dsFactory.Clear();
                return __dsFactory.DataSet;
            }
            int count = __ds.Length;
            if (count < 1)
            {
                __dsFactory.Clear();
                return __dsFactory.DataSet;
            }
            // One RemOrder per returned data set, stored at the same index as in __ds.
            __mom = new RemOrder[count];
            RemOrder mo;
            for (int i = 0; i < __ds.Length; i++)
            {
                mo = new RemOrder(__ds[i] as RemOrderDs);
                __mom[i] = mo;
                // Each row of every table is imported into the same-named table of ods. For
                // example, three data sets with 2, 1 and 4 detail rows give 7 merged rows. A table
                // name missing from RemOrderDs makes the indexer return null, and ImportRow then
                // throws.
                foreach (DataTable dt in __ds[i].Tables)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        ods.Tables[dt.TableName].ImportRow(dr);
                    }
                }
            }

            int row = ods.Tables[_OrderDetailTableName].Rows.Count;
            // With zero detail rows, __SetDataSetData is not called; the display table and
            // __select are cleared instead.
            if (row > 0)
            {
                // Builds one display row per merged detail row, then one selection flag per row,
                // so display index i and flag i refer to the same row.
                __SetDataSetData(row);
                __select = new bool[row];

                if (__select.Length > 0)
                {
                    // Every row starts unselected.
                    for (int i = __select.Length - 1; i >= 0; i--)
                        __select[i] = false;
                }
            }
            else
            {
                // With no detail rows the grid is emptied and the selection array has length 0.
                __dsFactory.Clear();
                __select = new bool[0];
            }
            return __dsFactory.DataSet;
        }

        protected override string[] _AppentDetailColumns
        {
            get
            {
                // These ten columns are the ones filled from the private properties declared in
                // this class. The other Detail columns written below are read from members not
                // declared here.
                return new string[]
				{
					"DWcCode",
					"DWcDesc",
					"DFUSD",
					"DFUCD",
					"DLUSD",
					"DLUCD",
					"DDailyQty",
					"DDays",
					"DOrgDays",
					"DAuxDailyQty"

				};
            }
        }

        private void __SetDataSetData(int row)
        {
            // The display table is cleared first, so rows from a previous load never mix with the
            // new ones.
            __dsFactory.Clear();
            __SetDetailDataTableWithProperty(row);
        }


        private void __SetDetailDataTableWithProperty(int row)
        {
            int rowCount = row;
            for (int i = 0; i < rowCount; i++)
            {
                // The current detail row must be switched before any property is read, because
                // every __detail getter, including the partline and plan-line caches, reads the
                // row selected here. Consecutive rows from one plan share a single LoadById call.
                _CurrentDetailPropertyRow = i; //切换数据行
                // A new display row is appended before any of its columns are set.
                __dsFactory["Detail"].AppendNewRow();

                //表头字段
                #region
                __dsFactory["Detail"].SetColData("MoCode", __detailMoCode);
                __dsFactory["Detail"].SetColData("VTid", __detailVTid);
                #endregion
                //表体字段
                #region
                __dsFactory["Detail"].SetColData("DSortSeq", __detailDSortSeq);
                __dsFactory["Detail"].SetColData("DPartId", __detailDPartId);
                __dsFactory["Detail"].SetColData("DInvCode", __detailDInvCode);
                __dsFactory["Detail"].SetColData("DInvAddCode", __detailDInvAddCode);
                __dsFactory["Detail"].SetColData("DInvName", __detailDInvName);
                __dsFactory["Detail"].SetColData("DInvStd", __detailDInvStd);
                __dsFactory["Detail"].SetColData("DBasEngineerFigNo", __detailDBasEngineerFigNo);
                __dsFactory["Detail"].SetColData("DGroupType", __detailDGroupType);
                __dsFactory["Detail"].SetColData("DGroupCode", __detailDGroupCode);
                __dsFactory["Detail"].SetColData("DInvUnit", __detailDInvUnit);
                __dsFactory["Detail"].SetColData("DMoTypeCode", __detailDMoTypeCode);
                __dsFactory["Detail"].SetColData("DMoTypeDesc", __detailDMoTypeDesc);
                // Reading this column resolves the plan and plan line for row i, and may load the
                // plan when its id changed.
                __dsFactory["Detail"].SetColData("DWcCode", __detailDWcCode);
                __dsFactory["Detail"].SetColData("DWcDesc", __detailDWcDesc);
                __dsFactory["Detail"].SetColData("DStatus", __detailDStatus);
                // Dates are written as culture-formatted short date strings, or empty strings.
                __dsFactory["Detail"].SetColData("DFUSD", __detailDFUSD);
                __dsFactory["Detail"].SetColData("DFUCD", __detailDFUCD);
                __dsFactory["Detail"].SetColData("DLUSD", __detailDLUSD);
                __dsFactory["Detail"].SetColData("DLUCD", __detailDLUCD);
                __dsFactory["Detail"].SetColData("DLeadTime", __detailDLeadTime);
                __dsFactory["Detail"].SetColData("DDailyQty", __detailDDailyQty);
                // Days may be empty here when null, even though the setter never stores null.
                __dsFactory["Detail"].SetColData("DDays", __detailDDays);
                __dsFactory["Detail"].SetColData("DOrgDays", __detailDOrgDays);
                __dsFactory["Detail"].SetColData("DChangeRate", __detailDChangeRate);
                __dsFactory["Detail"].SetColData("DAuxQty", __detailDAuxQty);
                __dsFactory["Detail"].SetColData("DAuxDailyQty", __detailDAuxDailyQty);
                __dsFactory["Detail"].SetColData("DQty", __detailDQty);
                __dsFactory["Detail"].SetColData("DMrpQty", __detailDMrpQty);
                __dsFactory["Detail"].SetColData("DAuxUnitCode", __detailDAuxUnitCode);
                __dsFactory["Detail"].SetColData("DAuxUnitName", __detailDAuxUnitName);
                __dsFactory["Detail"].SetColData("DIsLot", __detailDIsLot);
                __dsFactory["Detail"].SetColData("DMoLotCode", __detailDMoLotCode);
                __dsFactory["Detail"].SetColData("DWhCode", __detailDWhCode);
                __dsFactory["Detail"].SetColData("DWhName", __detailDWhName);
                __dsFactory["Detail"].SetColData("DMDeptCode", __detailDMDeptCode);
                __dsFactory["Detail"].SetColData("DDeptName", __detailDDeptName);
                __dsFactory["Detail"].SetColData("DSoType", __detailDSoType);
                __dsFactory["Detail"].SetColData("DSoCode", __detailDSoCode);
                __dsFactory["Detail"].SetColData("DSoSeq", __detailDSoSeq);
                __dsFactory["Detail"].SetColData("DBomType", __detailDBomType);
                __dsFactory["Detail"].SetColData("DBomVersion", __detailDBomVersion);
                __dsFactory["Detail"].SetColData("DBomVersionDesc", __detailDBomVersionDesc);
                __dsFactory["Detail"].SetColData("DBomVersionDate", __detailDBomVersionDate);
                __dsFactory["Detail"].SetColData("DBomIdentCode", __detailDBomIdentCode);
                __dsFactory["Detail"].SetColData("DBomIdentDesc", __detailDBomIdentDesc);
                __dsFactory["Detail"].SetColData("DRoutingType", __detailDRoutingType);
                __dsFactory["Detail"].SetColData("DRoutingVersion", __detailDRoutingVersion);
                __dsFactory["Detail"].SetColData("DRoutingVersionDesc", __detailDRoutingVersionDesc);
                __dsFactory["Detail"].SetColData("DRoutingVersionDate", __detailDRoutingVersionDate);
                __dsFactory["Detail"].SetColData("DRoutingIdentCode", __detailDRoutingIdentCode);
                __dsFactory["Detail"].SetColData("DRoutingIdentDesc", __detailDRoutingIdentDesc);
                __dsFactory["Detail"].SetColData("DRemark", __detailDRemark);
                // Free items 1 through 10 are read through the numbered helper instead of separate
                // properties.
                __dsFactory["Detail"].SetColData("DInvFree_1", __GetDetailDInvFreeProperty(1));
                __dsFactory["Detail"].SetColData("DInvFree_2", __GetDetailDInvFreeProperty(2));
                __dsFactory["Detail"].SetColData("DInvFree_3", __GetDetailDInvFreeProperty(3));
                __dsFactory["Detail"].SetColData("DInvFree_4", __GetDetailDInvFreeProperty(4));
                __dsFactory["Detail"].SetColData("DInvFree_5", __GetDetailDInvFreeProperty(5));
                __dsFactory["Detail"].SetColData("DInvFree_6", __GetDetailDInvFreeProperty(6));
                __dsFactory["Detail"].SetColData("DInvFree_7", __GetDetailDInvFreeProperty(7));
                __dsFactory["Detail"].SetColData("DInvFree_8", __GetDetailDInvFreeProperty(8));
                __dsFactory["Detail"].SetColData("DInvFree_9", __GetDetailDInvFreeProperty(9));
                __dsFactory["Detail"].SetColData("DInvFree_10", __GetDetailDInvFreeProperty(10));
                // Inventory define fields 1 through 16 are read through the numbered helper.
                __dsFactory["Detail"].SetColData("InvDefine_1", __GetDetailDInvDefineProperty(1));
                __dsFactory["Detail"].SetColData("InvDefine_2", __GetDetailDInvDefineProperty(2));
                __dsFactory["Detail"].SetColData("InvDefine_3", __GetDetailDInvDefineProperty(3));
                __dsFactory["Detail"].SetColData("InvDefine_4", __GetDetailDInvDefineProperty(4));
                __dsFactory["Detail"].SetColData("InvDefine_5", __GetDetailDInvDefineProperty(5));
                __dsFactory["Detail"].SetColData("InvDefine_6", __GetDetailDInvDefineProperty(6));
                __dsFactory["Detail"].SetColData("InvDefine_7", __GetDetailDInvDefineProperty(7));
                __dsFactory["Detail"].SetColData("InvDefine_8", __GetDetailDInvDefineProperty(8));
                __dsFactory["Detail"].SetColData("InvDefine_9", __GetDetailDInvDefineProperty(9));
                __dsFactory["Detail"].SetColData("InvDefine_10", __GetDetailDInvDefineProperty(10));
                __dsFactory["Detail"].SetColData("InvDefine_11", __GetDetailDInvDefineProperty(11));
                __dsFactory["Detail"].SetColData("InvDefine_12", __GetDetailDInvDefineProperty(12));
                __dsFactory["Detail"].SetColData("InvDefine_13", __GetDetailDInvDefineProperty(13));
                __dsFactory["Detail"].SetColData("InvDefine_14", __GetDetailDInvDefineProperty(14));
                __dsFactory["Detail"].SetColData("InvDefine_15", __GetDetailDInvDefineProperty(15));
                __dsFactory["Detail"].SetColData("InvDefine_16", __GetDetailDInvDefineProperty(16));
                __dsFactory["Detail"].SetColData("DWIPType", __detailDWIPType);
                __dsFactory["Detail"].SetColData("DSupplyWhCode", __detailDSupplyWhCode);
                __dsFactory["Detail"].SetColData("DSupplyWhName", __detailDSupplyWhName);
                __dsFactory["Detail"].SetColData("DOpScheduleType", __detailDOpScheduleType);
                __dsFactory["Detail"].SetColData("DReasonCode", __detailDReasonCode);
                __dsFactory["Detail"].SetColData("DReasonDesc", __detailDReasonDesc);
                __dsFactory["Detail"].SetColData("DCustomCode", __detailDCustomCode);
                __dsFactory["Detail"].SetColData("DCustomName", __detailDCustomName);

                #endregion

            }
        }

    }
}
