/*
 * Exposes an engineering change application (an EcnApply entity built from an EcnApplyDs dataset)
 * to the bill UI as string properties, where an empty string mostly stands for a null field in
 * both directions. Loading, navigation, saving and the document commands (audit, submit, release,
 * close, open) call ECNExecutor business functions and then rebuild the entity, mostly through
 * __InitVariables. That step also refreshes CurrentId, __docCode and the __ufts bytes that later
 * commands send back. Detail properties read whichever row _CurrentDetailPropertyRow points at, so
 * a caller such as the detail XML export must set that row before reading. The two XML methods
 * flatten the header and every detail row into XmlDataCreator rows. Release keeps any error
 * DataSet it receives until GetCheckError hands it out once.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Collections;

using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.FilterStructs;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;

using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.LoginContext;

using SelsaRo.U8.SF.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.ECN.BE;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// ECN申请单据接口实现类
    /// </summary>
    [U8VourcherAttribute("EC21", "DocCode")]
    public class EC02001 : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        #region 构造变量
        /// <summary>
        /// The entity every header and detail property reads and writes. It is null until New or a
        /// load succeeds, and Delete and a no-data LoadById, LoadFirst or LoadLast set it back to
        /// null, so header property reads in those states throw NullReferenceException.
        /// </summary>
        private EcnApply __apply = null;
        /// <summary>
        /// Error DataSet kept from the last Release; each load method clears it through
        /// __ResetTempVriables, and GetCheckError returns it once and then clears it.
        /// </summary>
        private DataSet __errDs = null;
        /// <summary>
        /// Document code sent with every load request; __InitVariables sets it from the loaded
        /// document and a no-data result from LoadById, LoadFirst or LoadLast clears it.
        /// </summary>
        private string __docCode = string.Empty;
        /// <summary>
        /// Ufts bytes of the loaded header row, copied in __InitVariables and sent by Submit,
        /// UnDoSubmit, Close and Open; New and Undo leave it unchanged.
        /// </summary>
        private byte[] __ufts;

        /// <summary>
        /// Passes "ECN" to the DPBill base; no entity exists until New or a load method runs.
        /// </summary>
        public EC02001()
            : base("ECN")
        { }

        /// <summary>
        /// Pattern used by the *Time properties: four-digit year, month and day, then hours on a
        /// 24-hour clock, minutes and seconds, unlike the *Date properties, which use
        /// ToLongDateString.
        /// </summary>
        private const string LONGDATETIME = "yyyy-MM-dd HH:mm:ss";

        #endregion

        #region 表头属性
        /// <summary>
        /// 文档编号属性
        /// </summary>
        public string DocCode
        {
            get
            {
                // A null DocCode reads as an empty string.
                return (!__apply.IsPropertyNull("DocCode")) ? __apply.DocCode : System.String.Empty;
            }
            set
            {
                // An empty string clears the field; any other value is stored trimmed, so "  A01 "
                // is stored as "A01". A null value throws NullReferenceException at Equals, as in
                // the other setters here.
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("DocCode");
                else
                    __apply.DocCode = value.Trim();
            }
        }
        /// <summary>
        /// 申请日期属性
        /// </summary>
        public string DocDate
        {
            get
            {
                // Reading a missing document date writes the login date into the entity before
                // formatting it, so this getter changes the entity, and the head XML export
                // triggers it as well.
                if (__apply.IsPropertyNull("DocDate"))
                {
                    __apply.DocDate = ClientUserContext.Instance.LoginDate;
                }
                // ToLongDateString follows the current culture, so the text produced depends on
                // the client's settings.
                return this.__apply.DocDate.ToLongDateString();
            }
            set
            {
                // Text that fails Utils.IsDateTimeString is ignored and leaves the stored date
                // unchanged; the empty-string branch below is reached only if that check accepts
                // an empty string.
                bool isDate = Utils.IsDateTimeString(value);
                if (!isDate)
                    return;
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("DocDate");
                else
                    __apply.DocDate = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// 计划审核日期属性
        /// </summary>
        public string PlanAuditDate
        {
            get
            {
                // Same fill-on-read as DocDate: a missing planned audit date becomes the login
                // date when read.
                if (__apply.IsPropertyNull("PlanAuditDate")) __apply.PlanAuditDate = ClientUserContext.Instance.LoginDate;
                return this.__apply.PlanAuditDate.ToLongDateString();
            }
            set
            {
                bool isDate = Utils.IsDateTimeString(value);
                if (!isDate)
                    return;
                if (value.Equals(string.Empty))
                {
                    __apply.SetPropertyNull("PlanAuditDate");
                }
                else
                {
                    __apply.PlanAuditDate = Convert.ToDateTime(value);
                }
            }
        }
        /// <summary>
        /// 计划发布日期属性
        /// </summary>
        public string PlanReleaseDate
        {
            get
            {
                // Same fill-on-read as DocDate for the planned release date.
                if (__apply.IsPropertyNull("PlanReleaseDate")) __apply.PlanReleaseDate = ClientUserContext.Instance.LoginDate;
                return this.__apply.PlanReleaseDate.ToLongDateString();
            }
            set
            {
                bool isDate = Utils.IsDateTimeString(value);
                if (!isDate)
                    return;
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("PlanReleaseDate");
                else
                    __apply.PlanReleaseDate = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// 等级编号属性
        /// </summary>
        public string GradeCode
        {
            get
            {
                // Code, grade number and description all come from the linked EcnGrade object, and
                // all three read as empty while GradeId is null.
                return (!__apply.IsPropertyNull("GradeId")) ? __apply.EcnGrade.Code : System.String.Empty;
            }
            set
            {
                // A non-empty value goes to SetGradeId as the grade code text; an empty string
                // clears GradeId, which also blanks GradeGrade and GradeDescription.
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("GradeId");
                else
                    __apply.SetGradeId(value);
            }
        }
        /// <summary>
        /// 等级属性
        /// </summary>
        public string GradeGrade
        {
            get
            {
                return (!__apply.IsPropertyNull("GradeId")) ? __apply.EcnGrade.Grade.ToString() : System.String.Empty;
            }
        }
        /// <summary>
        /// 等级描述属性
        /// </summary>
        public string GradeDescription
        {
            get
            {
                return (!__apply.IsPropertyNull("GradeId")) ? __apply.EcnGrade.Description : System.String.Empty;
            }
        }
        /// <summary>
        /// 变更原因编号属性
        /// </summary>
        public string ReasonCode
        {
            get
            {
                // Reason code and description come from the linked EcnReason and read as empty
                // while ReasonId is null.
                return (!__apply.IsPropertyNull("ReasonId")) ? __apply.EcnReason.Code : System.String.Empty;
            }
            set
            {
                // A non-empty value goes to SetReasonId as the reason code text; an empty string
                // clears ReasonId.
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("ReasonId");
                else
                    __apply.SetReasonId(value);
            }
        }
        /// <summary>
        /// 变更原因描述属性
        /// </summary>
        public string ReasonDescription
        {
            get
            {
                return (!__apply.IsPropertyNull("ReasonId")) ? __apply.EcnReason.Description : System.String.Empty;
            }
        }
        /// <summary>
        /// 制单人编号属性
        /// </summary>
        public string EmplCode
        {
            get
            {
                return (!__apply.IsPropertyNull("EmplCode")) ? __apply.EmplCode : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("EmplCode");
                else
                    __apply.EmplCode = value;
            }
        }
        /// <summary>
        /// 制单人名称属性
        /// </summary>
        public string EmplName
        {
            get
            {
                // The name comes from the Employee object linked through EmplCode.
                return (!__apply.IsPropertyNull("EmplCode")) ? __apply.Employee.EmplName : System.String.Empty;
            }
        }
        /// <summary>
        /// 取部门名称属性
        /// </summary>
        public string DeptName
        {
            get
            {
                string str = System.String.Empty;

                // The department name is returned only when an employee code is set, the entity's
                // Dept passes BASBEValidater.IsValidDepartment and its DeptName is not null; every
                // other case yields an empty string.
                if (!__apply.IsPropertyNull("EmplCode"))
                {
                    if (BASBEValidater.IsValidDepartment(__apply.Dept)
                        && (!__apply.Dept.IsPropertyNull("DeptName")))
                        str = __apply.Dept.DeptName;

                }
                return str;
            }
        }
        /// <summary>
        /// 审核人属性
        /// </summary>
        public string Auditor
        {
            get
            {
                // The stored value is the key into UserRef: the getter returns that user's
                // UserName, while the setter stores the given string unchanged, so the setter
                // expects the key rather than the displayed name.
                return (!__apply.IsPropertyNull("Auditor")) ? UserRef.Instance[__apply.Auditor].UserName : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("Auditor");
                else
                    __apply.Auditor = value;
            }
        }
        /// <summary>
        /// 审核日期属性
        /// </summary>
        public string AuditDate
        {
            get
            {
                // Unlike DocDate, a missing audit date reads as empty and is not filled in.
                return (!__apply.IsPropertyNull("AuditDate")) ? __apply.AuditDate.ToLongDateString() : System.String.Empty;
            }
            set
            {
                bool isDate = Utils.IsDateTimeString(value);
                if (!isDate)
                    return;
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("AuditDate");
                else
                    __apply.AuditDate = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// 提交人属性
        /// </summary>
        public string Submitor
        {
            get
            {
                // Same key-to-name lookup through UserRef as Auditor.
                return (!__apply.IsPropertyNull("Submitor")) ? UserRef.Instance[__apply.Submitor].UserName : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("Submitor");
                else
                    __apply.Submitor = value;
            }
        }
        /// <summary>
        /// 提交日期属性
        /// </summary>
        public string SubmitDate
        {
            get
            {
                return (!__apply.IsPropertyNull("SubmitDate")) ? __apply.SubmitDate.ToLongDateString() : System.String.Empty;
            }
            set
            {
                bool isDate = Utils.IsDateTimeString(value);
                if (!isDate)
                    return;
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("SubmitDate");
                else
                    __apply.SubmitDate = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// 发布人属性
        /// </summary>
        public string Releaser
        {
            get
            {
                // Same key-to-name lookup through UserRef as Auditor.
                return (!__apply.IsPropertyNull("Releaser")) ? UserRef.Instance[__apply.Releaser].UserName : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("Releaser");
                else
                    __apply.Releaser = value;
            }
        }
        /// <summary>
        /// 发布日期属性
        /// </summary>
        public string ReleaseDate
        {
            get
            {
                return (!__apply.IsPropertyNull("ReleaseDate")) ? __apply.ReleaseDate.ToLongDateString() : System.String.Empty;
            }
            set
            {
                bool isDate = Utils.IsDateTimeString(value);
                if (!isDate)
                    return;
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("ReleaseDate");
                else
                    __apply.ReleaseDate = Convert.ToDateTime(value);
            }
        }
        public string Status
        {
            get
            {
                // The enum value is shown through its display text from _GetDisplayValue.
                return (!__apply.IsPropertyNull("Status")) ? this._GetDisplayValue(__apply.Status) : System.String.Empty;
            }
            set
            {
                // An empty string resets Status to ecnaNew instead of clearing it; any other text
                // is mapped back through the EnumEcnStatus display table.
                if (value.Equals(string.Empty))
                    __apply.Status = EnumStatus.ecnaNew;
                else
                    __apply.Status = (EnumStatus)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumEcnStatus, value);
            }
        }
        public string AuditStatus
        {
            get
            {
                return (!__apply.IsPropertyNull("AuditStatus")) ? this._GetDisplayValue(__apply.AuditStatus) : System.String.Empty;
            }
            set
            {
                // There is no empty-string case: every value goes through the EnumAuditStatus
                // display lookup.
                __apply.AuditStatus = (EnumAuditStatus)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumAuditStatus, value);
            }
        }
        public string AuditTime
        {
            get
            {
                // The *Time properties are read-only, formatted with LONGDATETIME, and feed only
                // the head XML.
                return (!__apply.IsPropertyNull("AuditTime")) ? __apply.AuditTime.ToString(LONGDATETIME) : System.String.Empty;
            }
        }
        public string SubmitTime
        {
            get
            {
                return (!__apply.IsPropertyNull("SubmitTime")) ? __apply.SubmitTime.ToString(LONGDATETIME) : System.String.Empty;
            }
        }
        public string ReleaseTime
        {
            get
            {
                return (!__apply.IsPropertyNull("ReleaseTime")) ? __apply.ReleaseTime.ToString(LONGDATETIME) : System.String.Empty;
            }
        }
        public string CloseTime
        {
            get
            {
                return (!__apply.IsPropertyNull("CloseTime")) ? __apply.CloseTime.ToString(LONGDATETIME) : System.String.Empty;
            }
        }
        public string CloseDate
        {
            get
            {
                return (!__apply.IsPropertyNull("CloseDate")) ? __apply.CloseDate.ToLongDateString() : System.String.Empty;
            }
        }
        public string CloseUser
        {
            get
            {
                // Read-only, with the same UserRef name lookup as Auditor.
                return (!__apply.IsPropertyNull("CloseUser")) ? UserRef.Instance[__apply.CloseUser].UserName : System.String.Empty;
            }
        }

        /// <summary>
        /// Behaves the same as SetUserDefinedItemProperty: an empty string clears the item at
        /// index, any other value is stored as given.
        /// </summary>
        public void SetDefineProperty(int index, string val)
        {
            if (val.Equals(string.Empty))
                __apply.UserDefinedItem.SetItemNull(index);
            else
                __apply.UserDefinedItem[index] = val;
        }

        /// <summary>
        /// 自定义项属性
        /// </summary>
        public string GetUserDefinedItemProperty(int index)
        {
            // Header user-defined items are read by index; the head XML export requests indexes 1
            // through 16.
            return (!__apply.UserDefinedItem.IsItemNull(index)) ? __apply.UserDefinedItem[index].ToString() : System.String.Empty;
        }
        public void SetUserDefinedItemProperty(int index, string val)
        {
            if (val.Equals(string.Empty))
                __apply.UserDefinedItem.SetItemNull(index);
            else
                __apply.UserDefinedItem[index] = val;
        }

        /// <summary>
        /// 单据类型 属性
        /// </summary>
        public string VTid
        {
            get
            {
                return (!__apply.IsPropertyNull("VTid")) ? __apply.VTid.ToString() : System.String.Empty;
            }
            set
            {
                // An empty string clears VTid; non-numeric text makes Convert.ToInt32 throw
                // FormatException.
                if (value.Equals(string.Empty))
                    __apply.SetPropertyNull("VTid");
                else
                {
                    __apply.VTid = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public string IsWFControlled
        {
            get
            {
                // Save sets this flag for new documents from __IsControled.
                return (!__apply.IsPropertyNull("IsWFControlled")) ? __apply.IsWFControlled.ToString() : System.String.Empty;
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public string VerifyState
        {
            get
            {
                return (!__apply.IsPropertyNull("VerifyState")) ? __apply.VerifyState.ToString() : System.String.Empty;
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public string Ufts1
        {
            get
            {
                // This string is what Audit and UnAudit send as "Ufts".
                return (!__apply.IsPropertyNull("Ufts1")) ? __apply.Ufts1 : System.String.Empty;
            }
        }

        public string IsControled
        {
            // Calls __IsControled on every read, so each read makes a BAS business function call
            // and yields "1" or "0".
            get
            { return this.__IsControled().ToString(); }
        }

        public string ReturnCnt
        {
            get
            {
                // The null check uses the column name "iReturnCount" while the value comes from
                // ReturnCnt; Submit sends the same count.
                return !__apply.IsPropertyNull("iReturnCount") ? __apply.ReturnCnt.ToString() : System.String.Empty;
            }
        }
        #endregion

        #region 表身属性
        #region ECN申请明细IEcnApplyDetailContainer实现
        /// <summary>
        /// Every __detailD* property resolves its row through __Detail, that is
        /// _CurrentDetailPropertyRow, so that index must point at the wanted row before any read.
        /// </summary>
        private string __detailDApplyDId
        {
            get
            {
                return (!__Detail.IsPropertyNull("ApplyDId")) ? __Detail.ApplyDId.ToString() : System.String.Empty;
            }
        }
        private string __detailDSortSeq
        {
            get
            {
                return (!__Detail.IsPropertyNull("SortSeq")) ? __Detail.SortSeq.ToString() : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                    __Detail.SetPropertyNull("SortSeq");
                else
                {
                    __Detail.SortSeq = Convert.ToInt32(value);
                }
            }
        }
        private string __detailDEcnType
        {
            get
            {
                return (!__Detail.IsPropertyNull("EcnType")) ? this._GetDisplayValue(__Detail.EcnType) : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                    __Detail.SetPropertyNull("EcnType");
                else
                {
                    __Detail.EcnType = (EnumEcnType)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumEcnType, value);
                }
            }
        }
        private string __detailDType
        {
            get
            {
                // No null check here: EnumType.ectUnState stands for an unset type and reads as
                // empty.
                return (!(__Detail.Type == EnumType.ectUnState)) ? this._GetDisplayValue(__Detail.Type) : System.String.Empty;
            }
            set
            {
                // No empty-string branch; every value goes through the EnumType display lookup.
                __Detail.Type = (EnumType)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumType, value);
            }
        }
        private string __detailDPartId
        {
            get
            {
                return (!__Detail.IsPropertyNull("PartId")) ? __Detail.PartId.ToString() : System.String.Empty;
            }
        }
        /// <summary>
        /// 设置料品ID
        /// </summary>
        public void SetPartId(int row, string invCode, string[] freeItem)
        {
            // Uses the explicit row argument instead of _CurrentDetailPropertyRow and hands the
            // inventory code and free item values to the detail's own SetPartId.
            EcnApplyDetail detail = __apply.ApplyDetails[row];
            detail.SetPartId(invCode, freeItem);
        }
        private string __detailDInvCode
        {
            get
            {
                // The part-based fields read as empty while PartId is null; otherwise they come
                // from the Part and its Inventory.
                return (!__Detail.IsPropertyNull("PartId")) ? __Detail.Part.InvCode : System.String.Empty;
            }
        }
        private string __detailDInvAddCode
        {
            get
            {
                return (!__Detail.IsPropertyNull("PartId")) ? __Detail.Part.Inventory.InvAddCode : System.String.Empty;
            }
        }
        private string __detailDInvName
        {
            get
            {
                return (!__Detail.IsPropertyNull("PartId")) ? __Detail.Part.Inventory.InvName : System.String.Empty;
            }
        }
        private string __detailDInvStd
        {
            get
            {
                return (!__Detail.IsPropertyNull("PartId")) ? __Detail.Part.Inventory.InvStd : System.String.Empty;
            }
        }
        private string __detailDInvUnit
        {
            get
            {
                return (!__Detail.IsPropertyNull("PartId")) ? __Detail.Part.Inventory.ComMetricUnit.UnitName : System.String.Empty;
            }
        }
        private string __GetDetailDInvFreeProperty(int index)
        {
            // index goes straight into PartFreeItems; the detail export passes 1 through 10.
            return (!__Detail.IsPropertyNull("PartId")) ? __Detail.Part.PartFreeItems[index] : System.String.Empty;
        }
        private string __GetDetailDInvDefineProperty(int index)
        {
            // The detail export passes 1 through 16 here.
            return (!__Detail.IsPropertyNull("PartId")) ? __Detail.Part.Inventory.InvDefined[index].ToString() : System.String.Empty;
        }
        private string __detailDNewFlag
        {
            get
            {
                return (!__Detail.IsPropertyNull("NewFlag")) ? this._GetDisplayValue(__Detail.NewFlag) : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                    __Detail.SetPropertyNull("NewFlag");
                else
                {
                    // _GetBoolValue turns the display text back into the bool that NewFlag stores.
                    bool bo = this._GetBoolValue(value);
                    __Detail.NewFlag = bo;
                }
            }
        }
        private string __detailDReferenceId
        {
            get
            {
                return (!__Detail.IsPropertyNull("ReferenceId")) ? __Detail.ReferenceId.ToString() : System.String.Empty;
            }
        }
        private string __detailDVersion
        {
            get
            {
                return (!__Detail.VersionInfo.IsPropertyNull("Version")) ? __Detail.VersionInfo.Version.ToString() : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __Detail.VersionInfo.SetPropertyNull("Version");
                }
                else
                {
                    __Detail.VersionInfo.Version = Convert.ToInt32(value);
                }
            }
        }
        private string __detailDVersionDesc
        {
            get
            {
                // The description is shown only while Version is set, because the check is on
                // Version, not VersionDesc; the setter clears VersionDesc itself.
                return (!__Detail.VersionInfo.IsPropertyNull("Version")) ? __Detail.VersionInfo.VersionDesc : System.String.Empty;
            }
            set
            {
                if (value.Equals(System.String.Empty))
                {
                    __Detail.VersionInfo.SetPropertyNull("VersionDesc");
                }
                else
                {
                    __Detail.VersionInfo.VersionDesc = value;
                }
            }
        }
        private string __detailDVersionEffDate
        {
            get
            {
                // Reads the row straight from ApplyDetails at _CurrentDetailPropertyRow, the same
                // row __Detail returns.
                EcnApplyDetail detail = __apply.ApplyDetails[_CurrentDetailPropertyRow];
                string version = "";
                if (!detail.VersionInfo.IsPropertyNull("Version"))
                {
                    if (!detail.VersionInfo.IsPropertyNull("VersionEffDate"))
                    {
                        // Short date format here, unlike the long date format of the header dates.
                        version = detail.VersionInfo.VersionEffDate.ToShortDateString();
                    }
                    else if ((this.__detailDType == this._GetDisplayValue(EnumType.ecnAlter))
                        && __detailDNewFlag == this._GetDisplayValue(true))
                    {
                        // For an alter-type row flagged as new that has no effective date, the
                        // still-empty string is written back through the setter, which sets
                        // VersionEffDate null again; the getter then returns an empty string.
                        __detailDVersionEffDate = version;
                    }
                }
                return version;
            }
            set
            {
                // An empty string clears the effective date; non-date text makes
                // Convert.ToDateTime throw FormatException.
                if (value.Equals(System.String.Empty))
                {
                    __apply.ApplyDetails[_CurrentDetailPropertyRow].VersionInfo.SetPropertyNull("VersionEffDate");
                }
                else
                {
                    __apply.ApplyDetails[_CurrentDetailPropertyRow].VersionInfo.VersionEffDate = Convert.ToDateTime(value);
                }
            }
        }
        private string __detailDIdentCode
        {
            get
            {
                // Ident code and description live on the detail's SubstituteInfo and are exported
                // only for rows that are not alter-type.
                return (!__Detail.SubstituteInfo.IsPropertyNull("IdentCode")) ? __Detail.SubstituteInfo.IdentCode : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __Detail.SubstituteInfo.SetPropertyNull("IdentCode");
                }
                else
                {
                    __Detail.SubstituteInfo.IdentCode = value;
                }
            }
        }
        private string __detailDPreVersion
        {
            get
            {
                // Zero or a negative value reads as empty, so only a positive previous version is
                // exported.
                return (__Detail.PreVersion > 0) ? __Detail.PreVersion.ToString() : System.String.Empty;
            }
        }
        private string __detailDIdentDesc
        {
            get
            {
                return (!__Detail.SubstituteInfo.IsPropertyNull("IdentDesc")) ? __Detail.SubstituteInfo.IdentDesc : System.String.Empty;
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __Detail.SubstituteInfo.SetPropertyNull("IdentDesc");
                }
                else
                {
                    __Detail.SubstituteInfo.IdentDesc = value;
                }
            }
        }

        private string __GetDetailDDefineProperty(int index)
        {
            // The detail export reads indexes 22 through 37 here.
            return (!__Detail.UserDefinedItem.IsItemNull(index)) ? __Detail.UserDefinedItem[index].ToString() : System.String.Empty;
        }

        /// <summary>
        /// An empty string clears the item; any other value is stored as given.
        /// </summary>
        public void __SetDetailDUserDefinedItemProperty(int index, string val)
        {
            if (val.Equals(string.Empty))
            {
                __Detail.UserDefinedItem.SetItemNull(index);
            }
            else
            {
                __Detail.UserDefinedItem[index] = val;
            }
        }

        private string __detailDBasEngineerFigNo
        {
            get
            {
                // Both PartId and the part's BasEngineerFigNo must be non-null; if either is
                // missing the result is an empty string.
                return (!__Detail.IsPropertyNull("PartId") && (!__Detail.Part.IsPropertyNull("BasEngineerFigNo"))) ?
                     __Detail.Part.BasEngineerFigNo : System.String.Empty;
            }
        }
        private void __SetDetailDDefineProperty(int index, string val)
        {
            // Unlike __SetDetailDUserDefinedItemProperty, an empty string is stored as is rather
            // than clearing the item.
            __Detail.UserDefinedItem[index] = val;
        }
        private string __GetDetailDBStrFreeProperty(int index)
        {
            // Falls back to the text "False" rather than an empty string when the row has no part.
            return (!__Detail.IsPropertyNull("PartId")) ? __Detail.Part.Inventory.StrFreeItemDefinition[index].ToString() : "False";
        }
        #endregion

        #endregion

        #region 保存使用xml数据接口
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "EC02001Head";
            // With no entity loaded the method still returns true, with empty data.
            if (object.Equals(__apply, null))
            {
                dataXml = "";
                return true;
            }
            // One data row holds the whole header; reading DocDate, PlanAuditDate and
            // PlanReleaseDate here fills any missing value with the login date as a side effect.
            XmlDataCreator creator = new XmlDataCreator();

            //表头属性
            creator.NewDataRow();
            creator.AddData("ApplyId", __apply.ApplyId.ToString());
            creator.AddData("DocCode", DocCode);
            creator.AddData("DocDate", DocDate);
            creator.AddData("PlanAuditDate", PlanAuditDate);
            creator.AddData("PlanReleaseDate", PlanReleaseDate);
            creator.AddData("GradeCode", GradeCode);
            creator.AddData("GradeGrade", GradeGrade);
            creator.AddData("GradeDescription", GradeDescription);
            creator.AddData("ReasonCode", ReasonCode);
            creator.AddData("ReasonDescription", ReasonDescription);
            creator.AddData("EmplCode", EmplCode);
            creator.AddData("EmplName", EmplName);
            creator.AddData("DeptName", DeptName);
            creator.AddData("Auditor", Auditor);
            creator.AddData("AuditDate", AuditDate);
            creator.AddData("Submitor", Submitor);
            creator.AddData("SubmitDate", SubmitDate);
            creator.AddData("VTid", VTid);
            creator.AddData("Releaser", Releaser);
            creator.AddData("ReleaseDate", ReleaseDate);
            creator.AddData("Status", Status);
            creator.AddData("AuditStatus", AuditStatus);
            creator.AddData("AuditTime", AuditTime);
            creator.AddData("ReleaseTime", ReleaseTime);
            creator.AddData("SubmitTime", SubmitTime);
            creator.AddData("CloseTime", CloseTime);
            creator.AddData("CloseDate", CloseDate);
            creator.AddData("CloseUser", CloseUser);
            /**
             * 增加一个通用机制
             * */
            new EntityCommonItemProxy(__apply.CommonItem).AppendStandardXmlData(creator, false);
            // Header user-defined items 1 through 16 become Define_1 to Define_16.
            for (int i = 1; i <= 16; i++)
            {
                creator.AddData("Define_" + i, GetUserDefinedItemProperty(i));
            }
            creator.AddData("IsWFControlled", IsWFControlled);
            creator.AddData("VerifyState", VerifyState);
            creator.AddData("Ufts1", Ufts1);
            creator.AddData("ReturnCnt", ReturnCnt);
            creator.EndDataRow();
            // The collected row becomes dataXml.
            dataXml = creator.PushData();
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "EC02001Detail";
            if (object.Equals(__apply, null))
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator creator = new XmlDataCreator();
            //////ECN申请表身属性
            int count = __apply.ApplyDetails.Count;
            // Each pass sets _CurrentDetailPropertyRow before the property reads, since every
            // __detailD* property resolves its row through it. With 3 details, rows 0, 1 and 2 are
            // written in order and the index ends at 2; with none it is left unchanged.
            for (int i = 0; i < count; i++)
            {
                _CurrentDetailPropertyRow = i;
                creator.NewDataRow();
                creator.AddData("DApplyDId", __detailDApplyDId);
                creator.AddData("DSortSeq", __detailDSortSeq);
                creator.AddData("DEcnType", __detailDEcnType);
                creator.AddData("DType", __detailDType);
                creator.AddData("DPartId", __detailDPartId);
                creator.AddData("DInvCode", __detailDInvCode);
                creator.AddData("DInvAddCode", __detailDInvAddCode);
                creator.AddData("DInvName", __detailDInvName);
                creator.AddData("DInvStd", __detailDInvStd);
                creator.AddData("DInvUnit", __detailDInvUnit);
                creator.AddData("DBasEngineerFigNo", __detailDBasEngineerFigNo);
                creator.AddData("DPreVersion", __detailDPreVersion);
                // Each row gets 10 inventory free items, 16 inventory defines and 10 free item
                // definitions, numbered from 1.
                for (int j = 1; j <= 10; j++)
                {
                    creator.AddData("DInvFree_" + j, __GetDetailDInvFreeProperty(j));
                }
                for (int j = 1; j <= 16; j++)
                {
                    creator.AddData("DInvDefine_" + j, __GetDetailDInvDefineProperty(j));
                }
                for (int j = 1; j <= 10; j++)
                {
                    creator.AddData("DBStrFree_" + j, __GetDetailDBStrFreeProperty(j));
                }
                creator.AddData("DNewFlag", __detailDNewFlag);
                creator.AddData("DReferenceId", __detailDReferenceId);

                // Alter-type rows carry the version columns and every other type carries the ident
                // columns instead, so a row has only one of the two groups.
                if (__apply.ApplyDetails[_CurrentDetailPropertyRow].Type == EnumType.ecnAlter)
                {
                    creator.AddData("DVersion", __detailDVersion);
                    creator.AddData("DVersionDesc", __detailDVersionDesc);
                    creator.AddData("DVersionEffDate", __detailDVersionEffDate);
                }
                else
                {
                    creator.AddData("DIdentCode", __detailDIdentCode);
                    creator.AddData("DIdentDesc", __detailDIdentDesc);
                }
                // Detail user-defined items 22 through 37, sixteen values, are written as
                // DDefine_22 to DDefine_37.
                for (int j = 22; j <= 37; j++)
                {
                    creator.AddData("DDefine_" + j, __GetDetailDDefineProperty(j));
                }
                creator.EndDataRow();

            }
            dataXml = creator.PushData();
            return true;
        }
        #endregion

        #region 浏览操作接口
        /// <summary>
        /// 创建新的ECN申请实现。
        /// </summary>
        public void New()
        {

            // Only the mode and entity change; CurrentId, __docCode and __ufts keep the previous
            // document's values, and CurrentId is the id Undo reloads.
            this._BillEditingMode = EnumBillEditingMode.New;
            // EcnNewProcess builds the empty dataset, with this bill passed in.
            EcnApplyDs ds = EcnNewProcess.NewEcnApplyEmpty(this);
            __apply = new EcnApply(ds);
        }

        /// <summary>
        /// 根据Id装入ECN申请
        /// </summary>
        public void LoadById(int id)
        {
            // Clears any stored Release errors before loading.
            __ResetTempVriables();

            EcnApplyDs ds = null;

            try
            {
                // Every load goes through BFEcnApply_LoadData with an operation name, an id and
                // __docCode; LoadById passes the requested id.
                ds = ECNExecutor.BFEcnApply_LoadData("LoadById", id, __docCode, this);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException e)
            {
                // Argument errors are rethrown wrapped in UFRunTimeException.
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnApply_LoadData!", e);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException e)
            {
                // No data leaves the bill empty, with the entity null, CurrentId -1 and __docCode
                // cleared, and the exception goes on to the caller.
                __apply = null;
                CurrentId = -1;
                __docCode = string.Empty;
                throw e;
            }

            // __InitVariables rebuilds the entity and refreshes CurrentId, __docCode, the mode and
            // __ufts.
            __InitVariables(ds);
        }
        /// <summary>
        /// 第一笔ECN申请
        /// </summary>
        public void LoadFirst()
        {
            __ResetTempVriables();

            EcnApplyDs ds = null;

            try
            {
                // LoadFirst and LoadLast pass -1 as the id and let the operation name pick the
                // document.
                ds = ECNExecutor.BFEcnApply_LoadData("LoadFirst", -1, __docCode, this);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnApply_LoadData!", e);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException e)
            {
                __apply = null;
                CurrentId = -1;
                __docCode = string.Empty;
                throw e;
            }

            __InitVariables(ds);
        }
        /// <summary>
        /// 最后一笔ECN申请
        /// </summary>
        public void LoadLast()
        {
            __ResetTempVriables();
            EcnApplyDs ds = null;
            try
            {
                ds = ECNExecutor.BFEcnApply_LoadData("LoadLast", -1, __docCode, this);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnApply_LoadData!", e);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException e)
            {
                __apply = null;
                CurrentId = -1;
                __docCode = string.Empty;
                throw e;
            }

            __InitVariables(ds);
        }
        /// <summary>
        /// 前一个ECN申请
        /// </summary>
        public void LoadPrev()
        {
            __ResetTempVriables();

            int curId = -1;
            try
            {
                // The current id is the anchor for the previous document; it is -1 when nothing
                // has been loaded.
                curId = CurrentId;
            }
            catch (System.SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call ECNExecutor.BFEcnApply_LoadData", e);
            }
            EcnApplyDs ds = null;
            try
            {
                ds = ECNExecutor.BFEcnApply_LoadData("LoadPrev", curId, __docCode, this);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnApply_LoadData!", e);
            }

            // UFNoDataException is not caught here, unlike in LoadById, LoadFirst and LoadLast, so
            // it propagates with the entity, CurrentId and __docCode unchanged.
            __InitVariables(ds);
        }

        public void LoadNext()
        {
            __ResetTempVriables();

            int curId = -1;
            try
            {
                curId = CurrentId;
            }
            catch (System.SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call ECNExecutor.BFEcnApply_LoadData", e);
            }
            EcnApplyDs ds = null;
            try
            {
                // As in LoadPrev, the current id is the anchor and a no-data result propagates
                // without clearing the loaded document.
                ds = ECNExecutor.BFEcnApply_LoadData("LoadNext", curId, __docCode, this);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnApply_LoadData!", e);
            }

            __InitVariables(ds);
        }
        /// <summary>
        /// 编辑ECN申请
        /// </summary>
        public void Edit()
        {
            // Only switches the mode; Save and DeleteDetail branch on it.
            this._BillEditingMode = EnumBillEditingMode.Edit;
        }

        public void Delete()
        {
            // The entity's Delete runs first; afterwards the bill is in browse mode with no
            // entity, while CurrentId still holds the deleted document's id.
            __apply.Delete();
            this._BillEditingMode = EnumBillEditingMode.Browse;
            __apply = null;
        }
        /// <summary>
        /// 撤消编辑
        /// </summary>
        public void Undo()
        {
            __ResetTempVriables();

            int curId = -1;
            try
            {
                // Reloads the document at CurrentId and replaces the entity, which drops any
                // in-memory edits.
                curId = CurrentId;
            }
            catch (System.SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call ECNExecutor.BFEcnApply_LoadData", e);
            }
            EcnApplyDs ds = null;
            try
            {
                ds = ECNExecutor.BFEcnApply_LoadData("LoadById", curId, __docCode, this);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnApply_LoadData!", e);
            }
            // The entity is built here directly instead of through __InitVariables, so __docCode
            // and __ufts are not refreshed.
            __apply = new EcnApply(ds);

            CurrentId = __apply.ApplyId;
            this._BillEditingMode = EnumBillEditingMode.Browse;
        }

        #endregion

        #region 业务接口
        /// <summary>
        /// 保存ECN申请
        /// </summary>
        public int Save()
        {
            // Clears any stored Release errors first.
            __ResetTempVriables();
            EcnApplyDs ds = null;

            try
            {
                //如果对象为空，保存返回
                if (__apply.IsBlank())
                    return 0;
                //对象有修改则保存
                ds = (EcnApplyDs)__apply.DataObject;
                // A dataset with no pending changes is not sent and 0 is returned, as for a blank
                // entity.
                if (!ds.HasChanges()) return 0;

                //检查对象的结构完整性
                __apply.CheckStructureIntegrity();
                //执行压缩明细操作
                __apply.Pack();
            }
            catch (System.NullReferenceException e)
            {
                // A null entity surfaces as NullReferenceException from IsBlank and is rethrown
                // wrapped; exceptions from the integrity check or Pack propagate unchanged.
                throw new UFRunTimeException("the apply entity object is null", e);
            }

            SelsaRo.U8.WELNOREN.Common.AutoDocNoGenerateParam param = null;
            // Only a new document gets a document-number parameter and an IsWFControlled flag from
            // __IsControled; in edit mode param stays null.
            if (this._BillEditingMode == EnumBillEditingMode.New)
            {
                param = this._PackDocParameter();
                ds.EcnApply[0].IsWFControlled = __IsControled();
            }
            // The save returns the document id, which becomes CurrentId and is reloaded so the
            // entity, __docCode and __ufts reflect the stored state; 1 tells the caller a save
            // happened.
            CurrentId = ECNExecutor.BFEcnProcess_SaveEcnApply(ds, param, this);
            _BillEditingMode = EnumBillEditingMode.Browse;
            LoadById(CurrentId);
            return 1;
        }
        /// <summary>
        /// 删除ECN申请明细
        /// </summary>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer detailContainer = null;
            try
            {
                // A null entity is reported as UFRunTimeException before any row is touched.
                detailContainer = __apply.ApplyDetails;
            }
            catch (System.NullReferenceException e)
            {
                throw new UFRunTimeException("Some bom entity object is null", e);
            }


            // Only in edit mode is the row checked against ECN notes: if one refers to its
            // ApplyDId, CheckException -1012026 is thrown and the row stays. In new mode the check
            // is skipped.
            if (_BillEditingMode == SelsaRo.U8.WELNOREN.DP.EnumBillEditingMode.Edit)
            {
                int mapId = __apply.ApplyDetails[row].ApplyDId;
                if (ECNExecutor.BFEcnApply_IsRefByEcnNote(mapId, this))
                {
                    throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1012026, __apply, CResource.CreateResource("U8.ECN.1012026"));

                }
            }
            // After removal, _SynchroDataSortDelete receives the removed row index.
            detailContainer.Remove(row);

            _SynchroDataSortDelete(row);
        }

        /// <summary>
        /// 批量添加表身对象
        /// </summary>
        /// <param name="partId"></param>
        public void BatchAdd(int[] partId)
        {
            //本方法目前没有添加商品信息，只是根据所传入的商品数组进行添加
            int count = __apply.ApplyDetails.Count;

            // New lines are appended after the existing ones, one for each entry of partId.
            for (int i = 0; i < partId.Length; i++)
            {
                // count is read once before the loop, so with 3 existing rows and two part ids the
                // new rows go to positions 3 and 4. An empty array adds nothing; a null array
                // throws at partId.Length.
                EcnApplyDetail detail = __apply.ApplyDetails.Insert(count + i);
                detail.PartId = partId[i];
            }
        }
        #endregion

        #region 表身使用
        private EcnApplyDetail __Detail
        {
            get
            {
                // The row index is the base class's _CurrentDetailPropertyRow, which the detail
                // XML export sets per row.
                return __apply.ApplyDetails[this._CurrentDetailPropertyRow];
            }
        }
        #endregion

        #region IDPObject members

        public override System.Collections.Hashtable GetEntryData(string entryType, int row)
        {
            // Returns a new empty table for every entry type and row.
            return new Hashtable();
        }

        #endregion IDPObject members

        #region IDataLoad ECN申请处理接口

        void IDataLoad.LoadById(object Id)
        {
            // Id must be a boxed int; any other type, such as a long, throws InvalidCastException
            // on unboxing.
            this.LoadById((int)Id);
        }

        public int CurrentId
        {
            set
            {
                __currentId = value;
            }
            get
            {
                return __currentId;
            }
        }
        /// <summary>
        /// -1 means no document is loaded; LoadById, LoadFirst and LoadLast also reset it to -1
        /// when no data is found.
        /// </summary>
        private int __currentId = -1;

        object IDataLoad.CurrentId
        {
            set
            {
                // The same boxed-int rule as IDataLoad.LoadById applies.
                CurrentId = (int)value;
            }
            get
            {
                return CurrentId;
            }
        }
        public IDataLoad DataLoader
        {
            get
            {
                // The class itself implements IDataLoad, so this is never null.
                return this as IDataLoad;
            }
        }
        #endregion

        #region IBillCommand members

        public void Audit()
        {
            string strEmplCode = string.Empty;//发布人
            string userId = ClientUserContext.Instance.UserId;
            DateTime loginDate = ClientUserContext.Instance.LoginDate;
            // Audit sends AuditStatus 1 and VerifyState 0 with the current user and login date as
            // auditor and audit date, plus the entity's Ufts1 string rather than the __ufts bytes
            // used by Submit, Close and Open.
            Hashtable htParams = new Hashtable();
            htParams.Add("ApplyId", __apply.ApplyId);
            htParams.Add("AuditStatus", 1);
            htParams.Add("VerifyState", 0);
            htParams.Add("DocCode", DocCode);
            htParams.Add("Auditor", userId);
            htParams.Add("AuditDate", loginDate);
            htParams.Add("Ufts", __apply.Ufts1);

            ECNExecutor.BFEcnApply_AduitApply(htParams, this);
            // Reloading picks up the state the business function stored.
            LoadById(__apply.ApplyId);
        }

        // 弃审单据
        public void UnAudit()
        {
            // Clears stored Release errors, then sends the same AuditStatus and VerifyState values
            // as Audit, without an auditor or date.
            this.__ResetTempVriables();

            Hashtable parmsIn = new Hashtable();
            parmsIn.Add("ApplyId", __apply.ApplyId);
            parmsIn.Add("AuditStatus", 1);
            parmsIn.Add("VerifyState", 0);
            parmsIn.Add("Ufts", __apply.Ufts1);

            parmsIn.Add("DocCode", DocCode);

            ECNExecutor.BFEcnApply_UnAduitApply(parmsIn, this);
            LoadById(__apply.ApplyId);
        }

        /// <summary>
        /// 提交
        /// </summary>
        public void Submit()
        {
            string strEmplCode = ClientUserContext.Instance.UserId;
            DateTime loginDate = ClientUserContext.Instance.LoginDate;
            // Sends the id, return count, document code, current user, login date and the __ufts
            // bytes from the last load, then reloads.
            ECNExecutor.BFEcnApply_SubmitApply(__apply.ApplyId, __apply.ReturnCnt
                , DocCode, strEmplCode, loginDate, __ufts, this);
            LoadById(__apply.ApplyId);
        }
        /// <summary>
        /// 撤销提交
        /// </summary>
        public void UnDoSubmit()
        {

            string strEmplCode = ClientUserContext.Instance.UserId;
            DateTime loginDate = ClientUserContext.Instance.LoginDate;
            // Uses the entity's DocCode directly rather than the DocCode property, together with
            // the __ufts bytes, then reloads.
            ECNExecutor.BFEcnApply_UnSubmitApply(__apply.ApplyId, __apply.DocCode, __ufts, this);
            LoadById(__apply.ApplyId);
        }
        /// <summary>
        /// 发布ECN申请成ECN通知
        /// </summary>
        public void Release()
        {
            DataSet errDs = null;
            try
            {
                // Only WELNORENPersistenceError is caught and its error DataSet kept; any other
                // exception propagates without a reload.
                ECNExecutor.BFEcnProcess_ReleaseProcess((EcnApplyDs)__apply.DataObject, this);
            }
            catch (WELNORENPersistenceError e)
            {
                errDs = e.ErrorDataSet;
            }
            LoadById(__apply.ApplyId);
            // Stored after the reload because LoadById clears __errDs through __ResetTempVriables,
            // so an earlier assignment would be lost; GetCheckError hands it out next.
            __errDs = errDs;
        }

        /// <summary>
        /// 关闭ECN申请
        /// </summary>
        public void Close()
        {
            // Sends the __ufts bytes from the last load and reloads afterwards, which also
            // refreshes __ufts.
            ECNExecutor.BFEcnApply_CloseApply(__apply.ApplyId, DocCode, __ufts, this);
            LoadById(__apply.ApplyId);
        }

        /// <summary>
        /// 重新打开关闭的ECN申请
        /// </summary>
        public void Open()
        {

            // Same pattern as Close: the __ufts bytes from the last load are sent, then the
            // document is reloaded.
            ECNExecutor.BFEcnApply_OpenApply(__apply.ApplyId, DocCode, __ufts, this);
            LoadById(__apply.ApplyId);

        }
        #endregion IBillCommand members

        protected void __ResetTempVriables()
        {
            // Only the Release error set is treated as temporary state.
            this.__errDs = null;
        }
        public override void GetCheckError(out System.Data.DataSet errorDataSet, out SelsaRo.U8.Framework.Resource.CResource errorDesc)
        {
            // Hands out the stored set and clears it, so a second call without another Release
            // returns null; the description is always the same fixed resource.
            errorDataSet = __errDs;

            errorDesc = SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
            __errDs = null;
        }

        protected override int _DetailCount
        {
            get
            {
                // Throws NullReferenceException when no entity is loaded.
                return this.__apply.ApplyDetails.Count;
            }
        }
        #region "是否基于工作流审批"
        private short __IsControled()
        {
            Hashtable parmsIn = new Hashtable();
            // Asks BAS whether the EC21.Submit event of business object EC21 is under workflow
            // control.
            parmsIn.Add("BizObjectId", "EC21");
            parmsIn.Add("BizEventId", "EC21.Submit");
            bool bIsControled = BASExecutor.BFBasProcess_ControlByWF(parmsIn, this);
            // Convert.ToInt16 maps true to 1 and false to 0.
            return Convert.ToInt16(bIsControled);
        }
        #endregion

        #region 私有函数

        private void __InitVariables(EcnApplyDs ds)
        {
            // Needs at least one row in the EcnApply table, since row 0's Ufts is read. Every load
            // path except Undo ends here and switches to browse mode.
            this.__apply = new EcnApply(ds);
            CurrentId = __apply.ApplyId;
            __docCode = __apply.DocCode;
            _BillEditingMode = EnumBillEditingMode.Browse;
            this.__ufts = ds.EcnApply[0].Ufts;
        }
        #endregion
    }
}
