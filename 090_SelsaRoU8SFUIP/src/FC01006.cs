/*
 * Backs a routing bill page by holding one PRoutingEntity and exposing its header, footer and
 * detail-row fields as display strings. The properties convert between that text and the entity's
 * enum, date, decimal and integer values. New builds an empty dataset locally, while load,
 * navigation, Undo and Save go through SFExecutor and each replaces the held entity, sets
 * CurrentId and switches the editing mode. The base class pulls the page contents through
 * _ApplyHeadXmlSchemaAndData and _ApplyDetailXmlSchemaAndData, which read every property. Several
 * getters write defaults into the entity as they are read, so building the XML can change the
 * data. Detail properties act on the row named by _CurrentDetailPropertyRow, which must be set
 * before any of them is used.
 */
#region

using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNORENCommon.GSetup;

#endregion

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// Summary description for FC01006.
    /// </summary>
    public class FC01006 : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// The one routing this page works on. It becomes null after a UFNoDataException in
        /// LoadById, LoadFirst, LoadLast or Undo. The two XML builders treat null as an empty page,
        /// but most other members dereference it without a check.
        /// </summary>
        private PRoutingEntity __PRoutingEntity;

        /// <summary>
        /// Cached result of BFSfcProcess_GetApplyDataByApplyDId, shared by ApplyCode and ApplySeq.
        /// It is refetched only when it is null or when the ApplyDId in its first row no longer
        /// matches the entity's ApplyDId.
        /// </summary>
        private DataSet __applyData;
        /// <summary>
        /// Stays -1 until a load succeeds and is reset to -1 when a load finds no data. LoadPrev,
        /// LoadNext and Undo read it as their starting id.
        /// </summary>
        private int __currentId = -1; //当前对象的ID

        /// <summary>
        /// 构造函数
        /// </summary>
        public FC01006()
            : base("SFC")
        {
        }

        #region 头属性

        /// <summary>
        /// 工艺路线 ID
        /// </summary>
        public int PRoutingId
        {
            get
            {
                // Needs a held entity; after a failed load the field is null and this getter
                // throws NullReferenceException.
                return __PRoutingEntity.PRoutingId;
            }
        }

        /// <summary>
        /// 工艺路线类型
        /// </summary>
        public string RountingType
        {
            get
            {
                // Turns the stored enum into the text shown on the page through the base class
                // display table.
                return _GetDisplayValue(__PRoutingEntity.PRoutingType);
            }
            set
            {
                // The display text is mapped back to an integer through the EnumRountingType
                // display table and then cast to the enum, so the page must send text that the
                // table knows.
                int type = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumRountingType, value);
                __PRoutingEntity.PRoutingType = (EnumRountingType)type;
            }
        }

        /// <summary>
        /// 父项ID
        /// </summary>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // The entity resolves the part from its code and free items first. After that, a
            // standard routing that now has a part but an empty Version gets the next version
            // number for that part from the server. Substitute routings, and routings that already
            // carry a version, are left unchanged.
            __PRoutingEntity.PRouting.SetPartId(invCode, freeItem);
            if (__PRoutingEntity.PRoutingType == EnumRountingType.Standard &&
                !__PRoutingEntity.PRouting.IsPropertyNull("PartId") && Version == "")
            {
                __PRoutingEntity.VersionInfo.Version =
                    SFExecutor.BFStdPRouting_GetNextVersion(__PRoutingEntity.PRouting.PartId, this);
            }
        }

        /// <summary>
        /// 父项类型( UI 层转换为用户看到的带来源的类型)
        /// </summary>
        /// 因为父项类型类型是自定义类型，所以暂不定义为 EnumDisplayType.InvSupplyType
        public string PartType
        {
            get
            {
                // Returns the inventory supply type as text, or "-1" when PartId reports no part.
                // The page therefore always receives a non-empty value here, and "-1" is the
                // marker for "no part yet".
                return PartId != "" ? __PRoutingEntity.PRouting.Part.Inventory.SupplyType.ToString() : "-1";
            }
        }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string cInvCode
        {
            get
            {
                string invcode = "";
                // Shared rule of the part-derived getters: a part counts only when PartId is
                // non-null and greater than 0. Otherwise the field shows "" and Part is never
                // touched, so a fresh bill from New can be rendered before a part is chosen.
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
                {
                    invcode = __PRoutingEntity.PRouting.Part.InvCode;
                }
                return invcode;
            }
        }

        /// <summary>
        /// 父项ID
        /// </summary>
        public string PartId
        {
            get
            {
                string PartId = "";
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
                {
                    PartId = __PRoutingEntity.PRouting.PartId.ToString();
                }
                return PartId;
            }
        }

        /// <summary>
        /// 物料自由项( 每次调用只能读取一项自由项 , 一共 10 项 )
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
            string freeitem = "";
            if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
            {
                // The index is passed straight through to PartFreeItems; the head XML asks for
                // positions 1 to 10.
                freeitem = __PRoutingEntity.PRouting.Part.PartFreeItems[index];
            }
            return freeitem;
        }

        /// <summary>
        /// strFreeItemDefinition
        /// </summary>
        public string GetBStrFreeItemDefProperty(int index)
        {
            // Unlike the other part getters, this one checks only that PartId is non-null, not
            // that it is positive. Its fallback is the text "False" instead of "".
            string freeitem = "False";
            if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId"))
            {
                // Reads one position of StrFreeItemDefinition and turns it into text; the head XML
                // asks for positions 1 to 10.
                freeitem = __PRoutingEntity.PRouting.Part.Inventory.StrFreeItemDefinition[index].ToString();
            }
            return freeitem;
        }

        /// <summary>
        /// InvDefine
        /// </summary>
        public string GetInvDefineProperty(int index)
        {
            string Invfreeitem = "";
            if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
            {
                // The index is passed straight through to InvDefined; the head XML asks for
                // positions 1 to 16.
                Invfreeitem = __PRoutingEntity.PRouting.Part.Inventory.InvDefined[index].ToString();
            }
            return Invfreeitem;
        }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string cInvName
        {
            get
            {
                string invname = "";
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
                {
                    invname = __PRoutingEntity.PRouting.Part.Inventory.InvName;
                }
                return invname;
            }
        }

        /// <summary>
        /// 物料规格
        /// </summary>
        public string cInvStd
        {
            get
            {
                string invstd = "";
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
                {
                    invstd = __PRoutingEntity.PRouting.Part.Inventory.InvStd;
                }
                return invstd;
            }
        }

        /// <summary>
        /// 成品图号
        /// </summary>
        public string BasEngineerFigNo
        {
            get
            {
                string figNo = "";
                // Also requires the part's own BasEngineerFigNo to be non-null, because the value
                // is read from the part rather than from its inventory.
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0 &&
                    !__PRoutingEntity.PRouting.Part.IsPropertyNull("BasEngineerFigNo"))
                {
                    figNo = __PRoutingEntity.PRouting.Part.BasEngineerFigNo;
                }
                return figNo;
            }
        }

        /// <summary>
        /// 计量单位组编码
        /// </summary>
        public string cInvAddCode
        {
            get
            {
                string addcode = "";
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
                {
                    addcode = __PRoutingEntity.PRouting.Part.Inventory.InvAddCode;
                }
                return addcode;
            }
        }

        /// <summary>
        /// 计量单位编码
        /// </summary>
        public string cInvUnit
        {
            get
            {
                string unitcode = "";
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
                {
                    // Taken from the inventory's main unit (ComMetricUnit), not from the routing's
                    // auxiliary unit exposed by OpUnitCode.
                    unitcode = __PRoutingEntity.PRouting.Part.Inventory.ComMetricUnit.UnitCode;
                }
                return unitcode;
            }
        }

        /// <summary>
        /// 计量单位名称
        /// </summary>
        public string cInvUnitName
        {
            get
            {
                string unitname = "";
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
                {
                    unitname = __PRoutingEntity.PRouting.Part.Inventory.ComMetricUnit.UnitName;
                }
                return unitname;
            }
        }

        /// <summary>
        /// 辅计量单位编码
        /// </summary>
        public string OpUnitCode
        {
            get
            {
                string OpUnitCode = "";
                // Whether the routing row has an AuxUnitCode decides whether an auxiliary unit is
                // shown at all. OpUnitName uses the same check, so code and name appear or
                // disappear together.
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("AuxUnitCode"))
                {
                    OpUnitCode = __PRoutingEntity.OpUnitCode;
                }
                return OpUnitCode;
            }
            set
            {
                // Trimmed empty input clears both AuxUnitCode and ChangeRate, so a conversion rate
                // never remains on the routing without a unit. PRoutingCopy relies on this when it
                // blanks the unit before restoring it.
                if (value.Trim().Equals(""))
                {
                    __PRoutingEntity.InstancePRouting.SetPropertyNull("AuxUnitCode");
                    __PRoutingEntity.InstancePRouting.SetPropertyNull("ChangeRate");
                    return;
                }
                else
                {
                    // The code is stored in two steps. The raw text goes in first, then it is
                    // overwritten with the UnitCode of the ComMetricUnit that the entity exposes
                    // afterwards. The stored value is therefore the one read back from that unit
                    // object.
                    __PRoutingEntity.OpUnitCode = value;
                    __PRoutingEntity.OpUnitCode = __PRoutingEntity.ComMetricUnit.UnitCode;
                }
            }
        }

        /// <summary>
        /// 辅计量单位名称
        /// </summary>
        public string OpUnitName
        {
            get
            {
                string OpUnitName = "";
                // The name is read from the entity's ComMetricUnit, which follows the stored
                // auxiliary unit code.
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("AuxUnitCode"))
                {
                    OpUnitName = __PRoutingEntity.ComMetricUnit.UnitName;
                }

                return OpUnitName;
            }
        }

        /// <summary>
        /// 换算率
        /// </summary>
        public string ChangeRate
        {
            get
            {
                string Rate = "";
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("ChangeRate"))
                {
                    Rate = __PRoutingEntity.ChangeRate.ToString();
                }
                return Rate;
            }
            set
            {
                // Trimmed empty input stores null. Any other text goes through Convert.ToDecimal,
                // so "2.5" stores 2.5 and non-numeric text throws FormatException to the caller.
                if (value.Trim().Equals(""))
                {
                    __PRoutingEntity.InstancePRouting.SetPropertyNull("ChangeRate");
                    return;
                }
                else
                {
                    __PRoutingEntity.ChangeRate = Convert.ToDecimal(value);
                }
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            get
            {
                // Reading the state fills a null Status with the configured default from
                // MParameters options. The head XML therefore always carries a state, and the
                // entity gains one as a side effect of being displayed.
                if (__PRoutingEntity.InstancePRouting.IsPropertyNull("Status"))
                {
                    __PRoutingEntity.Status = MParameters.Instance.Options.PRoutingDefaultStatus;
                }
                return _GetDisplayValue(__PRoutingEntity.Status);
            }
            set
            {
                // Empty input resets the state to the configured default rather than storing null,
                // so Status is never left empty through this setter.
                if (value.Equals(""))
                {
                    __PRoutingEntity.Status = MParameters.Instance.Options.PRoutingDefaultStatus;
                    return;
                }

                // The display text is mapped through the EnumRoutingState display table and cast,
                // just as the routing type is.
                int currentState = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumRoutingState, value);
                __PRoutingEntity.Status = (EnumRoutingState)currentState;
            }
        }

        /// <summary>
        /// 根据工艺路线状态设置审核关闭人 
        /// </summary>
        /// <param name="es"></param>
        private void SetRelsCloseByStatus(EnumRoutingState es)
        {
            // Keeps the release and close stamps exclusive. Closed stamps the close fields and
            // nulls the release fields. Released does the reverse. Editing nulls both groups, and
            // any other state changes nothing. Dates come from DateTime.Today and times from
            // DateTime.Now.
            if (es == EnumRoutingState.Closed)
            {
                //关闭
                __PRoutingEntity.CloseUser = "DEMO";
                __PRoutingEntity.CloseDate = DateTime.Today;
                __PRoutingEntity.CloseTime = DateTime.Now;

                __PRoutingEntity.InstancePRouting.SetPropertyNull("RelsUser");
                __PRoutingEntity.InstancePRouting.SetPropertyNull("RelsDate");
                __PRoutingEntity.InstancePRouting.SetPropertyNull("RelsTime");
            }
            else if (es == EnumRoutingState.Released)
            {
                //审核
                __PRoutingEntity.RelsUser = "DEMO";
                __PRoutingEntity.RelsDate = DateTime.Today;
                __PRoutingEntity.RelsTime = DateTime.Now;

                __PRoutingEntity.InstancePRouting.SetPropertyNull("CloseUser");
                __PRoutingEntity.InstancePRouting.SetPropertyNull("CloseDate");
                __PRoutingEntity.InstancePRouting.SetPropertyNull("CloseTime");
            }
            else if (es == EnumRoutingState.Editing)
            {
                //编辑
                __PRoutingEntity.InstancePRouting.SetPropertyNull("CloseUser");
                __PRoutingEntity.InstancePRouting.SetPropertyNull("CloseDate");
                __PRoutingEntity.InstancePRouting.SetPropertyNull("CloseTime");

                __PRoutingEntity.InstancePRouting.SetPropertyNull("RelsUser");
                __PRoutingEntity.InstancePRouting.SetPropertyNull("RelsDate");
                __PRoutingEntity.InstancePRouting.SetPropertyNull("RelsTime");

            }
        }

        /// <summary>
        /// 切换工艺路线状态 1编辑态（默认值）,2 审核态,3 关闭态,4 废弃态
        /// </summary>
        /// <param name="newstatus"></param>
        public void ChangeRoutingStatus(int newstatus)
        {
            // The change goes straight to the server with the id, the requested status number and
            // the Ufts value of the first Prouting row. The held entity is not reloaded here, so
            // the page keeps showing the old status until the next load.
            PRoutingDs pd = (PRoutingDs)__PRoutingEntity.InstancePRouting.DataObject;
            SFExecutor.BFStdPRouting_ChangeRoutingStatus(PRoutingId, newstatus, pd.Prouting[0].Ufts, this);
        }

        /// <summary>
        /// 提前期(固定提前期)
        /// </summary>
        public string InvAdvance
        {
            get
            {
                string advance = "";
                if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && __PRoutingEntity.PRouting.PartId > 0)
                {
                    // The inventory's LeadTime is shown as plain text.
                    advance = __PRoutingEntity.PRouting.Part.Inventory.LeadTime.ToString();
                }
                return advance;
            }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            get
            {
                string Version = "";
                // VersionInfo may be null; the getter then reports "" instead of throwing, and
                // VersionDesc and VersionEffDate follow the same rule.
                if (__PRoutingEntity.VersionInfo == null)
                {
                    return Version;
                }
                if (!__PRoutingEntity.VersionInfo.IsPropertyNull("Version"))
                {
                    Version = __PRoutingEntity.VersionInfo.Version.ToString();
                }
                return Version;
            }
            set
            {
                // Trimmed empty input stores null. Other text must parse with Convert.ToInt32, so
                // "3" stores 3 while "3.0" throws FormatException.
                if (value.Trim().Equals(""))
                {
                    __PRoutingEntity.VersionInfo.SetPropertyNull("Version");
                    return;
                }
                __PRoutingEntity.VersionInfo.Version = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// 版本说明
        /// </summary>
        public string VersionDesc
        {
            get
            {
                string VersionDesc = "";
                if (__PRoutingEntity.VersionInfo == null)
                {
                    return VersionDesc;
                }
                if (!__PRoutingEntity.VersionInfo.IsPropertyNull("VersionDesc"))
                {
                    VersionDesc = __PRoutingEntity.VersionInfo.VersionDesc;
                }
                return VersionDesc;
            }
            set
            {
                // Only the exact empty string clears the description; whitespace is stored as
                // given.
                if (value.Equals(""))
                {
                    __PRoutingEntity.VersionInfo.SetPropertyNull("VersionDesc");
                    return;
                }
                __PRoutingEntity.VersionInfo.VersionDesc = value;
            }
        }

        /// <summary>
        /// 版本生效日期
        /// </summary>
        public string VersionEffDate
        {
            get
            {
                string VersionEffectDate = "";
                if (__PRoutingEntity.VersionInfo == null)
                {
                    return VersionEffectDate;
                }
                // A null effective date is replaced by MParameters.Instance.DefaultVersionDate and
                // written back. Once VersionInfo exists, the getter never returns "", and it
                // returns a short date in the current culture.
                if (__PRoutingEntity.VersionInfo.IsPropertyNull("VersionEffDate"))
                {
                    __PRoutingEntity.VersionInfo.VersionEffDate = MParameters.Instance.DefaultVersionDate;
                }
                VersionEffectDate = __PRoutingEntity.VersionInfo.VersionEffDate.ToShortDateString();
                return VersionEffectDate;
            }
            set
            {
                // Text that Utils.IsDateTimeString rejects is dropped without an error, and the
                // previous date stays.
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                if (value.Equals(""))
                {
                    __PRoutingEntity.VersionInfo.SetPropertyNull("VersionEffDate");
                    return;
                }
                __PRoutingEntity.VersionInfo.VersionEffDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// 替代标识
        /// </summary>
        public string IdentCode
        {
            get
            {
                string IdentCode = "";
                // The substitute identity fields live in SubstituteInfo, which may be null.
                // IdentCode and IdentDesc then both return "", so standard routings can still be
                // read through them.
                if (__PRoutingEntity.SubstituteInfo == null)
                {
                    return IdentCode;
                }
                if (!__PRoutingEntity.SubstituteInfo.IsPropertyNull("IdentCode"))
                {
                    IdentCode = __PRoutingEntity.SubstituteInfo.IdentCode;
                }
                return IdentCode;
            }
            set
            {
                // The exact empty string stores null. The setter writes into SubstituteInfo
                // directly, so that object must exist before the setter is called.
                if (value.Equals(""))
                {
                    __PRoutingEntity.SubstituteInfo.SetPropertyNull("IdentCode");
                    return;
                }
                __PRoutingEntity.SubstituteInfo.IdentCode = value;
            }
        }

        /// <summary>
        /// 替代标识描述
        /// </summary>
        public string IdentDesc
        {
            get
            {
                string IdentDesc = "";
                if (__PRoutingEntity.SubstituteInfo == null)
                {
                    return IdentDesc;
                }
                if (!__PRoutingEntity.SubstituteInfo.IsPropertyNull("IdentDesc"))
                {
                    IdentDesc = __PRoutingEntity.SubstituteInfo.IdentDesc;
                }
                return IdentDesc;
            }
            set
            {
                if (value.Equals(""))
                {
                    __PRoutingEntity.SubstituteInfo.SetPropertyNull("IdentDesc");
                    return;
                }
                __PRoutingEntity.SubstituteInfo.IdentDesc = value;
            }
        }

        /// <summary>
        /// 自由项( 每次调用只能读取一项自由项 , 一共 16 项 )
        /// </summary>
        public string GetDefineProperty(int index)
        {
            // Header user-defined item at the given index, converted with ToString. The head XML
            // reads indexes 1 to 16 as Define_1 to Define_16.
            return __PRoutingEntity.UserDefinedItem[index].ToString();
        }

        public void SetDefineProperty(int index, string val)
        {
            // Writes the raw string into the same slot without any conversion or check.
            __PRoutingEntity.UserDefinedItem[index] = val;
        }

        /// <summary>
        /// 模板编号
        /// </summary>
        public string VTid
        {
            get
            {
                string VTid = "";
                // The template id is stored as VourcherTemplateID, and its null state is tracked
                // under the column name VTid.
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("VTid"))
                {
                    VTid = __PRoutingEntity.VourcherTemplateID.ToString();
                }
                return VTid;
            }
            set
            {
                // The exact empty string stores null; other text is parsed with Convert.ToInt32.
                if (value.Equals(""))
                {
                    __PRoutingEntity.InstancePRouting.SetPropertyNull("VTid");
                    return;
                }
                __PRoutingEntity.VourcherTemplateID = Convert.ToInt32(value);
            }
        }

        #endregion

        #region 尾属性

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser
        {
            get
            {
                // The footer audit fields come from CommonItem, and a null column shows as "".
                if (!__PRoutingEntity.CommonItem.IsPropertyNull("CreateUser"))
                {
                    return __PRoutingEntity.CommonItem.CreateUser;
                }
                return "";
            }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public string CreateDate
        {
            get
            {
                if (!__PRoutingEntity.CommonItem.IsPropertyNull("CreateDate"))
                {
                    // ToLongDateString follows the current culture, so the same date can render
                    // differently on different clients.
                    return __PRoutingEntity.CommonItem.CreateDate.ToLongDateString();
                }
                return "";
            }
        }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifyUser
        {
            get
            {
                if (!__PRoutingEntity.CommonItem.IsPropertyNull("ModifyUser"))
                {
                    return __PRoutingEntity.CommonItem.ModifyUser;
                }
                return "";
            }
        }

        /// <summary>
        /// 修改日期
        /// </summary>
        public string ModifyDate
        {
            get
            {
                if (!__PRoutingEntity.CommonItem.IsPropertyNull("ModifyDate"))
                {
                    return __PRoutingEntity.CommonItem.ModifyDate.ToLongDateString();
                }
                return "";
            }
        }

        /// <summary>
        /// 业务类型( UI 层转换为用户看到的带来源的类型)
        /// </summary>
        public string ApplyCode
        {
            get
            {
                // ApplyCode and ApplySeq share one lookup. When ApplyDId is set and the cache is
                // missing or belongs to another ApplyDId, the data is fetched once. Both
                // properties then read from row 0, so rendering one routing costs one server call.
                // The comparison assumes the cached table has a first row.
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("ApplyDId"))
                {
                    if (__applyData == null ||
                        __PRoutingEntity.ApplyDId != Convert.ToInt32(__applyData.Tables[0].Rows[0]["ApplyDId"]))
                    {
                        __applyData =
                            SFExecutor.BFSfcProcess_GetApplyDataByApplyDId(__PRoutingEntity.ApplyDId, this);
                    }
                    if (__applyData != null)
                    {
                        return __applyData.Tables[0].Rows[0]["ApplyCode"].ToString();
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// 效果分类 状态( UI 层转换为用户看到的带来源的类型)
        /// </summary>
        public string ApplySeq
        {
            get
            {
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("ApplyDId"))
                {
                    // Same cache rule as ApplyCode, so whichever of the two is read first triggers
                    // the fetch.
                    if (__applyData == null ||
                        __PRoutingEntity.ApplyDId != Convert.ToInt32(__applyData.Tables[0].Rows[0]["ApplyDId"])
                        )
                    {
                        __applyData = SFExecutor.BFSfcProcess_GetApplyDataByApplyDId(__PRoutingEntity.ApplyDId,
                                                                                       this);
                    }
                    if (__applyData != null)
                    {
                        return __applyData.Tables[0].Rows[0]["ApplySeq"].ToString();
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// 审核人
        /// </summary>
        public string RelsUser
        {
            get
            {
                string relsuser = "";
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("RelsUser"))
                {
                    relsuser = __PRoutingEntity.RelsUser;
                }
                return relsuser;
            }
        }

        /// <summary>
        /// 审核日期
        /// </summary>
        public string RelsDate
        {
            get
            {
                string relsdate = "";
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("RelsDate"))
                {
                    // The release date uses the culture's long date format, while RelsTime below
                    // uses a fixed pattern that includes the date as well.
                    relsdate = __PRoutingEntity.RelsDate.ToLongDateString();
                }
                return relsdate;
            }
        }

        /// <summary>
        /// 审核时间
        /// </summary>
        public string RelsTime
        {
            get
            {
                string relsTime = "";
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("RelsTime"))
                {
                    // This pattern does not depend on culture; for example, 5 minutes 9 seconds
                    // past 14 o'clock ends in "14:05:09".
                    relsTime = __PRoutingEntity.RelsTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                return relsTime;
            }
        }

        /// <summary>
        /// 关闭人
        /// </summary>
        public string CloseUser
        {
            get
            {
                string Cuser = "";
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("CloseUser"))
                {
                    Cuser = __PRoutingEntity.CloseUser;
                }
                return Cuser;
            }
        }

        /// <summary>
        /// 关闭日期
        /// </summary>
        public string CloseDate
        {
            get
            {
                string Cdate = "";
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("CloseDate"))
                {
                    // Same formats as the release fields: a long date here and the fixed pattern
                    // for CloseTime.
                    Cdate = __PRoutingEntity.CloseDate.ToLongDateString();
                }
                return Cdate;
            }
        }

        /// <summary>
        /// 关闭时间
        /// </summary>
        public string CloseTime
        {
            get
            {
                string CloseTime = "";
                if (!__PRoutingEntity.InstancePRouting.IsPropertyNull("CloseTime"))
                {
                    CloseTime = __PRoutingEntity.CloseTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                return CloseTime;
            }
        }

        #endregion

        #region 表体属性

        private string __detailDOpSeq
        {
            get
            {
                // Each detail property starts from the row at _CurrentDetailPropertyRow. The base
                // class or the detail XML loop sets that index, and it must lie between 0 and
                // Count-1.
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                string OpSeq = "";

                if (!detail.IsPropertyNull("OpSeq"))
                {
                    // The getter normalizes the stored sequence through Utils.GetFormatNum and
                    // writes the formatted text back. Merely reading a row can therefore rewrite
                    // its OpSeq.
                    OpSeq = Utils.GetFormatNum(detail.OpSeq);
                    detail.OpSeq = OpSeq;
                }
                return OpSeq;
            }
            set
            {
                // Values that Utils.IsValidNum rejects are ignored without an error.
                if (!Utils.IsValidNum(value))
                {
                    return;
                }
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];

                //如果经过了正确转换后的值是""( 空 ), 则认为设置了该列值 null
                detail.OpSeq = Utils.GetFormatNum(value);

                // A non-empty input recalculates LtPercent through GetPreLtPercent with the new
                // sequence. An empty input leaves LtPercent as it was.
                if (value != "")
                {
                    detail.LtPercent = __PRoutingEntity.PRouting.PRoutingDetails.GetPreLtPercent(detail.OpSeq);

                }
            }
        }

        private string __detailDOpCode
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The operation code and description appear only when BASBEValidater accepts the
                // linked operation; otherwise they show "".
                if (BASBEValidater.IsValidOperation(detail.Operation))
                {
                    return detail.Operation.OpCode;
                }
                return "";
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The operation is resolved from the typed code, with the routing's Part passed
                // along to SetOperationId.
                detail.SetOperationId(value, __PRoutingEntity.PRouting.Part);
            }
        }

        private string __detailDOpDescription
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (BASBEValidater.IsValidOperation(detail.Operation))
                {
                    return detail.Operation.Description;
                }
                return "";
            }
        }

        private string __detailDDescription
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("Description"))
                {
                    return detail.Description;
                }
                return "";
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The exact empty string stores null rather than an empty description.
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("Description");
                    return;
                }
                detail.Description = value;
            }
        }

        private string __detailDWcCode
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The work center code and description appear only when BASBEValidater accepts the
                // linked work center.
                if (BASBEValidater.IsValidWorkCenter(detail.WorkCenter))
                {
                    return detail.WorkCenter.WcCode;
                }
                return "";
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // SetWcId resolves the work center from the typed code.
                detail.SetWcId(value);
            }
        }

        private string __detailDWcDescription
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (BASBEValidater.IsValidWorkCenter(detail.WorkCenter))
                {
                    return detail.WorkCenter.Description;
                }
                return "";
            }
        }

        private string __detailDSubFlag
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("SubFlag"))
                {
                    // Flags are rendered through _GetDisplayValue, and a null SubFlag shows as the
                    // false text.
                    return _GetDisplayValue(detail.SubFlag);
                }
                return _GetDisplayValue(false);
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // Turning the flag off also nulls SVendorCode, so a vendor never remains on a row
                // whose SubFlag is false. The SVendorCode setter keeps the same rule from its
                // side.
                detail.SubFlag = _GetBoolValue(value);
                if (!detail.SubFlag)
                {
                    detail.SetPropertyNull("SVendorCode");
                }
            }
        }

        private string __detailDSVendorCode
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("SVendorCode"))
                {
                    return detail.SVendorCode;
                }
                return "";
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // A vendor is stored only when SubFlag is already true. Setting the flag before
                // the vendor therefore matters: in the other order, the vendor is discarded.
                if (value.Equals("") || !detail.SubFlag)
                {
                    detail.SetPropertyNull("SVendorCode");
                    return;
                }
                detail.SVendorCode = value;
            }
        }

        private string __detailDVenName
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The vendor name appears only when BASBEValidater accepts the linked vendor.
                if (BASBEValidater.IsValidVendor(detail.Vendor))
                {
                    return detail.Vendor.VenName;
                }
                return "";
            }
        }

        private string __detailDEffBegDate
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // A null start date is filled from the header VersionEffDate and written to the
                // row. That getter itself supplies a default whenever VersionInfo exists, so the
                // fixed fallback date is used only when VersionInfo is null.
                if (detail.IsPropertyNull("EffBegDate"))
                {
                    if (VersionEffDate == "")
                    {
                        detail.EffBegDate = Convert.ToDateTime("2000-01-01");
                    }
                    else
                    {
                        detail.EffBegDate = Convert.ToDateTime(VersionEffDate);
                    }
                }
                // The date is returned as a short date in the current culture.
                return detail.EffBegDate.ToShortDateString();
            }
            set
            {
                // Text that IsDateTimeString rejects leaves the row's date unchanged.
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("EffBegDate");
                    return;
                }
                detail.EffBegDate = Convert.ToDateTime(value);
            }
        }

        private string __detailDEffEndDate
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (detail.IsPropertyNull("EffEndDate"))
                {
                    // A null end date is filled with a fixed far-future date and written to the
                    // row, so displaying a row gives it an end date.
                    detail.EffEndDate = Convert.ToDateTime("2099-12-31");
                }
                return detail.EffEndDate.ToShortDateString();
            }
            set
            {
                // The same date check as the start date: rejected text is ignored.
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("EffEndDate");
                    return;
                }
                detail.EffEndDate = Convert.ToDateTime(value);
            }
        }

        private string __detailDRltOptionFlag
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("RltOptionFlag"))
                {
                    return _GetDisplayValue(detail.RltOptionFlag);
                }
                // A null RltOptionFlag shows as the false text.
                return _GetDisplayValue(false);
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                detail.RltOptionFlag = _GetBoolValue(value);
            }
        }

        private string __detailDLtPercent
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // A null LtPercent is filled and written back. It comes from GetPreLtPercent when
                // the row has a sequence, and is 0 otherwise. Reading __detailDOpSeq here also
                // normalizes OpSeq as a side effect.
                if (detail.IsPropertyNull("LtPercent"))
                {
                    if (__detailDOpSeq != "")
                    {
                        detail.LtPercent = __PRoutingEntity.PRouting.PRoutingDetails.GetPreLtPercent(detail.OpSeq);
                    }
                    else
                    {
                        detail.LtPercent = 0;
                    }
                }
                return detail.LtPercent.ToString();
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The empty string stores 0, not null. Other text goes through Convert.ToInt32.
                if (value.Equals(""))
                {
                    detail.LtPercent = 0;
                    return;
                }
                detail.LtPercent = Convert.ToInt32(value);
            }
        }

        private string __detailDRemark
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("Remark"))
                {
                    return detail.Remark;
                }
                return "";
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("Remark");
                    return;
                }
                detail.Remark = value;
            }
        }

        private string __detailDIsReport
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The null check uses the ReportFlag column while the value comes from
                // IsReportPoint, and a null flag shows as true. FeeFlag and IsFee follow the same
                // shape with a true default. BFFlag and IsBF, and PlanSubFlag and IsPlanSub, use a
                // false default.
                if (!detail.IsPropertyNull("ReportFlag"))
                {
                    return _GetDisplayValue(detail.IsReportPoint);
                }
                return _GetDisplayValue(true);
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                detail.IsReportPoint = _GetBoolValue(value);
            }
        }

        private string __detailDIsBF
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("BFFlag"))
                {
                    return _GetDisplayValue(detail.IsBF);
                }
                return _GetDisplayValue(false);
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                detail.IsBF = _GetBoolValue(value);
            }
        }


        private string __detailDIsFee
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("FeeFlag"))
                {
                    return _GetDisplayValue(detail.IsFee);
                }
                return _GetDisplayValue(true);
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                detail.IsFee = _GetBoolValue(value);
            }
        }

        private string __detailDIsPlanSub
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("PlanSubFlag"))
                {
                    return _GetDisplayValue(detail.IsPlanSub);
                }
                return _GetDisplayValue(false);
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                detail.IsPlanSub = _GetBoolValue(value);
            }
        }

        private string __detailDDeliverDays
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (!detail.IsPropertyNull("DeliveryDays"))
                {
                    return detail.DeliveryDays.ToString();
                }
                return "";
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The empty string stores 0, while a null column reads as "". Clearing the field
                // and reading it back therefore gives "0".
                if (value.Equals(""))
                {
                    detail.DeliveryDays = 0;
                    return;
                }
                detail.DeliveryDays = Convert.ToInt32(value);
            }
        }

        private string __detailDOpUnitCode
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // A row without its own auxiliary unit inherits the header OpUnitCode when the
                // bill is not in Show mode, and the inherited code is written into the row. In
                // Show mode, such a row shows "".
                if (!detail.IsPropertyNull("AuxUnitCode"))
                {
                    return detail.OpUnitCode.ToString();
                }
                else if (_BillEditingMode != EnumBillEditingMode.Show && OpUnitCode != "")
                {
                    detail.OpUnitCode = OpUnitCode;
                    return OpUnitCode;
                }
                return "";
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    // Clearing the row's unit also clears the row's ChangeRate, matching the
                    // header rule.
                    detail.SetPropertyNull("AuxUnitCode");
                    detail.SetPropertyNull("ChangeRate");
                    return;
                }
                else
                {
                    detail.OpUnitCode = value;
                    // The same two-step store as the header setter: the raw code first, then the
                    // UnitCode read back from the row's ComMetricUnit.
                    detail.OpUnitCode = detail.ComMetricUnit.UnitCode;
                }
            }
        }

        private string __detailDOpUnitName
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The name follows the row's own unit when it has one. Without one, the row shows
                // the header name outside Show mode, but unlike the code getter it writes nothing
                // to the row.
                if (!detail.IsPropertyNull("AuxUnitCode"))
                {
                    return detail.ComMetricUnit.UnitName.ToString();
                }
                else if (_BillEditingMode != EnumBillEditingMode.Show && OpUnitName != "")
                {
                    return OpUnitName;
                }
                return "";
            }
        }

        private string __detailDChangeRate
        {
            get
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];

                // Outside Show mode, a row without a rate copies the header ChangeRate into the
                // row as a decimal. For example, a header of "2.5" makes the row store 2.5 and
                // show "2.5".
                if (!detail.IsPropertyNull("ChangeRate"))
                {
                    return detail.ChangeRate.ToString();
                }
                else if (_BillEditingMode != EnumBillEditingMode.Show && ChangeRate != "")
                {
                    detail.ChangeRate = Convert.ToDecimal(ChangeRate);
                    return ChangeRate;
                }
                return "";
            }
            set
            {
                PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
                // The exact empty string stores null; other text goes through Convert.ToDecimal.
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("ChangeRate");
                    return;
                }
                detail.ChangeRate = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// Detail user-defined item at the given index, converted with ToString. The detail XML
        /// reads indexes 22 to 37.
        /// </summary>
        private string __GetDetailDDefineProperty(int index)
        {
            PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
            return detail.UserDefinedItem[index].ToString();
        }

        private void __SetDetailDDefineProperty(int index, string val)
        {
            PRoutingDetail detail = __PRoutingEntity.PRouting.PRoutingDetails[_CurrentDetailPropertyRow];
            detail.UserDefinedItem[index] = val;
        }

        #endregion

        /// <summary>
        /// 创建档案头 XML 数据
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The schema name for the header is set before the null check. With no entity, the
            // method still reports success, with empty data.
            schemaName = "SF01006Head";
            if (__PRoutingEntity == null)
            {
                dataXml = "";
                return true;
            }

            // XmlDataCreator collects name/value pairs between NewDataRow and EndDataRow, and
            // PushData returns the XML text.
            XmlDataCreator dc = new XmlDataCreator();
            dc.NewDataRow();
            dc.AddData("PRoutingId", PRoutingId.ToString());
            dc.AddData("RountingType", RountingType);
            dc.AddData("cInvCode", cInvCode);
            dc.AddData("PartId", PartId);
            dc.AddData("cInvName", cInvName);
            dc.AddData("cInvStd", cInvStd);
            dc.AddData("BasEngineerFigNo", BasEngineerFigNo);
            dc.AddData("cInvAddCode", cInvAddCode);
            dc.AddData("cInvUnit", cInvUnit);
            dc.AddData("cInvUnitName", cInvUnitName);
            dc.AddData("OpUnitCode", OpUnitCode);
            dc.AddData("OpUnitName", OpUnitName);
            dc.AddData("ChangeRate", ChangeRate);
            // Reading State here fills a null Status with the configured default as a side effect.
            dc.AddData("State", State);
            dc.AddData("InvAdvance", InvAdvance);

            dc.AddData("PartType", PartType);

            // Standard routings carry the version fields, and every other type carries the
            // substitute identity fields. The fields not chosen are simply absent from the row.
            if (__PRoutingEntity.PRoutingType == EnumRountingType.Standard)
            {
                dc.AddData("Version", Version);
                dc.AddData("VersionDesc", VersionDesc);
                // Reading VersionEffDate here writes the default date into VersionInfo when it was
                // null.
                dc.AddData("VersionEffDate", VersionEffDate);
            }
            else
            {
                dc.AddData("IdentCode", IdentCode);
                dc.AddData("IdentDesc", IdentDesc);
            }
            // The numbered fields are InvFree_1 to InvFree_10, BStrFree_1 to BStrFree_10,
            // InvDefine_1 to InvDefine_16 and Define_1 to Define_16, 52 in all. Each is read with
            // the loop index unchanged.
            for (int i = 1; i <= 10; i++)
            {
                dc.AddData("InvFree_" + i, GetInvFreeProperty(i));
            }
            for (int i = 1; i <= 10; i++)
            {
                dc.AddData("BStrFree_" + i, GetBStrFreeItemDefProperty(i));
            }
            for (int i = 1; i <= 16; i++)
            {
                dc.AddData("InvDefine_" + i, GetInvDefineProperty(i));
            }
            for (int i = 1; i <= 16; i++)
            {
                dc.AddData("Define_" + i, GetDefineProperty(i));
            }
            dc.AddData("VTid", VTid);
            (new EntityCommonItemProxy(__PRoutingEntity.CommonItem)).AppendStandardXmlData(dc, false);
            // These come after the standard audit columns that EntityCommonItemProxy appends, and
            // may trigger the shared apply-data fetch.
            dc.AddData("ApplyCode", ApplyCode);
            dc.AddData("ApplySeq", ApplySeq);
            dc.AddData("RelsUser", RelsUser);
            dc.AddData("RelsDate", RelsDate);
            dc.AddData("RelsTime", RelsTime);
            dc.AddData("CloseUser", CloseUser);
            dc.AddData("CloseDate", CloseDate);
            dc.AddData("CloseTime", CloseTime);
            // editprop is always sent empty.
            dc.AddData("editprop", "");

            dc.EndDataRow();
            dataXml = dc.PushData();
            return true;
        }

        /// <summary>
        /// 创建表体 XML 数据
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF01006Detail";
            if (__PRoutingEntity == null)
            {
                dataXml = "";
                return true;
            }
            // One XML row is built per detail. The loop moves _CurrentDetailPropertyRow so every
            // __detail property reads row i, and it leaves the index at Count-1 afterwards; with
            // no details, the index is untouched and the XML has no rows.
            int detailCount = __PRoutingEntity.PRouting.PRoutingDetails.Count;
            XmlDataCreator dc = new XmlDataCreator();
            for (int i = 0; i < detailCount; i++)
            {
                _CurrentDetailPropertyRow = i;
                dc.NewDataRow();
                dc.AddData("DOpSeq", __detailDOpSeq);
                dc.AddData("DOpCode", __detailDOpCode);
                dc.AddData("DDescription", __detailDDescription);
                dc.AddData("DWcCode", __detailDWcCode);
                dc.AddData("DWcDescription", __detailDWcDescription);
                dc.AddData("DSubFlag", __detailDSubFlag);
                dc.AddData("DSVendorCode", __detailDSVendorCode);
                dc.AddData("DVenName", __detailDVenName);
                // The start date, end date, LtPercent, unit and rate getters called in this block
                // can write defaults into the row while it is being rendered.
                dc.AddData("DEffBegDate", __detailDEffBegDate);
                dc.AddData("DEffEndDate", __detailDEffEndDate);
                dc.AddData("DRltOptionFlag", __detailDRltOptionFlag);
                dc.AddData("DLtPercent", __detailDLtPercent);
                dc.AddData("DIsBF", __detailDIsBF);
                dc.AddData("DIsFee", __detailDIsFee);
                dc.AddData("DIsPlanSub", __detailDIsPlanSub);
                dc.AddData("DIsReport", __detailDIsReport);
                dc.AddData("DDeliverDays", __detailDDeliverDays);
                dc.AddData("DOpUnitCode", __detailDOpUnitCode);
                dc.AddData("DOpUnitName", __detailDOpUnitName);
                dc.AddData("DChangeRate", __detailDChangeRate);
                dc.AddData("DRemark", __detailDRemark);
                // The detail user-defined items use indexes 22 to 37, 16 fields named DDefine_22
                // to DDefine_37.
                for (int j = 22; j <= 37; j++)
                {
                    dc.AddData("DDefine_" + j, __GetDetailDDefineProperty(j));
                }
                dc.AddData("editprop", "");

                dc.EndDataRow();
            }
            dataXml = dc.PushData();
            return true;
        }

        /// <summary>
        /// 增加操作
        /// </summary>
        public void New()
        {
            // Builds a fresh dataset locally, with no server call. It has one Prouting row with
            // RountingType 1 and one ProutingPart row linked by PRoutingId and given new GUID text
            // as its AutoId. CurrentId keeps its old value, so Undo right after New reloads the
            // routing shown before.
            _BillEditingMode = EnumBillEditingMode.Add;
            PRoutingDs prd = new PRoutingDs();
            PRoutingDs.ProutingRow pd = prd.Prouting.NewProutingRow();
            pd.RountingType = 1;
            prd.Prouting.AddProutingRow(pd);
            PRoutingDs.ProutingPartRow ppd = prd.ProutingPart.NewProutingPartRow();
            ppd.PRoutingId = pd.PRoutingId;
            ppd.AutoId = Guid.NewGuid().ToString();
            prd.ProutingPart.AddProutingPartRow(ppd);
            __PRoutingEntity = new PRoutingEntity(prd);
        }

        /// <summary>
        /// 按照工艺路线 ID 号读取数据到笔记本
        /// </summary>
        public void LoadById(int id)
        {
            PRoutingDs prd = null;

            try
            {
                // A UFArgumentException becomes a UFRunTimeException. A UFNoDataException clears
                // the entity and sets CurrentId to -1 before being rethrown, so callers must be
                // ready for an empty page.
                prd = SFExecutor.BFStdPRouting_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                __PRoutingEntity = null;
                CurrentId = -1;
                throw e;
            }

            // On success, the entity, CurrentId and Show mode are set together.
            __PRoutingEntity = new PRoutingEntity(prd);
            CurrentId = __PRoutingEntity.PRoutingId;
            _BillEditingMode = EnumBillEditingMode.Show;
        }

        /// <summary>
        /// 读取第一张工艺路线数据到笔记本
        /// </summary>
        public void LoadFirst()
        {
            PRoutingDs prd = null;
            try
            {
                // The mode string selects the record here, and the id argument is -1. Errors are
                // handled as in LoadById.
                prd = SFExecutor.BFStdPRouting_LoadData("LoadFirst", -1, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFStdPRouting_LoadFirst!",
                                             e);
            }
            catch (UFNoDataException e)
            {
                __PRoutingEntity = null;
                CurrentId = -1;
                throw e;
            }
            __PRoutingEntity = new PRoutingEntity(prd);
            CurrentId = __PRoutingEntity.PRoutingId;
            _BillEditingMode = EnumBillEditingMode.Show;
        }

        /// <summary>
        /// 读取最后一张工艺路线数据到笔记本
        /// </summary>
        public void LoadLast()
        {
            PRoutingDs prd = null;
            try
            {
                // The same handling as LoadFirst, with the "LoadLast" mode string.
                prd = SFExecutor.BFStdPRouting_LoadData("LoadLast", -1, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFStdPRouting_LoadLast!", e);
            }
            catch (UFNoDataException e)
            {
                __PRoutingEntity = null;
                CurrentId = -1;
                throw e;
            }
            __PRoutingEntity = new PRoutingEntity(prd);
            CurrentId = __PRoutingEntity.PRoutingId;

            _BillEditingMode = EnumBillEditingMode.Show;
        }

        /// <summary>
        /// 前次读取工艺路线数据到笔记本
        /// </summary>
        public void LoadPrev()
        {
            int id = -1;
            try
            {
                // Navigation starts from CurrentId, which is -1 when no routing has been loaded.
                id = CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFStdPRouting_LoadPrev", e);
            }

            PRoutingDs prd = null;

            try
            {
                // Unlike LoadFirst and LoadLast, this method does not catch UFNoDataException.
                // Such an exception propagates with the current entity and CurrentId left as they
                // were.
                prd = SFExecutor.BFStdPRouting_LoadData("LoadPrev", id, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFStdPRouting_LoadPrev!", e);
            }
            __PRoutingEntity = new PRoutingEntity(prd);
            CurrentId = __PRoutingEntity.PRoutingId;

            _BillEditingMode = EnumBillEditingMode.Show;
        }

        /// <summary>
        /// 下次读取工艺路线数据到笔记本
        /// </summary>
        public void LoadNext()
        {
            int id = -1;
            try
            {
                // Starts from CurrentId, as LoadPrev does.
                id = CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFStdPRouting_LoadNext", e);
            }

            PRoutingDs prd = null;

            try
            {
                // As in LoadPrev, a UFNoDataException propagates with the current state unchanged.
                prd = SFExecutor.BFStdPRouting_LoadData("LoadNext", id, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFStdPRouting_LoadNext!", e);
            }
            __PRoutingEntity = new PRoutingEntity(prd);
            CurrentId = __PRoutingEntity.PRoutingId;

            _BillEditingMode = EnumBillEditingMode.Show;
        }

        /// <summary>
        /// 编辑操作
        /// </summary>
        public void Edit()
        {
            // Only switches the mode. The entity is edited in place and no snapshot is kept, so
            // Undo restores the data by reloading from the server.
            _BillEditingMode = EnumBillEditingMode.Edit;
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        public void Delete()
        {
            // Marks the entity deleted, then persists it through the save call that matches the
            // routing type. The entity object stays in the field and CurrentId is not reset.
            __PRoutingEntity.Delete();
            PRoutingDs prd = (PRoutingDs)__PRoutingEntity.InstancePRouting.DataObject;
            // Standard routings use BFStdPRouting_Save and every other type uses
            // BFSubPRouting_Save. Save splits the same way.
            if (__PRoutingEntity.PRoutingType == EnumRountingType.Standard)
            {
                SFExecutor.BFStdPRouting_Save(prd, this);
            }
            else
            {
                SFExecutor.BFSubPRouting_Save(prd, this);
            }
            //清除工艺参照中的缓存

            RoutingRef.Instance.Clear();
            _BillEditingMode = EnumBillEditingMode.Show;
        }

        /// <summary>
        /// 后退操作
        /// </summary>
        public void Undo()
        {
            int id = -1;
            try
            {
                // Undo discards edits by reloading CurrentId from the server. For a bill created
                // by New and never saved, that is whatever id was current before New, or -1.
                id = CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call Undo", e);
            }

            PRoutingDs prd = null;
            try
            {
                // Error handling matches LoadById, including clearing the entity on
                // UFNoDataException.
                prd = SFExecutor.BFStdPRouting_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFStdPRouting_LoadData!",
                                             e);
            }
            catch (UFNoDataException e)
            {
                __PRoutingEntity = null;
                CurrentId = -1;
                throw e;
            }
            __PRoutingEntity = new PRoutingEntity(prd);
            CurrentId = __PRoutingEntity.PRoutingId;
            _BillEditingMode = EnumBillEditingMode.Show;
        }

        /// <summary>
        /// 保存操作
        /// </summary>
        /// <returns></returns>
        public int Save()
        {
            PRoutingDs prd = null;

            try
            {
                // Returns 0 without a server call when the entity is blank or its dataset has no
                // changes, so callers must treat 0 as "nothing saved". A null entity surfaces as a
                // UFRunTimeException from the catch below.
                if (__PRoutingEntity.InstancePRouting.IsBlank())
                {
                    //本对象没有任何意义数据
                    return 0;
                }
                prd = (PRoutingDs)__PRoutingEntity.InstancePRouting.DataObject;
                if (prd.HasChanges())
                {
                    // The structure check and Pack run only for a changed dataset, and before the
                    // save call, so the server receives the packed dataset.
                    __PRoutingEntity.InstancePRouting.CheckStructureIntegrity();
                    __PRoutingEntity.InstancePRouting.Pack();
                }
                else
                {
                    return 0;
                }
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("the StdPRouting entity object is null", e);
            }
            int returnid = -1;
            if (__PRoutingEntity.PRoutingType == EnumRountingType.Standard)
            {
                returnid = SFExecutor.BFStdPRouting_Save(prd, this);
            }
            else
            {
                returnid = SFExecutor.BFSubPRouting_Save(prd, this);
            }
            // The id returned by the save is reloaded. After Save, the page shows the stored
            // routing in Show mode, with CurrentId equal to the returned id.
            LoadById(returnid);
            return returnid;
        }

        /// <summary>
        /// 删除表体一行
        /// </summary>
        /// <param name="row"></param>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer details;
            try
            {
                // Only fetching the collection is wrapped. Errors raised by Remove itself pass
                // through unchanged.
                details = __PRoutingEntity.PRouting.PRoutingDetails;
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("Some StdPRouting entity object is null", e);
            }

            details.Remove(row);

            // Called after the row is removed, with the same index.
            _SynchroDataSortDelete(row);
        }

        /// <summary>
        /// 表体行数
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                // Counts the details of the held entity; it needs the entity to be present.
                return __PRoutingEntity.PRouting.PRoutingDetails.Count;
            }
        }

        /// <summary>
        /// 获取当前对象的数据给参照
        /// </summary>
        /// <returns></returns>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable prd = new Hashtable();
            try
            {
                // Both branches add the same three keys. "CommonRouting" also requires at least
                // one standard routing for the part when a part is set. If there is none, it
                // throws a UFBusinessException after the keys are added, and the table is
                // discarded.
                switch (entryType)
                {
                    case "CommonRouting":
                        prd.Add("PRoutingEntity", __PRoutingEntity);
                        prd.Add("PRoutingId", PRoutingId);
                        prd.Add("Row", row);
                        // PartId is parsed back to an int for the count query. With no part, the
                        // check is skipped.
                        if (PartId != "" && SFExecutor.BFStdPRouting_GetStdProutingCntByPartIdForDisuse(Convert.ToInt32(PartId), this) < 1)
                        {
                            //父项物料无标准工艺路线      
                            throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014117"));
                        }
                        break;
                    default:
                        prd.Add("PRoutingEntity", __PRoutingEntity);
                        prd.Add("PRoutingId", PRoutingId);
                        prd.Add("Row", row);
                        break;
                }
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("The Operation entity object is null", e);
            }
            return prd;
        }

        /// <summary>
        /// 接受参照返回的数据
        /// </summary>
        /// <param name="data">参照完成后返回的要求数据</param>
        public override void GetEntryReturnData(object data)
        {
            //接受返回的数据
            Hashtable returnData = (Hashtable)data;
            // Returns from a "CommonRouting" entry are ignored here. For any other entry,
            // CloseType must hold a bool. When it is false, the entity is rebuilt from the
            // returned EntityDataSet.
            if ((string)returnData["EntryType"] == "CommonRouting")
            {
                return;
            }
            bool bClose = (bool)returnData["CloseType"];
            Hashtable hs = (Hashtable)returnData["Data"];
            if (bClose == false)
            {
                PRoutingDs prd = (PRoutingDs)hs["EntityDataSet"]; //根据需求，返回参数可以有很多键值

                EnumRountingType erp = __PRoutingEntity.PRoutingType;

                __PRoutingEntity = new PRoutingEntity(prd);
                // The routing type of the previous entity is written onto the rebuilt one, so the
                // type survives the swap whatever the returned dataset holds.
                __PRoutingEntity.PRoutingType = erp;
            }
        }

        #region IDataLoad 接口实现

        void IDataLoad.LoadById(object Id)
        {
            // The object is cast to int, so a non-int Id throws InvalidCastException.
            LoadById((int)Id);
        }

        /// <summary>
        /// 当前对象的 ID <see cref="IDataLoad.CurrentId"></see>
        /// </summary>
        public int CurrentId
        {
            get { return __currentId; }
            // Plain storage with no checks; -1 marks "nothing loaded".
            set { __currentId = value; }
        }

        object IDataLoad.CurrentId
        {
            get { return CurrentId; }
            // The interface form unboxes to int, so a non-int value throws InvalidCastException.
            set { CurrentId = (int)value; }
        }

        /// <summary>
        /// 当前对象的 IDataLoad 接口
        /// </summary>
        public IDataLoad DataLoader
        {
            // Returns this instance, which already implements IDataLoad.
            get { return this; }
        }

        #endregion

        /// <summary>
        /// 复制工艺路线, 保留当前的父项、版本、替代及辅计量信息
        /// </summary>
        /// <param name="pRoutingId">被复制的工艺路线 ID</param>
        public void PRoutingCopy(int pRoutingId)
        {
            // The copy runs in four steps. It remembers the current header values, loads the
            // source routing's copy from the server, adjusts that copy's dates, then wraps it in a
            // new entity and writes the remembered values back through the property setters.
            string version, versionDesc, versionEffDate, identCode, identDesc, partId, opUnitCode, changeRate;
            EnumRoutingState status = __PRoutingEntity.Status;
            EnumRountingType routingType = __PRoutingEntity.PRoutingType;
            version = Version;
            versionEffDate = VersionEffDate;
            versionDesc = VersionDesc;
            identCode = IdentCode;
            identDesc = IdentDesc;
            partId = PartId;
            opUnitCode = OpUnitCode;
            changeRate = ChangeRate;

            PRoutingDs prd = SFExecutor.BFSfcProcess_PRoutingCopy(pRoutingId, this);
            // The part comes from the copy's first ProutingPart row. It is checked against the
            // current part only when the current routing already has one and the copied id is
            // positive.
            int copiedPartId = prd.ProutingPart[0].PartId;
            if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && copiedPartId > 0)
            {
                __PRoutingEntity.PRouting.CheckPartType(copiedPartId);
            }

            // MaxSystemDate becomes the header VersionEndDate and every detail's EffEndDate.
            DateTime maxDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
            int detailCount = prd.ProutingDetail.Count;
            // With an effective date, the header and every detail start on that date; for example,
            // a copy with 3 details gets the same start date on all 3. Without one, the detail
            // start dates are nulled so that __detailDEffBegDate fills them later.
            if (versionEffDate != "")
            {
                prd.Prouting[0].VersionEffDate = Convert.ToDateTime(versionEffDate);
                prd.Prouting[0].VersionEndDate = maxDate;
                for (int i = 0; i < detailCount; i++)
                {
                    prd.ProutingDetail[i].EffBegDate = Convert.ToDateTime(versionEffDate);
                    prd.ProutingDetail[i].EffEndDate = maxDate;
                }
            }
            else
            {
                for (int i = 0; i < detailCount; i++)
                {
                    prd.ProutingDetail[i].SetEffBegDateNull();
                    prd.ProutingDetail[i].EffEndDate = maxDate;
                }
            }

            __PRoutingEntity = new PRoutingEntity(prd);
            __PRoutingEntity.PRoutingType = routingType;
            // Blanking OpUnitCode first nulls AuxUnitCode and ChangeRate on the new entity. The
            // saved unit and rate are written back at the end, unit before rate, because an empty
            // unit would null the rate again.
            OpUnitCode = "";
            // The remembered part replaces the copied one only when the current routing had a
            // part.
            if (partId != "")
            {
                __PRoutingEntity.PRouting.PartId = Convert.ToInt32(partId);
            }
            __PRoutingEntity.Status = status;
            if (routingType == EnumRountingType.Standard)
            {
                // A standard routing keeps its old version text; without one, it asks the server
                // for the next version of the part. Either way, the text goes through the Version
                // setter's integer parse.
                if (version != "")
                {
                    Version = version;
                }
                else
                {
                    Version = SFExecutor.BFStdPRouting_GetNextVersion(__PRoutingEntity.PRouting.PartId, this).ToString();
                }
                VersionDesc = versionDesc;
                // The VersionEffDate setter drops text that IsDateTimeString rejects, so an empty
                // remembered date leaves the copy's value as it is.
                VersionEffDate = versionEffDate;
            }
            else
            {
                IdentCode = identCode;
                IdentDesc = identDesc;
            }
            OpUnitCode = opUnitCode;
            ChangeRate = changeRate;
        }

        /// <summary>
        /// 检查父项类型
        /// </summary>
        /// <param name="newid">新的父项ID</param>
        public void CheckPartType(int newid)
        {
            // Delegates to the entity only when a part is already set and the new id is positive;
            // otherwise it does nothing.
            if (!__PRoutingEntity.PRouting.IsPropertyNull("PartId") && newid > 0)
            {
                __PRoutingEntity.PRouting.CheckPartType(newid);
            }
        }

        /// <summary>
        /// 按父项ID设置父项, 标准工艺路线无版本号时取下一版本号
        /// </summary>
        /// <param name="partId"></param>
        public void LoadByPartId(string partId)
        {
            // Convert.ToInt32 throws FormatException on non-numeric text, and ids below 1 leave
            // everything unchanged.
            int id = Convert.ToInt32(partId);
            if (id < 1)
            {
                return;
            }
            __PRoutingEntity.PRouting.PartId = id;
            // The same next-version rule as SetPartId, applied after the part id is stored
            // directly.
            if (__PRoutingEntity.PRoutingType == EnumRountingType.Standard &&
                !__PRoutingEntity.PRouting.IsPropertyNull("PartId") && Version == "")
            {
                __PRoutingEntity.VersionInfo.Version =
                    SFExecutor.BFStdPRouting_GetNextVersion(__PRoutingEntity.PRouting.PartId, this);
            }
        }
    }
}
