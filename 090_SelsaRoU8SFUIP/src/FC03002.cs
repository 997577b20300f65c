/*
 * Presents one WorkHrNote document for viewing and editing: a header tied to a manufacturing
 * order, and detail rows that are each bound to a step of that order's routing. Commands (New, the
 * Load methods, Undo, Save, Delete) replace or persist the single __workHrNote entity through
 * SFExecutor, and record CurrentId, __doccode and the editing mode used for paging. Header
 * properties read the entity, the order data row cached in __orderdata and the part it names.
 * Detail properties read the row selected by _CurrentDetailPropertyRow, so that index must be set
 * before any __detail* member is touched. The two _Apply...XmlSchemaAndData overrides turn these
 * properties into XML rows, with the header reloading order data and routing first.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// The class implements paging (LoadFirst, LoadPrev, LoadNext, LoadLast), IDataLoad and the
    /// bill commands. New and the Load methods replace the single __workHrNote entity, Save and
    /// Delete send it to SFExecutor, and Edit only switches the editing mode.
    /// </summary>
    [U8Vourcher("FC32", "DocCode")]
    public class FC03002 : DPBill,IPageUpDown,IDataLoad,IBillCommand
    {
        #region field
        #region 主体
        /// <summary>
        /// Doc code of the last note loaded. LoadPrev and LoadNext pass it to the server together
        /// with CurrentId as the paging position. It is reset to "" when a load reports
        /// UFNoDataException.
        /// </summary>
        private String __doccode = "";
        /// <summary>
        /// The entity being shown or edited. It is null until New or a load succeeds, and it is set
        /// back to null when a load finds no data. Most members dereference it without a check, so
        /// one of those calls must come first.
        /// </summary>
        private WorkHrNote __workHrNote;
        /// <summary>
        /// Order data for the note's MoDId. Only table 0, row 0 is ever read. It stays null when
        /// the note has no MoDId, and every header property that reads it then returns "". SetMoId
        /// and _ApplyHeadXmlSchemaAndData reload it.
        /// </summary>
        private DataSet __orderdata;
        /// <summary>
        /// Routing loaded by the note's MoRoutingId. __moRoutingDetail uses it to resolve detail
        /// rows to routing steps, and GetDetails uses it to seed detail rows. It is null when the
        /// note has no MoRoutingId.
        /// </summary>
        private MoRouting __moRouting;
        /// <summary>
        /// Chooses which routing steps GetDetails copies into detail rows. RoutingOnly copies none,
        /// FeeItemOnly copies only steps whose IsFee is true, and any other value copies every
        /// step.
        /// </summary>
        private EnumRoutingImportType __select = EnumRoutingImportType.RoutingOnly;
        #endregion
        #endregion

        #region 构造方法

        /// <summary>
        /// Passes "SFC" to DPBill. No entity exists yet, so New or a load must run before any
        /// property is read.
        /// </summary>
        public FC03002()
            : base("SFC")
        {
        }

        #endregion

        #region 显示输出

        #region 主体
        public string MomType
        {
            // Asks MOMExecutor for the type that belongs to the note's MoDId and returns it as
            // text. The result is "0" when MoDId is null.
            get
            {
                int momType = 0;
                if (!__workHrNote.IsPropertyNull("MoDId"))
                {
                    momType = MOMExecutor.BFMom_GetMomTypeByMoDId(__workHrNote.MoDId, this);
                }
                return momType.ToString();
            }
        }
        public string DocCode
        {
            // A null DocCode property is shown as "".
            get
            {
                string returnValue = "";
                if (!__workHrNote.IsPropertyNull("DocCode"))
                {
                    returnValue = __workHrNote.DocCode;
                }
                return returnValue;
            }
            set
            {
                // An empty string clears the property instead of storing "", so the getter's null
                // check returns "" again.
                if (value.Equals(""))
                {
                    __workHrNote.SetPropertyNull("DocCode");
                    return;
                }
                __workHrNote.DocCode = value.ToString();
            }
        }
        public string DocDate
        {
            // Reading has a side effect: a null DocDate is first filled with the login date from
            // ClientUserContext. The first read of a new note, such as while the header XML is
            // built, therefore writes that date into the entity.
            get
            {
                string returnValue = "";
                if (__workHrNote.IsPropertyNull("DocDate"))
                {
                    __workHrNote.DocDate = ClientUserContext.Instance.LoginDate;
                }
                returnValue = __workHrNote.DocDate.ToShortDateString();
                return returnValue;
            }
            set
            {
                // Text that Utils.IsDateTimeString rejects is dropped without an error, and the
                // stored date is kept.
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                if (value.Equals(""))
                {
                    __workHrNote.SetPropertyNull("DocDate");
                    return;
                }
                // Convert.ToDateTime parses the text with the current culture's date format.
                __workHrNote.DocDate = Convert.ToDateTime(value);
            }
        }

        public string MoCode
        {
            // Reads row 0 of the cached order data. This assumes the table has at least one row
            // whenever __orderdata is non-null.
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["MoCode"]);
                }
                return "";
            }
        }

        public string MoDId
        {
            get
            {
                // A null MoDId is shown as "", otherwise its integer value as text.
                if (__workHrNote.IsPropertyNull("MoDId"))
                {
                    return "";
                }
                return __workHrNote.MoDId.ToString();
            }
        }
        /// <summary>
        /// Binds the note to an order given by code and sequence, but only while the note has no
        /// detail rows; otherwise it returns without changing anything. It then reloads the order
        /// data and the routing for the new ids and calls GetDetails, which may seed rows from the
        /// routing. GetDetails reads __moRouting and MoQty (which reads __orderdata), so both must
        /// be refreshed before it runs.
        /// </summary>
        public void SetMoId(string aMoCode, string aMoSeq)
        {
            // Once detail rows exist, they are bound to routing steps of the current order, so the
            // order is locked.
            if (__workHrNote.WorkHrNoteSumS.Count > 0)
            {
                return;
            }
            // Convert.ToInt32 throws FormatException for a non-numeric aMoSeq before the entity is
            // changed.
            __workHrNote.SetMoId(aMoCode, Convert.ToInt32(aMoSeq));
            // Both caches are cleared first, so an id that the entity leaves null leaves no data
            // from the previous order behind.
            __orderdata = null;
            __moRouting = null;
            if (!__workHrNote.IsPropertyNull("MoDId"))
            {
                __orderdata = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(__workHrNote.MoDId, this);
            }
            if (!__workHrNote.IsPropertyNull("MoRoutingId"))
            {
                MoRoutingDs moRoutingDs = SFExecutor.BFMoRouting_LoadData(
                    "LoadById",
                    __workHrNote.MoRoutingId,
                    EnumMoOrder.Mo,
                    this);
                __moRouting = new MoRouting(moRoutingDs);
            }
            GetDetails();
        }
        public string MoSeq
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SortSeq"]);
                }
                return "";
            }
        }
        public string SoCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SoCode"]);
                }
                return "";
            }
        }
        public string SoSeq
        {
            // A sales order sequence of 0 is treated as "none": 0 gives "", 3 gives "3".
            get
            {
                int soseq = 0;
                if (__orderdata != null)
                {
                    soseq = Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SoSeq"]);
                    if (soseq != 0)
                    {
                        return soseq.ToString();
                    }
                }

                return "";
            }
        }
        public string SoType
        {
            // The stored integer is cast to EnumSoType and shown through _GetDisplayValue as its
            // display text.
            get
            {
                if (__orderdata != null)
                {
                    return _GetDisplayValue((EnumSoType)Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SoType"]));

                }
                return "";
            }
        }

        public string PartId
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["PartId"]);
                }
                return "";
            }
        }

        public PartRefItem Part
        {
            // Looks up the part in PartRef by the order's PartId and gives null when no order data
            // is cached. Each read repeats the lookup, and the Inv* properties read Part twice.
            get
            {
                if (PartId == "")
                    return null;
                return PartRef.Instance[Convert.ToInt32(PartId)];
            }
        }

        public string StartDate
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToDateTime(__orderdata.Tables[0].Rows[0]["StartDate"]).ToShortDateString();
                }
                return "";
            }
        }

        public string DueDate
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToDateTime(__orderdata.Tables[0].Rows[0]["DueDate"]).ToShortDateString();
                }
                return "";
            }
        }
        
        public string IsDefault
        {
            // Shown as true when any detail row has a non-null EmployCode, and false when there
            // are no rows. The setter ignores its value.
            get
            {
                bool isDefault = false;
                for (int i = 0, j = __workHrNote.WorkHrNoteSumS.Count; i < j; i++)
                {
                    if (!__workHrNote.WorkHrNoteSumS[i].IsPropertyNull("EmployCode"))
                    {
                        isDefault = true;
                        break;
                    }
                }

                return _GetDisplayValue(isDefault);
            }
            set { }
        }

        public string MStatus
        {
            // Always shows the display value of false, and the setter ignores input.
            get
            {
                return _GetDisplayValue(false);
            }
            set
            {
            }
        }
        public string InvCode
        {
            // The inventory properties below share one pattern: each returns "" unless
            // BASBEValidater.IsValidPart accepts the current Part.
            get
            {
                string invCode = "";
                if (BASBEValidater.IsValidPart(Part))
                {
                    invCode = Part.InvCode;
                }
                return invCode;
            }
        }

        /// <summary>
        /// Reads the order data column named "Free" plus the index, so index 3 reads "Free3". The
        /// header XML asks for 1 to 10, and "" is returned when no order is cached.
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
            string invfreetemp = "";
            if (__orderdata != null)
            {
                invfreetemp = Convert.ToString(__orderdata.Tables[0].Rows[0]["Free" + index]);
            }
            return invfreetemp;
        }

        /// <summary>
        /// Indexes the part's InvDefined values directly. The header XML passes 1 to 16.
        /// </summary>
        public string GetInvDefineProperty(int index)
        {
            string invdefinetemp = "";
            if (BASBEValidater.IsValidPart(Part))
            {
                invdefinetemp = Part.Inventory.InvDefined[index].ToString();
            }
            return invdefinetemp;

        }

        public string InvName
        {
            get
            {
                string invName = "";
                if (BASBEValidater.IsValidPart(Part))
                {
                    invName = Part.Inventory.InvName;
                }
                return invName;
            }
        }
        public string InvStd
        {
            get
            {
                string invStd = "";
                if (BASBEValidater.IsValidPart(Part))
                {
                    invStd = Part.Inventory.InvStd;
                }
                return invStd;
            }
        }
        public string InvAddCode
        {
            get
            {
                string invAddCode = "";
                if (BASBEValidater.IsValidPart(Part))
                {
                    invAddCode = Part.Inventory.InvAddCode;
                }
                return invAddCode;
            }
        }
        public string InvUnit
        {
            get
            {
                string invUnit = "";
                if (BASBEValidater.IsValidPart(Part))
                {
                    invUnit = Part.Inventory.ComMetricUnit.UnitName;
                }
                return invUnit.ToString();
            }
        }


        public string VTid
        {
            // VTid is held as an integer and exchanged as text, with "" standing for null.
            get
            {
                string vtid = "";

                if (!__workHrNote.IsPropertyNull("VTid"))
                {
                    vtid = __workHrNote.VTid.ToString();
                }
                return vtid;
            }
            set
            {
                if (value.Equals(""))
                {
                    __workHrNote.SetPropertyNull("VTid");
                    return;
                }
                // Convert.ToInt32 throws FormatException for non-numeric text.
                __workHrNote.VTid = Convert.ToInt32(value);
            }
        }

        public string CreateUser
        {
            // Prefers the user's display name from UserRef. It falls back to the raw stored user
            // value when the lookup item is not a valid user or has no UserName. It returns ""
            // when there is no CommonItem or no CreateUser.
            get
            {
                if (__workHrNote.CommonItem != null && !__workHrNote.CommonItem.IsPropertyNull("CreateUser"))
                {
                    string username = __workHrNote.CommonItem.CreateUser;
                    UserRefItem useritem = UserRef.Instance[username];
                    if (BASBEValidater.IsValidUser(useritem) && !useritem.IsPropertyNull("UserName"))
                    {
                        return useritem.UserName;
                    }
                    else
                    {
                        return username;
                    }
                }
                return string.Empty;
            }
        }

        public string CreateDate
        {
            get
            {
                // Formatted with ToLongDateString, unlike DocDate, which uses the short form.
                if (!__workHrNote.CommonItem.IsPropertyNull("CreateDate"))
                {
                    return __workHrNote.CommonItem.CreateDate.ToLongDateString();
                }
                return "";
            }
        }

        public string ModifyUser
        {
            // Resolves the modifying user the same way CreateUser does: display name first, then
            // the raw value, then "".
            get
            {
                if (__workHrNote.CommonItem != null && !__workHrNote.CommonItem.IsPropertyNull("ModifyUser"))
                {
                    string username = __workHrNote.CommonItem.ModifyUser;
                    UserRefItem useritem = UserRef.Instance[username];
                    if (BASBEValidater.IsValidUser(useritem) && !useritem.IsPropertyNull("UserName"))
                    {
                        return useritem.UserName;
                    }
                    else
                    {
                        return username;
                    }
                }
                return string.Empty;
            }
        }

        public string ModifyDate
        {
            get
            {
                if (!__workHrNote.CommonItem.IsPropertyNull("ModifyDate"))
                {
                    return __workHrNote.CommonItem.ModifyDate.ToLongDateString();
                }
                return "";
            }
        }
        public string MoQty
        {
            // Raw quantity text of the order. Other members convert it with Convert.ToDecimal and
            // treat "" as "no order".
            get
            {

                if (__orderdata != null)
                {
                    return __orderdata.Tables[0].Rows[0]["Qty"].ToString();
                }
                return "";

            }
        }


        public string AuxUnitCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["AuxUnitCode"]);
                }
                return "";
            }
        }
        public string AuxUnitName
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["AuxUnitName"]);
                }
                return "";
            }
        }
        public string AuxQty
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["AuxQty"]);
                }
                return "";

            }
        }

        public string ChangeRate
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["ChangeRate"]);
                }
                return "";
            }
        }

        public string MoLotCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["MoLotCode"]);
                }
                return "";
            }
        }

        /// <summary>
        /// Reads a header user-defined field by index. The header XML passes 1 to 16.
        /// </summary>
        public string GetDefineProperty(int index)
        {
            return __workHrNote.UserDefinedItem[index].ToString();
        }

        public void SetDefineProperty(int index, string val)
        {
            __workHrNote.UserDefinedItem[index] = val;
        }

        public string ReasonCode
        {
            // A null ReasonCode is shown as ""; the setter maps "" back to null.
            get
            {
                string returnValue = "";
                if (!__workHrNote.IsPropertyNull("ReasonCode"))
                {
                    returnValue = __workHrNote.ReasonCode;
                }
                return returnValue;

            }
            set
            {
                if (value == "")
                {
                    __workHrNote.SetPropertyNull("ReasonCode");
                    return;
                }
                __workHrNote.ReasonCode = value;
                __workHrNote.ReasonCode = __workHrNote.Reason.ReasonCode;
            }
        }

        public string ReasonDesc
        {
            // Shows the reason name only when BASBEValidater.IsValidReason accepts the note's
            // Reason, and "" otherwise.
            get
            {
                if (BASBEValidater.IsValidReason(__workHrNote.Reason))
                {
                    return __workHrNote.Reason.ReasonName;
                }
                return "";
            }
        }
        #endregion

        #region 表体

        public string IsGetDetails
        {
            // Reading in Browse mode resets __select to RoutingOnly. A browsed note therefore
            // always shows RoutingOnly, and a later edit starts from that choice.
            get
            {
                if (_BillEditingMode == EnumBillEditingMode.Browse)
                {
                    __select = EnumRoutingImportType.RoutingOnly;
                }
                return _GetDisplayValue(__select);
            }
            set
            {
                // The display text is parsed as the bool display type, and its integer is cast
                // straight to EnumRoutingImportType. GetDetails then runs at once, so the choice
                // takes effect as soon as it is set.
                int temp = _GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, value);
                __select = (EnumRoutingImportType)temp;
                GetDetails();
            }
        }

        public string WorkHrId
        {
            get
            {
                // Read without a null check, so WorkHrId must be set on the entity whenever the
                // header is rendered.
                return __workHrNote.WorkHrId.ToString();
            }
        }

        public string DepCode
        {
            // Department code and name come from the cached order data row, and are "" when no
            // order is cached.
            get
            {
                if (__orderdata != null)
                {
                    return __orderdata.Tables[0].Rows[0]["DepCode"].ToString();
                }
                return "";
            }
        }

        public string DepName
        {
            get
            {
                if (__orderdata != null)
                {
                    return __orderdata.Tables[0].Rows[0]["DepName"].ToString();
                }
                return "";
            }
        } 

        public string BasEngineerFigNo
        {
            // Returns "" when the part is not valid or its BasEngineerFigNo is null.
            get
            {
                string temp = "";
                if (BASBEValidater.IsValidPart(Part) && !Part.IsPropertyNull("BasEngineerFigNo"))
                {
                    temp = Part.BasEngineerFigNo;
                }
                return temp;
            }
        }

        public string SourceMoCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SourceMoCode"]);
                }
                return "";
            }
        }

        public string SourceMoSeq
        {
            // As with SoSeq, a stored 0 is shown as "".
            get
            {
                int soseq = 0;
                if (__orderdata != null)
                {
                    soseq = Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SourceMoSeq"]);
                    if (soseq != 0)
                    {
                        return soseq.ToString();
                    }
                }

                return "";
            }
        }

        public string SourceScrapCode
        {
            // Shown as SourceScrapCode but read from the order data column SourceQCCode.
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SourceQCCode"]);
                }
                return "";
            }
        }

        #region 表格

        //以下的所有操作都在当前表格行上进行
        protected override int _DetailCount
        {
            // Number of detail rows the base class iterates. Every __detail* member indexes
            // WorkHrNoteSumS by _CurrentDetailPropertyRow, which must lie between 0 and this count
            // minus one.
            get
            {
                return __workHrNote.WorkHrNoteSumS.Count;
            }
        }

        #region 可编辑

        private string __detailDSortSeq
        {
            get
            {
                // A null SortSeq is shown as "", and the setter maps "" back to null.
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                string returnValue = "";
                if (!detailSum.IsPropertyNull("SortSeq"))
                {
                    returnValue = detailSum.SortSeq.ToString();
                }
                return returnValue;
            }
            set
            {
                if (value.Equals(""))
                {
                    __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow].SetPropertyNull("SortSeq");
                    return;
                }
                __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow].SortSeq = Convert.ToInt32(value);
            }
        }
        private MoRoutingDetail __moRoutingDetail
        {
            // Resolves the current row's MoRoutingDId to its routing step through GetIndexByid. It
            // gives null when no routing is loaded, when the row is unbound, or when the id is not
            // found (negative index). Nothing is cached, so every read repeats the lookup.
            get
            {
                WorkHrNoteSum workHrNoteSumRow = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (__moRouting != null && !workHrNoteSumRow.IsPropertyNull("MoRoutingDId"))
                {
                    int index = __moRouting.MoRoutingDetails.GetIndexByid(workHrNoteSumRow.MoRoutingDId);
                    if (index < 0)
                        return null;
                    return __moRouting.MoRoutingDetails[index];
                }
                return null;

            }
        }
        private string __detailDOpSeq
        {
            // The operation sequence comes from the bound routing step, not from the detail row.
            get
            {
                if (__moRoutingDetail != null)
                {
                    return __moRoutingDetail.OpSeq;
                }
                return "";

            }
            set
            {
                // Binds the current row to the routing step that has the given operation sequence.
                // The routing is then reloaded, and unit, change rate and per-unit hours are
                // copied from the step.
                WorkHrNoteSum workHrNoteSumRow = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                // A row that is already bound and has reason rows cannot be rebound or cleared.
                // UFBusinessException is thrown with the resource text before anything changes.
                if (!workHrNoteSumRow.IsPropertyNull("MoRoutingDId") && workHrNoteSumRow.WorkhrNoteReasons.Count > 0)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712012"));
                }
                if (value.Equals(""))
                {
                    workHrNoteSumRow.SetPropertyNull("MoRoutingDId");
                    return;
                }
                // SetMoRoutingDId receives the note's MoDId, the sequence text and MoRoutingId, so
                // both ids must already be on the note.
                workHrNoteSumRow.SetMoRoutingDId(__workHrNote.MoDId, value.ToString(), __workHrNote.MoRoutingId);
                // The routing is reloaded so that __moRoutingDetail resolves the newly bound id
                // against current routing data.
                if (!__workHrNote.IsPropertyNull("MoRoutingId"))
                {
                    MoRoutingDs moRoutingDs = SFExecutor.BFMoRouting_LoadData(
                        "LoadById",
                        __workHrNote.MoRoutingId,
                        EnumMoOrder.Mo,
                        this);
                    __moRouting = new MoRouting(moRoutingDs);
                }
                // The default rate of 1 leaves PerWorkHr equal to the per-unit hours when the step
                // has no ChangeRate.
                decimal changeRate = new decimal(1);
                if (__moRoutingDetail != null)
                {
                    // The step's OpUnitCode is copied only when the step's AuxUnitCode is
                    // non-null.
                    if (!__moRoutingDetail.IsPropertyNull("AuxUnitCode"))
                    {
                        workHrNoteSumRow.OpUnitCode = __moRoutingDetail.OpUnitCode;
                    }
                    if (!__moRoutingDetail.IsPropertyNull("ChangeRate"))
                    {
                        changeRate = __moRoutingDetail.ChangeRate;
                        workHrNoteSumRow.ChangeRate = changeRate;
                    }
                    // Example: WorkHour 8 and MoQty 100 give GetPerWorkHr 0.08, and with
                    // ChangeRate 2 PerWorkHr becomes 0.16. When no step resolves, PerWorkHr keeps
                    // its old value.
                    workHrNoteSumRow.PerWorkHr = GetPerWorkHr() * changeRate;
                }
            }
        }

        private string __detailDMoRoutingDId
        {
            // Returns the bound routing step id as text, or "" when the row is unbound.
            get
            {
                string temp = __detailDOpSeq;
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (!detailSum.IsPropertyNull("MoRoutingDId"))
                {
                    return detailSum.MoRoutingDId.ToString();
                }
                return "";
            }
        }

        private string __detailDDescription
        {
            // Description, work center and subcontract fields below come from the resolved routing
            // step and fall back to "" (or false) when the row has no step.
            get
            {
                string temp = __detailDOpSeq;
                if (__moRoutingDetail != null)
                {
                    return __moRoutingDetail.Description;
                }
                return "";
            }
        }

        private string __detailDWcCode
        {
            get
            {
                string temp = __detailDOpSeq;
                if (__moRoutingDetail != null)
                {
                    return __moRoutingDetail.WorkCenter.WcCode;

                }
                return "";
            }
        }

        private string __detailDWcDescription
        {
            get
            {
                string temp = __detailDOpSeq;
                if (__moRoutingDetail != null)
                {
                    return __moRoutingDetail.WorkCenter.Description;
                }
                return "";
            }
        }

        private string __detailDSubFlag
        {
            // Without a step, the display value of false is shown rather than "".
            get
            {
                string temp = __detailDOpSeq;
                if (__moRoutingDetail != null)
                {
                    return _GetDisplayValue(__moRoutingDetail.SubFlag);
                }

                return _GetDisplayValue(false);
            }
        }

        private string __detailDIsWs
        {
            // Number of reason rows under the current detail row, as text; "0" when there is no
            // entity. GetSum totals these same rows, and the OpSeq setter refuses rebinding while
            // the count is above zero.
            get
            {
                int count = 0;
                if (__workHrNote != null)
                {
                    WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                    count = detailSum.WorkhrNoteReasons.Count;
                }

                return count.ToString();

            }
        }

        private string __detailDSVendorCode
        {
            // The vendor code is shown only when the step has a non-null SVendorCode.
            get
            {
                string temp = __detailDOpSeq;

                if (__moRoutingDetail != null && !__moRoutingDetail.IsPropertyNull("SVendorCode"))
                {
                    return __moRoutingDetail.SVendorCode;
                }

                return "";
            }
        }

        private string __detailDVenName
        {
            // Step.Vendor is read only when SVendorCode is set, so a step without a vendor shows
            // "".
            get
            {
                string temp = __detailDOpSeq;

                if (__moRoutingDetail != null && !__moRoutingDetail.IsPropertyNull("SVendorCode"))
                {
                    return __moRoutingDetail.Vendor.VenName;
                }
                return "";
            }
        }


        private string __detailDUnCompletedQty
        {
            // Order quantity minus the quantity already completed on this routing step. For
            // example, MoQty 100 with 30 completed gives "70". An empty MoQty counts as 0, so the
            // result can be negative.
            get
            {
                decimal unCompletedQty = new decimal(0);
                if (MoQty.Length > 0)
                {
                    unCompletedQty = Convert.ToDecimal(MoQty);
                }
                unCompletedQty -= __detailDCompletedQty;
                return unCompletedQty.ToString();
            }
        }
        private decimal __detailDCompletedQty
        {
            // Asks the server for the quantity completed on the row's routing step and gives 0
            // when the row is unbound. Each read is a server call, and building one detail XML row
            // reads it three times (DUnCompletedQty, DCompletedQty and DAuxUnCompletedQty).
            get
            {
                decimal completedQty = new decimal(0);
                WorkHrNoteSum workhrNotesumrow = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (!workhrNotesumrow.IsPropertyNull("MoRoutingDId"))
                {
                    completedQty = SFExecutor.BFWorkHrNote_GetCompletedQtyByMoRoutingDId(
                        workhrNotesumrow.MoRoutingDId,
                        this);
                }
                return completedQty;
            }
        }

        private string __detailDQualifiedQty
        {
            // Qualified, refused and scrap quantities follow one pattern. The getter shows a null
            // as "", while the setter stores 0 for "" instead of null and then recalculates WorkHr
            // through RefreshWorkHr.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (!detailSum.IsPropertyNull("QualifiedQty"))
                {
                    return detailSum.QualifiedQty.ToString();
                }
                return "";
            }
            set
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailSum.QualifiedQty = new decimal(0);
                }
                else
                {
                    // Convert.ToDecimal throws FormatException for non-numeric text before WorkHr
                    // is recalculated.
                    detailSum.QualifiedQty = Convert.ToDecimal(value);
                }
                RefreshWorkHr(detailSum);

            }
        }

        private string __detailDRefusedQty
        {
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (!detailSum.IsPropertyNull("RefusedQty"))
                {
                    return detailSum.RefusedQty.ToString();
                }
                return "";
            }
            set
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailSum.RefusedQty = new decimal(0);
                }
                else
                {
                    detailSum.RefusedQty = Convert.ToDecimal(value);
                }
                RefreshWorkHr(detailSum);
            }
        }

        private string __detailDScrapQty
        {
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (!detailSum.IsPropertyNull("ScrapQty"))
                {
                    return detailSum.ScrapQty.ToString();
                }
                return "";
            }
            set
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailSum.ScrapQty = new decimal(0);
                }
                else
                {
                    detailSum.ScrapQty = Convert.ToDecimal(value);
                }
                RefreshWorkHr(detailSum);
            }
        }

        private string __detailDWorkHr
        {
            // WorkHr can also be typed directly. The setter stores 0 for "" and does not
            // recalculate, so a typed value stands until a quantity or PerWorkHr changes and
            // RefreshWorkHr overwrites it.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (!detailSum.IsPropertyNull("WorkHr"))
                {
                    return detailSum.WorkHr.ToString();
                }
                return "";
            }
            set
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailSum.WorkHr = new decimal(0);
                    return;
                }
                detailSum.WorkHr = Convert.ToDecimal(value);
            }
        }

        private string __detailDFinishingQty
        {
            // Qualified plus refused plus scrap for the current row, with empty values skipped.
            // For example, 90 + 5 + 5 gives "100".
            get
            {
                decimal finishingQty = new decimal(0);
                if (__detailDQualifiedQty.Length > 0)
                {
                    finishingQty += Convert.ToDecimal(__detailDQualifiedQty);
                }

                if (__detailDRefusedQty.Length > 0)
                {
                    finishingQty += Convert.ToDecimal(__detailDRefusedQty);
                }

                if (__detailDScrapQty.Length > 0)
                {
                    finishingQty += Convert.ToDecimal(__detailDScrapQty);
                }

                return finishingQty.ToString();
            }
        }

        /// <summary>
        /// Reads a detail user-defined field by index. The detail XML passes 22 to 37.
        /// </summary>
        private string __GetDetailDDefineProperty(int index)
        {
            WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
            return detailSum.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// Writes the detail user-defined field at the given index on the current row.
        /// </summary>
        private void __SetDetailDDefineProperty(int index, string val)
        {
            WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
            detailSum.UserDefinedItem[index] = val;
        }
        #endregion

        #region 不可编辑
        private string __detailDOpUnitCode
        {
            // OpUnitCode is returned only when the row's AuxUnitCode is non-null; otherwise "" is
            // shown even if OpUnitCode is set.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                string returnValue = "";
                if (!detailSum.IsPropertyNull("AuxUnitCode"))
                {
                    returnValue = detailSum.OpUnitCode.ToString();
                }
                return returnValue;
            }
            set
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailSum.SetPropertyNull("OpUnitCode");
                    return;
                }
                detailSum.OpUnitCode = value;
                detailSum.OpUnitCode = detailSum.ComMetricUnit.UnitCode;
            }
        }

        private string __detailDOpUnitName
        {
            // The unit name comes from the row's ComMetricUnit, under the same AuxUnitCode check
            // as DOpUnitCode.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                string returnValue = "";
                if (!detailSum.IsPropertyNull("AuxUnitCode"))
                {
                    returnValue = detailSum.ComMetricUnit.UnitName;
                }
                return returnValue;
            }
        }

        private string __detailDChangeRate
        {
            // A null ChangeRate is shown as "", and the setter maps "" back to null.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                string returnValue = "";
                if (!detailSum.IsPropertyNull("ChangeRate"))
                {
                    returnValue = detailSum.ChangeRate.ToString();
                }
                return returnValue;
            }
            set 
            {
                if (value.Equals(""))
                {
                    __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow].SetPropertyNull("ChangeRate");
                    return;
                }
                __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow].ChangeRate = Convert.ToDecimal(value);
            }
        }

        private string __detailDAuxMoQty
        {
            // Order quantity expressed in the auxiliary unit: MoQty divided by the row's
            // ChangeRate, so 100 / 2 gives 50. It is "" when the rate is null, and a rate of 0
            // makes the decimal division throw DivideByZeroException.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                string returnValue = "";
                if (!detailSum.IsPropertyNull("ChangeRate"))
                {
                    returnValue = (Convert.ToDecimal(MoQty) / detailSum.ChangeRate).ToString();
                }
                return returnValue;
            }
        }

        private string __detailDAuxUnCompletedQty
        {
            // Uncompleted quantity in the auxiliary unit. For example, 70 uncompleted at rate 2
            // gives 35.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                string returnValue = "";
                if (!detailSum.IsPropertyNull("ChangeRate"))
                {
                    returnValue = (Convert.ToDecimal(__detailDUnCompletedQty) / detailSum.ChangeRate).ToString();
                }
                return returnValue;
            }
        }

        private string __detailDPerWorkHr
        {
            // Per-unit hours of the current row. The setter stores 0 for "" and recalculates
            // WorkHr afterwards.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                string returnValue = "";
                if (!detailSum.IsPropertyNull("PerWorkHr"))
                {
                    returnValue = detailSum.PerWorkHr.ToString();
                }
                return returnValue;
            }
            set
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailSum.PerWorkHr = new decimal(0);
                }
                else
                {
                    detailSum.PerWorkHr = Convert.ToDecimal(value);
                }
                RefreshWorkHr(detailSum);
            }
        }
        private string __detailDRemark
        {
            // A null Remark is shown as "", and the setter maps "" back to null.
            get
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                string returnValue = "";
                if (!detailSum.IsPropertyNull("Remark"))
                {
                    returnValue = detailSum.Remark.ToString();
                }
                return returnValue;
            }
            set
            {
                WorkHrNoteSum detailSum = __workHrNote.WorkHrNoteSumS[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detailSum.SetPropertyNull("Remark");
                    return;
                }
                detailSum.Remark = value;
            }
        }
        #endregion

        /// <summary>
        /// Sets WorkHr to PerWorkHr times the finishing quantity, rounded to 4 places with
        /// Math.Round's default to-even midpoint rule. For example, PerWorkHr 0.16 with 90 + 5 + 5
        /// gives 16.0000. The finishing quantity is read through _CurrentDetailPropertyRow, so
        /// detail must be the current row.
        /// </summary>
        private void RefreshWorkHr(WorkHrNoteSum detail)
        {
            decimal QualifiedQty = Convert.ToDecimal(__detailDFinishingQty);
            detail.WorkHr = Math.Round(detail.PerWorkHr * QualifiedQty, 4);
        }

        #endregion

        #endregion

        #endregion

        #region 完成操作
        /// <summary>
        /// Starts a blank note: the mode becomes New and the entity wraps a new data set holding
        /// one empty header row. CurrentId and __doccode keep their previous values.
        /// </summary>
        public void New()
        {
            _BillEditingMode = EnumBillEditingMode.New;
            WorkHrNoteDs workHrNotetDs = new WorkHrNoteDs();
            WorkHrNoteDs.WorkhrNoteRow newRow = workHrNotetDs.WorkhrNote.NewWorkhrNoteRow();
            workHrNotetDs.WorkhrNote.AddWorkhrNoteRow(newRow);
            __workHrNote = new WorkHrNote(workHrNotetDs);
        }

        /// <summary>
        /// Loads one note by id with EnumWorkHrNoteStyle.FeeItemOnly. An argument error is rethrown
        /// as UFRunTimeException. When no data is found, the entity and paging state are cleared
        /// before the exception is rethrown. On success it records id and doc code and enters
        /// Browse mode.
        /// </summary>
        public void LoadById(int id)
        {
            WorkHrNoteDs WorkHrNotetDs = null;
            try
            {
                WorkHrNotetDs =
                    SFExecutor.BFWorkHrNote_LoadData("LoadById", id, "", EnumWorkHrNoteStyle.FeeItemOnly, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkHrNote_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                // Clearing here means that after a failed load, CurrentId is -1 and no entity
                // remains to render.
                __workHrNote = null;
                CurrentId = -1;
                __doccode = "";
                throw ex;

            }
            __workHrNote = new WorkHrNote(WorkHrNotetDs);
            CurrentId = __workHrNote.WorkHrId;
            __doccode = __workHrNote.DocCode;
            _BillEditingMode = EnumBillEditingMode.Browse;
        }

        /// <summary>
        /// Same flow as LoadById, with the position key -1 and the mode "LoadFirst".
        /// </summary>
        public void LoadFirst()
        {
            WorkHrNoteDs workHrNotetDs = null;
            try
            {
                workHrNotetDs =
                    SFExecutor.BFWorkHrNote_LoadData("LoadFirst", -1, "", EnumWorkHrNoteStyle.FeeItemOnly, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkHrNote_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                __workHrNote = null;
                CurrentId = -1;
                __doccode = "";
                throw ex;

            }
            __workHrNote = new WorkHrNote(workHrNotetDs);
            CurrentId = __workHrNote.WorkHrId;
            __doccode = __workHrNote.DocCode;
            _BillEditingMode = EnumBillEditingMode.Browse;
        }


        /// <summary>
        /// Same flow as LoadFirst, using the mode "LoadLast".
        /// </summary>
        public void LoadLast()
        {
            WorkHrNoteDs workHrNotetDs = null;
            try
            {
                workHrNotetDs =
                    SFExecutor.BFWorkHrNote_LoadData("LoadLast", -1, "", EnumWorkHrNoteStyle.FeeItemOnly, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkHrNote_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                __workHrNote = null;
                CurrentId = -1;
                __doccode = "";
                throw ex;
            }
            __workHrNote = new WorkHrNote(workHrNotetDs);
            CurrentId = __workHrNote.WorkHrId;
            __doccode = __workHrNote.DocCode;
            _BillEditingMode = EnumBillEditingMode.Browse;
        }

        /// <summary>
        /// Loads the note before the current one, using CurrentId and __doccode as the position.
        /// UFNoDataException is not caught here, so it propagates and leaves the entity and paging
        /// state as they were.
        /// </summary>
        public void LoadPrev()
        {
            int id = -1;
            try
            {
                id = CurrentId;
            }
            catch (SystemException ex)
            {
                throw new UFRunTimeException(
                    "The property CurrentId is mistype to call SFExecutor.BFWorkHrNote_LoadData",
                    ex);
            }

            WorkHrNoteDs workHrNotetDs = null;
            try
            {
                // The server receives both id and doc code, so both must describe the same note;
                // every successful load sets them together.
                workHrNotetDs =
                    SFExecutor.BFWorkHrNote_LoadData(
                        "LoadPrev",
                        id,
                        __doccode,
                        EnumWorkHrNoteStyle.FeeItemOnly,
                        this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkHrNote_LoadData!", ex);
            }

            __workHrNote = new WorkHrNote(workHrNotetDs);
            CurrentId = __workHrNote.WorkHrId;
            __doccode = __workHrNote.DocCode;
            _BillEditingMode = EnumBillEditingMode.Browse;
        }
        /// <summary>
        /// Mirror of LoadPrev that moves one note forward with the mode "LoadNext".
        /// </summary>
        public void LoadNext()
        {
            int id = -1;
            try
            {
                id = CurrentId;
            }
            catch (SystemException ex)
            {
                throw new UFRunTimeException(
                    "The property CurrentId is mistype to call SFExecutor.BFWorkHrNote_LoadData",
                    ex);
            }

            WorkHrNoteDs workHrNotetDs = null;
            try
            {
                workHrNotetDs =
                    SFExecutor.BFWorkHrNote_LoadData(
                        "LoadNext",
                        id,
                        __doccode,
                        EnumWorkHrNoteStyle.FeeItemOnly,
                        this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkHrNote_LoadData!", ex);
            }
            __workHrNote = new WorkHrNote(workHrNotetDs);
            CurrentId = __workHrNote.WorkHrId;
            __doccode = __workHrNote.DocCode;
            _BillEditingMode = EnumBillEditingMode.Browse;
        }

        /// <summary>
        /// Only switches to Modify mode; the entity is not reloaded, so edits apply to what is
        /// already in memory.
        /// </summary>
        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.Modify;
        }

        /// <summary>
        /// Marks the entity deleted, then sends its data set through the same save call Save uses,
        /// with no doc-number parameter. The deleted entity stays in __workHrNote and nothing is
        /// reloaded afterwards.
        /// </summary>
        public void Delete()
        {
            __workHrNote.Delete();
            WorkHrNoteDs dataSet = __workHrNote.DataObject as WorkHrNoteDs;
            AutoDocNoGenerateParam autoDocNoParam = null;
            SFExecutor.BFSfcProcess_WorkHrNoteSave(dataSet, autoDocNoParam, this);

            _BillEditingMode = EnumBillEditingMode.Browse;
        }
        /// <summary>
        /// Drops unsaved edits by reloading the note stored under CurrentId. The no-data and
        /// argument-error handling matches LoadById.
        /// </summary>
        public void Undo()
        {
            int id = -1;
            try
            {
                id = CurrentId;
            }
            catch (SystemException ex)
            {
                throw new UFRunTimeException(
                    "The property CurrentId is mistype to call SFExecutor.BFWorkHrNote_LoadData",
                    ex);
            }

            WorkHrNoteDs workHrNotetDs = null;
            try
            {
                workHrNotetDs =
                    SFExecutor.BFWorkHrNote_LoadData("LoadById", id, "", EnumWorkHrNoteStyle.FeeItemOnly, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkHrNote_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                __workHrNote = null;
                CurrentId = -1;
                __doccode = "";
                throw ex;
            }
            __workHrNote = new WorkHrNote(workHrNotetDs);
            CurrentId = __workHrNote.WorkHrId;
            __doccode = __workHrNote.DocCode;
            _BillEditingMode = EnumBillEditingMode.Browse;
        }
        /// <summary>
        /// Returns 0 without saving when the note is blank or its data set has no changes, and
        /// returns 1 after a save. The note is then reloaded by the id the server returns, so
        /// server-assigned values, CurrentId, __doccode and Browse mode are all refreshed.
        /// </summary>
        public int Save()
        {
            WorkHrNoteDs dataSet = null;
            // GetSum runs before the blank and change checks, so the detail totals it writes from
            // reason rows are part of what those checks see.
            GetSum();

            try
            {
                if (__workHrNote.IsBlank())
                {
                    return 0;
                }

                dataSet = __workHrNote.DataObject as WorkHrNoteDs;

                if (!dataSet.HasChanges())
                {
                    return 0;
                }

                // The structure check and Pack run before any server call, so an error they raise
                // leaves nothing saved.
                __workHrNote.CheckStructureIntegrity();
                __workHrNote.Pack();
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException inside this block, for example when DataObject is not a
                // WorkHrNoteDs and dataSet is null, is rethrown as UFRunTimeException.
                throw new UFRunTimeException("the bom entity object is null", ex);
            }
            AutoDocNoGenerateParam autoDocNoParam = null;
            // Only a new note gets a doc-number parameter from _PackDocParameter; an existing note
            // is saved with null.
            if (_BillEditingMode == EnumBillEditingMode.New)
            {
                autoDocNoParam = _PackDocParameter();
            }

            int id =
                SFExecutor.BFSfcProcess_WorkHrNoteSave(dataSet, autoDocNoParam, this);
            LoadById(id);
            return 1;
        }
        /// <summary>
        /// Rolls reason rows up into their detail rows. For each row, the four values of its reason
        /// rows are summed, and the row's totals are overwritten only when the combined sum is
        /// nonzero. For example, reasons (qualified 40, scrap 2, hours 3) and (qualified 50, hours
        /// 4) give qualified 90, refused 0, scrap 2 and hours 7.
        /// </summary>
        private void GetSum()
        {
            decimal qualifiedQty = new decimal(0);
            decimal refusedQty = new decimal(0);
            decimal scrapQty = new decimal(0);
            decimal workHr = new decimal(0);
            int count = 0;
            WorkHrNoteSum workHrNoteSumRow = null;
            for (int i = 0; i < __workHrNote.WorkHrNoteSumS.Count; i++)
            {
                workHrNoteSumRow = __workHrNote.WorkHrNoteSumS[i];
                count = workHrNoteSumRow.WorkhrNoteReasons.Count;
                // The totals are reset for each detail row so that sums never carry over from the
                // previous row.
                qualifiedQty = new decimal(0);
                refusedQty = new decimal(0);
                scrapQty = new decimal(0);
                workHr = new decimal(0);
                for (int j = 0; j < count; j++)
                {
                    qualifiedQty += workHrNoteSumRow.WorkhrNoteReasons[j].QualifiedQty;
                    refusedQty += workHrNoteSumRow.WorkhrNoteReasons[j].RefusedQty;
                    scrapQty += workHrNoteSumRow.WorkhrNoteReasons[j].ScrapQty;
                    workHr += workHrNoteSumRow.WorkhrNoteReasons[j].WorkHr;
                }

                // A row with no reason rows, or whose reason rows sum to zero, keeps the
                // quantities and hours typed on the row itself.
                if ((qualifiedQty + refusedQty + scrapQty + workHr) != new decimal(0))
                {
                    workHrNoteSumRow.QualifiedQty = qualifiedQty;
                    workHrNoteSumRow.RefusedQty = refusedQty;
                    workHrNoteSumRow.ScrapQty = scrapQty;
                    workHrNoteSumRow.WorkHr = workHr;
                }

            }
        }

        /// <summary>
        /// Seeds detail rows from the routing, but only when __select is not RoutingOnly, a routing
        /// is loaded and the note has no rows yet. Each copied step gets its own row index, filled
        /// with the step id, unit, change rate and per-unit hours.
        /// </summary>
        private void GetDetails()
        {
            if (__select != EnumRoutingImportType.RoutingOnly && 
                __moRouting != null && 
                __workHrNote.WorkHrNoteSumS.Count <= 0)
            {
                int row = 0;
                decimal TempChangeRate;
                decimal TempWorkHour;
                for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
                {
                    // Under FeeItemOnly, steps whose IsFee is false are skipped. row advances only
                    // for copied steps, so the filled rows stay contiguous.
                    if (__select == EnumRoutingImportType.FeeItemOnly && __moRouting.MoRoutingDetails[i].IsFee == false)
                    {
                        continue;
                    }
                    // The rate is reset to 1 for each step, so a step without ChangeRate does not
                    // inherit the previous step's rate.
                    TempChangeRate = new decimal(1);
                    __workHrNote.WorkHrNoteSumS[row].MoRoutingDId = __moRouting.MoRoutingDetails[i].MoRoutingDId;
                    if (!__moRouting.MoRoutingDetails[i].IsPropertyNull("AuxUnitCode"))
                    {
                        __workHrNote.WorkHrNoteSumS[row].OpUnitCode = __moRouting.MoRoutingDetails[i].OpUnitCode;
                    }
                    if (!__moRouting.MoRoutingDetails[i].IsPropertyNull("ChangeRate"))
                    {
                        TempChangeRate = __moRouting.MoRoutingDetails[i].ChangeRate;
                        __workHrNote.WorkHrNoteSumS[row].ChangeRate = TempChangeRate;
                    }
                    TempWorkHour = __moRouting.MoRoutingDetails[i].WorkHour;
                    // Per-unit hours are WorkHour / MoQty × ChangeRate, so 8 / 100 × 1 gives 0.08.
                    // An empty MoQty makes Convert.ToDecimal throw FormatException, and a zero
                    // MoQty makes the division throw.
                    __workHrNote.WorkHrNoteSumS[row].PerWorkHr = TempWorkHour / Convert.ToDecimal(MoQty) * TempChangeRate;
                    row += 1;
                }
            }
        }


        /// <summary>
        /// Per-unit hours of the current row's step: WorkHour divided by the order quantity, so 8 /
        /// 100 gives 0.08. It is 0 when no step resolves or no order is cached, and a MoQty of "0"
        /// makes the division throw.
        /// </summary>
        private decimal GetPerWorkHr()
        {
            if (__moRoutingDetail == null || MoQty == "")
            {
                return new decimal(0);
            }
            decimal workHour = __moRoutingDetail.WorkHour;
            return (workHour / Convert.ToDecimal(MoQty));
        }

        /// <summary>
        /// Removes a detail row by index, then reports the same index to the base class through
        /// _SynchroDataSortDelete. Only reading the collection is guarded; a null entity becomes
        /// UFRunTimeException.
        /// </summary>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer container = null;
            try
            {
                container = __workHrNote.WorkHrNoteSumS;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom entity object is null", ex);
            }
            container.Remove(row);
            _SynchroDataSortDelete(row);
        }
        #endregion

        /// <summary>
        /// Row is the ticket row; the routing step passed is the one that row is bound to.
        /// </summary>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            // Builds the data handed to the entry card: the note, the routing step of the given
            // row, order data, row index, routing and editing mode.
            Hashtable workHrNoteht = new Hashtable();

            //添加上一级单据
            try
            {
                workHrNoteht.Add("WorkHrNote", __workHrNote);
                // The current row must be set before __moRoutingDetail is read, because that
                // property resolves the step of the current row. The new current row stays set
                // after the call.
                _CurrentDetailPropertyRow = row;
                workHrNoteht.Add("WorkHrNoteSum", __moRoutingDetail);
                workHrNoteht.Add("OrderData", __orderdata);
                workHrNoteht.Add("Row", row);
                workHrNoteht.Add("MoRouting", __moRouting);
                workHrNoteht.Add("EditingMode", _BillEditingMode);
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("The WorkHrNote entity object is null", ex);
            }
            return workHrNoteht;
        }

        /// <summary>
        /// 工序工票卡片的回写数据：CloseType为False时，用返回的EntityDataSet重建工票实体。
        /// </summary>
        /// <param name="data"></param>
        public override void GetEntryReturnData(object data)
        {
            // The "CloseType" and "Data" keys must be present: unboxing a missing CloseType throws
            // NullReferenceException.
            Hashtable workHrNoteht = (Hashtable)data;
            bool CloseType = (bool)workHrNoteht["CloseType"];
            Hashtable ht = (Hashtable)workHrNoteht["Data"];

            if (!CloseType)
            {
                // Only the entity is rebuilt; __orderdata and __moRouting are left as they were
                // until _ApplyHeadXmlSchemaAndData reloads them on the next header render.
                WorkHrNoteDs workHrNotetDs = (WorkHrNoteDs)ht["EntityDataSet"];
                __workHrNote = new WorkHrNote(workHrNotetDs);
            }
        }


        #region IDataLoad 成员

        void IDataLoad.LoadById(object Id)
        {
            // Unboxing requires a boxed int; a boxed long or string throws InvalidCastException.
            LoadById((int)Id);
        }

        /// <summary>
        /// -1 means no note is loaded. Loads set it from WorkHrId, and a failed LoadById,
        /// LoadFirst, LoadLast or Undo resets it to -1.
        /// </summary>
        int __currentId = -1;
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
        /// The IDataLoad view of CurrentId boxes on read, and the setter requires a boxed int.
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

        /// <summary>
        /// The presenter serves as its own loader, so IDataLoad calls go to the methods above.
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }

        #endregion

        /// <summary>
        /// Writes the header as one XML row under schema "SF03002Head", or empty XML when there is
        /// no entity, returning true in both cases. Order data and routing are reloaded from the
        /// entity's current ids on every render, at the cost of server calls, so the header
        /// reflects ids changed since the last render.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF03002Head";
            if (Object.Equals(__workHrNote, null))
            {

                dataXml = "";
                return true;
            }
            __orderdata = null;
            __moRouting = null;
            if (!__workHrNote.IsPropertyNull("MoDId"))
            {
                __orderdata = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(__workHrNote.MoDId, this);
            }
            if (!__workHrNote.IsPropertyNull("MoRoutingId"))
            {
                MoRoutingDs moRoutingDs = SFExecutor.BFMoRouting_LoadData(
                    "LoadById",
                    __workHrNote.MoRoutingId,
                    EnumMoOrder.Mo,
                    this);
                __moRouting = new MoRouting(moRoutingDs);
            }
            XmlDataCreator dataCreator = new XmlDataCreator();
            dataCreator.NewDataRow();
            // Reading DocDate here fills a null date with the login date, and reading IsGetDetails
            // resets __select in Browse mode, so rendering can change state.
            dataCreator.AddData("DocCode", DocCode);
            dataCreator.AddData("DocDate", DocDate);
            dataCreator.AddData("MoCode", MoCode);
            dataCreator.AddData("MoSeq", MoSeq);
            dataCreator.AddData("MoDId", MoDId);
            dataCreator.AddData("PartId", PartId);
            dataCreator.AddData("StartDate", StartDate);
            dataCreator.AddData("DueDate", DueDate);
            dataCreator.AddData("InvCode", InvCode);
            dataCreator.AddData("InvName", InvName);
            dataCreator.AddData("InvStd", InvStd);
            dataCreator.AddData("BasEngineerFigNo", BasEngineerFigNo);
            dataCreator.AddData("InvAddCode", InvAddCode);
            dataCreator.AddData("InvUnit", InvUnit);
            dataCreator.AddData("SoCode", SoCode);
            dataCreator.AddData("SoSeq", SoSeq);
            dataCreator.AddData("SoType", SoType);

            // The common audit fields on CommonItem are appended through EntityCommonItemProxy
            // between the order fields and MStatus.
            new EntityCommonItemProxy(__workHrNote.CommonItem).AppendStandardXmlData(dataCreator, false);

            dataCreator.AddData("MStatus", MStatus);
            dataCreator.AddData("MoQty", MoQty);
            dataCreator.AddData("AuxQty", AuxQty);
            dataCreator.AddData("AuxUnitCode", AuxUnitCode);
            dataCreator.AddData("AuxUnitName", AuxUnitName);
            dataCreator.AddData("ChangeRate", ChangeRate);
            dataCreator.AddData("MoLotCode", MoLotCode);

            dataCreator.AddData("ReasonCode", ReasonCode);
            dataCreator.AddData("ReasonDesc", ReasonDesc);
            dataCreator.AddData("IsGetDetails", IsGetDetails);

            dataCreator.AddData("WorkHrId", WorkHrId);
            dataCreator.AddData("DepCode", DepCode);
            dataCreator.AddData("DepName", DepName);
            // InvFree_1 to InvFree_10 come from order data columns Free1 to Free10.
            for (int i = 1; i <= 10; i++)
            {
                dataCreator.AddData("InvFree_" + i, GetInvFreeProperty(i));
            }
            // Sixteen part-defined fields, InvDefine_1 to InvDefine_16, come from InvDefined[1] to
            // InvDefined[16].
            for (int i = 1; i <= 16; i++)
            {
                dataCreator.AddData("InvDefine_" + i, GetInvDefineProperty(i));
            }
            // Sixteen header user fields, Define_1 to Define_16, come from UserDefinedItem[1] to
            // UserDefinedItem[16].
            for (int i = 1; i <= 16; i++)
            {
                dataCreator.AddData("Define_" + i, GetDefineProperty(i));
            }


            dataCreator.AddData("VTid", VTid);

            dataCreator.AddData("SourceMoCode", SourceMoCode);
            dataCreator.AddData("SourceMoSeq", SourceMoSeq);
            dataCreator.AddData("SourceScrapCode", SourceScrapCode);

            // Every header and detail row ends with an empty editprop field.
            dataCreator.AddData("editprop", "");
            dataCreator.EndDataRow();
            dataXml = dataCreator.PushData();
            return true;
        }

        /// <summary>
        /// Writes one XML row per detail row under schema "SF03002Detail", or empty XML when there
        /// is no entity. Each pass sets _CurrentDetailPropertyRow to the loop index so that the
        /// private properties read that row. After the loop, the current row is left at the last
        /// index.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF03002Detail";
            if (Object.Equals(__workHrNote, null))
            {

                dataXml = "";
                return true;
            }
            XmlDataCreator dataCreator = new XmlDataCreator();
            // j is taken once, so the count is fixed for the loop; the row reads here do not add
            // or remove rows.
            for (int i = 0, j = __workHrNote.WorkHrNoteSumS.Count; i < j; i++)
            {
                _CurrentDetailPropertyRow = i;
                dataCreator.NewDataRow();

                dataCreator.AddData("DSortSeq", __detailDSortSeq);
                dataCreator.AddData("DOpSeq", __detailDOpSeq);
                dataCreator.AddData("DDescription", __detailDDescription);
                dataCreator.AddData("DWcCode", __detailDWcCode);
                dataCreator.AddData("DWcDescription", __detailDWcDescription);
                dataCreator.AddData("DSubFlag", __detailDSubFlag);
                dataCreator.AddData("DSVendorCode", __detailDSVendorCode);
                dataCreator.AddData("DVenName", __detailDVenName);
                dataCreator.AddData("DQualifiedQty", __detailDQualifiedQty);
                dataCreator.AddData("DRefusedQty", __detailDRefusedQty);
                dataCreator.AddData("DScrapQty", __detailDScrapQty);
                dataCreator.AddData("DWorkHr", __detailDWorkHr);
                dataCreator.AddData("DUnCompletedQty", __detailDUnCompletedQty);
                dataCreator.AddData("DCompletedQty", __detailDCompletedQty.ToString());
                dataCreator.AddData("DFinishingQty", __detailDFinishingQty);

                dataCreator.AddData("DIsWs", __detailDIsWs);

                dataCreator.AddData("DMoRoutingDId", __detailDMoRoutingDId);
                dataCreator.AddData("DOpUnitCode", __detailDOpUnitCode);
                dataCreator.AddData("DOpUnitName", __detailDOpUnitName);
                dataCreator.AddData("DChangeRate", __detailDChangeRate);
                dataCreator.AddData("DAuxMoQty", __detailDAuxMoQty);
                dataCreator.AddData("DAuxUnCompletedQty", __detailDAuxUnCompletedQty);
                dataCreator.AddData("DPerWorkHr", __detailDPerWorkHr);
                dataCreator.AddData("DRemark", __detailDRemark);

                // Detail user fields are numbered 22 to 37, sixteen in all, and are emitted as
                // DDefine_22 to DDefine_37.
                for (int ii = 22; ii <= 37; ii++)
                {
                    dataCreator.AddData("DDefine_" + ii, __GetDetailDDefineProperty(ii));
                }
                dataCreator.AddData("editprop", "");
                dataCreator.EndDataRow();
            }




            dataXml = dataCreator.PushData();
            return true;
        }

    }

}
