/*
 * Edits the inspection settings of one routing detail row as a header-only bill form.
 * InitEntryData receives a routing entity, a detail row and a row index. The string properties
 * then read and write the row's MoRoutingDInsp object through display text and enum conversions.
 * _ApplyHeadXmlSchemaAndData reads every property into one XML data row, so the getters run in a
 * fixed order, and the DtUnit getter also writes a default back. Setting QTMethod or DtMethod
 * cascades through the other property setters to clear or default dependent fields, while the
 * paging and command methods move __detail and CurrentId over the routing's detail list.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.Exceptions;

using SelsaRo.U8.Framework.BE; 
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// Implements paging, data loading and bill commands on itself, so the same instance serves all
    /// three interfaces.
    /// </summary>
    public class FC02002_Insp : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// Routing entity supplied by InitEntryData; its Part, Inventory and MoRoutingDetails list
        /// feed the unit defaults, the group properties and the paging.
        /// </summary>
        private U8.SF.BE.MoRouting __moRouting = null;
        /// <summary>
        /// Detail row being edited; every binding property goes through it, it becomes null after
        /// Delete, and Save and the header XML treat null as having no row.
        /// </summary>
        private U8.SF.BE.MoRoutingDetail __detail = null;
        /// <summary>
        /// Result of DataObject.Copy() taken in InitEntryData; QueryClose returns it under the key
        /// EntityDataSet whether or not the dialog closes with OK.
        /// </summary>
        private MoRoutingDs __copyData = null;
        /// <summary>
        /// Index of __detail in MoRoutingDetails; it stays -1 until InitEntryData stores the Row
        /// value.
        /// </summary>
        private int __currentId = -1;

        public FC02002_Insp() : base("SFC") { }

        /// <summary>
        /// Zero because the form has no detail grid, which matches the empty detail XML.
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                return 0;
            }
        }



        #region 属性

        #region  属性
        ///<summary>四方单据数据绑定属性 质检方式获取和设置是只要处理器枚举值</summary>
        public String QTMethod
        {
            get
            {
                // Falls back to the display text of None when the row has no inspection record
                // (MoRoutingInspId null) or no QtMethod, so an unset row shows as exempt rather
                // than blank.
                string retResult = _GetDisplayValue(SelsaRo.U8.WELNOREN.Common.EnumQTMethod.None);
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if(!__detail.MoRoutingDInsp.IsPropertyNull("QtMethod"))
                    {
                         retResult = _GetDisplayValue(__detail.MoRoutingDInsp.QtMethod);
                    }
                }
                return retResult;                
            }
            set
            {
                int Val;
                // Empty text stores None instead of nulling the field, so the None checks further
                // down also cover a cleared selection.
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.QtMethod = EnumQTMethod.None;
                }
                else
                {
                    // Maps display text back to the enum's integer through the EnumQTMethod
                    // display table, and the result is cast directly to the enum.
                    Val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTMethod, value);
                    __detail.MoRoutingDInsp.QtMethod = (SelsaRo.U8.WELNOREN.Common.EnumQTMethod)Val;
                }


                //如果质检方式为空或者免检的, 抽检方式，抽检率，抽检数， 严格度，抽样水平，aql合格质量水平 ，抽样方案，判定基准等参数清空
                if ((__detail.MoRoutingDInsp.QtMethod == EnumQTMethod.None) || (__detail.MoRoutingDInsp.QtMethod == EnumQTMethod.AllCheck))
                {
                    // For None or AllCheck, all sampling fields are cleared through their property
                    // setters, each of which nulls its field. DtMethod with empty text only nulls
                    // the field, so none of its per-method clearing runs here.
                    DtMethod = "";
                    DtRate = "";
                    DtNum = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                    CstDtCode = "";
                    // Only an exempt row drops its submission type. OpTransType with empty text
                    // stores Per rather than null, so the row reads back as Per.
                    if (__detail.MoRoutingDInsp.QtMethod == EnumQTMethod.None)
                    {
                        //如果是免检，则取消送检方式
                        OpTransType = "";
                    }
                }
                else //抽检、全检、定期抽检
                {
                    // The getters return empty both for a null field and for a row with no
                    // inspection record, so a fresh row gets AQL sampling with NormalLevel, level
                    // A and AQL 0.010. These values are written straight to the entity, which
                    // bypasses the DtMethod setter and its clearing of DtRate, DtNum and
                    // CstDtCode.
                    if (DtMethod == "")
                    {
                        __detail.MoRoutingDInsp.DtMethod = EnumDtMethod.AqlCheck;
                        if (DtStyle == "")
                        {
                            __detail.MoRoutingDInsp.DtStyle = EnumDtStyle.NormalLevel;
                        }
                        if (QtLevel == "")
                        {
                            __detail.MoRoutingDInsp.QtLevel = EnumQTLevel.A;
                        }
                        if (AqlVal == "")
                        {
                            __detail.MoRoutingDInsp.AqlVal = "0.010";
                        }
                    }
                }


                // This second step runs regardless of the first. Exempt rows, and parts whose
                // Inventory.GroupType is not 1, lose the unit and the judgement standard;
                // ProjectCode with empty text nulls QcProjectId.
                if ((__detail.MoRoutingDInsp.QtMethod == EnumQTMethod.None)
                     || (__moRouting.Part.Inventory.GroupType != 1)) /*  非批量件 */
                {
                    DtUnit = "";
                    ProjectCode = "";
                }
                else  /* 批量件*/
                {


                    // For GroupType 1 with a method other than None, the unit comes from
                    // Inventory.ComUnitCode. For example, a ComUnitCode of "PCS" is stored as
                    // DtUnit, and an empty code nulls DtUnit; any unit already stored is
                    // overwritten.
                    string strDtUnit = __moRouting.Part.Inventory.ComUnitCode;
                    if (strDtUnit.Equals("")) //如果抽检单位为空，则转为空，否则定为存货主单位
                    {
                        __detail.MoRoutingDInsp.SetPropertyNull("DtUnit");
                    }
                    else
                    {
                        __detail.MoRoutingDInsp.DtUnit = strDtUnit;
                    }

                }
            }
        }
    

        ///<summary>四方单据数据绑定属性抽检方式获取和设置是只要处理器枚举值</summary>
        public String DtMethod
        {
            get
            {
                // Returns empty when there is no inspection record or no method, unlike QTMethod,
                // which shows None in that case.
                string retResult = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("DtMethod"))
                    {
                        retResult = _GetDisplayValue(__detail.MoRoutingDInsp.DtMethod);
                    }
                }
                return retResult;                
            }
            set
            {
                // Empty text only nulls DtMethod; the dependent fields keep their values.
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("DtMethod");
                }
                else
                {
                    int Val;
                    Val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumDtMethod, value);
                    __detail.MoRoutingDInsp.DtMethod = (SelsaRo.U8.WELNOREN.Common.EnumDtMethod)Val;

                    // Each branch clears fields through the property setters. Full keeps DtRate,
                    // RateCheck keeps DtNum, AqlCheck keeps DtStyle, QtLevel and AqlVal and fills
                    // the empty ones, and FourWeekCheck keeps CstDtCode. Any other enum value
                    // clears nothing.
                    if (__detail.MoRoutingDInsp.DtMethod == EnumDtMethod.Full)
                    {
                        //全检直接
                        //将抽样数， 严格度，抽样水平，aql合格质量水平 ，抽样方案，判定基准等参数清空
                        DtNum = "";
                        QtLevel = "";
                        AqlVal = "";
                        DtStyle = "";
                        CstDtCode = "";
                    }
                    if (__detail.MoRoutingDInsp.DtMethod == EnumDtMethod.RateCheck)
                    {
                        //抽检率抽检
                        DtRate = "";
                        QtLevel = "";
                        AqlVal = "";
                        DtStyle = "";
                        CstDtCode = "";
                    }
                    if (__detail.MoRoutingDInsp.DtMethod == EnumDtMethod.AqlCheck)
                    {
                        //AQL抽样抽检
                        DtRate = "";
                        DtNum = "";
                        CstDtCode = "";
                        // Uses the same AQL defaults as the QTMethod setter (NormalLevel, level A
                        // and 0.010), each applied only where its getter returns empty.
                        if (DtStyle == "")
                        {
                            __detail.MoRoutingDInsp.DtStyle = EnumDtStyle.NormalLevel;

                        }
                        if (QtLevel == "")
                        {
                            __detail.MoRoutingDInsp.QtLevel = EnumQTLevel.A;

                        }
                        if (AqlVal == "")
                        {
                            __detail.MoRoutingDInsp.AqlVal = "0.010";

                        }
                    }
                    if (__detail.MoRoutingDInsp.DtMethod == EnumDtMethod.FourWeekCheck)
                    {
                        //4周抽检
                        DtRate = "";
                        DtNum = "";
                        QtLevel = "";
                        AqlVal = "";
                        DtStyle = "";
                    }

                }
            }
        }

        ///<summary>四方单据4方数据绑定属性 抽检率获取和设置 </summary>
        public String DtRate
        {
            get
            {
                string retResult = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("DtRate"))
                    {
                          retResult = __detail.MoRoutingDInsp.DtRate.ToString();
                     }
                }
                return retResult;                
            }
            set
            {
                // Non-empty text goes through Convert.ToDecimal, so "12.5" stores 12.5, while
                // non-numeric text throws FormatException and leaves the field as it was.
                if (value.Equals(""))
                     __detail.MoRoutingDInsp.SetPropertyNull("DtRate");
                else
                    __detail.MoRoutingDInsp.DtRate = Convert.ToDecimal(value);

            }
        }

        ///<summary>四方单据数据绑定属性 抽检数 获取和设置 </summary>
        public String DtNum
        {
            get
            {
                string retResult = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("DtNum"))
                    {
                         retResult = __detail.MoRoutingDInsp.DtNum.ToString();
                    }
                }
                return retResult;                
            }
            set
            {
                // Follows the same rule as DtRate: empty text nulls the field, and other text must
                // parse as a decimal or Convert.ToDecimal throws.
                if (value.Equals(""))
                     __detail.MoRoutingDInsp.SetPropertyNull("DtNum");
                else
                    __detail.MoRoutingDInsp.DtNum = Convert.ToDecimal(value);
            }
        }

        ///<summary>四方单据数据绑定属性 抽样样本严格度获取和设置是只要处理器枚举值</summary>
        public String DtStyle
        {
            get
            {
                string retResult= "";
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("DtStyle")) 
                    {
                        retResult = _GetDisplayValue(__detail.MoRoutingDInsp.DtStyle);
                    }
                }
                return retResult;                
            }
            set
            {
                // Empty text nulls the field, unlike QTMethod, OpTransType and QtRule, whose empty
                // text stores a default member.
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("DtStyle");
                }
                else
                {
                    int Val;
                    Val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumDtStyle, value);
                    __detail.MoRoutingDInsp.DtStyle = (SelsaRo.U8.WELNOREN.Common.EnumDtStyle)Val;
                }
            }

        }

        ///<summary>四方单据数据绑定属性 判定基准获取和设置 </summary>
        public String ProjectCode
        {
            get
            {
                string retResult = "";
                // Three levels must be present: the inspection record, its QcProjectId link and
                // the linked QcProject's ProjectCode; a gap at any level yields empty.
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("QcProjectId"))
                    {
                        if (!__detail.MoRoutingDInsp.QcProject.IsPropertyNull("ProjectCode"))
                        {
                             retResult = __detail.MoRoutingDInsp.QcProject.ProjectCode;
                        }
                    }

                }
                return retResult;                
            }
            set
            {
                // The setter takes the project code text and passes it to SetQcProjectId, while
                // the getter reads the code back through the QcProject link.
                if (!value.Equals(""))
                    __detail.MoRoutingDInsp.SetQcProjectId(value);
                else
                    __detail.MoRoutingDInsp.SetPropertyNull("QcProjectId");
            }

        }
        ///<summary>四方单据数据绑定属性 送检单位获取和设置 </summary>
        public String DtUnit
        {
            get
            {
                string retResult = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("DtUnit"))
                    {
                        retResult = __detail.MoRoutingDInsp.DtUnit;
                    }
                }
                
                // The getter has side effects when BASBEValidater.IsValidPart accepts the Part. It
                // assigns the part to the inspection record, and if no unit is stored, the method
                // is not None and GroupType is not 0, it writes ComUnitCode into DtUnit (or nulls
                // it when that code is empty) and returns that code. Under this test, a GroupType
                // of 2 also gets ComUnitCode.
                if (BASBEValidater.IsValidPart(__moRouting.Part))
                {
                    __detail.MoRoutingDInsp.Part = __moRouting.Part; 
                    //送检单位为空且不是免检时，取存货的单位
                    if (retResult == "" && (__detail.MoRoutingDInsp.QtMethod != EnumQTMethod.None) && (__moRouting.Part.Inventory.GroupType != 0))
                    {
                        retResult = __moRouting.Part.Inventory.ComUnitCode;
                        if (retResult.Equals(""))
                        {
                            __detail.MoRoutingDInsp.SetPropertyNull("DtUnit");
                        }
                        else
                        {
                            __detail.MoRoutingDInsp.DtUnit = retResult;
                        }

                    }
                }


                return retResult;
            }
            set
            {
                if (value.Equals(""))
                    __detail.MoRoutingDInsp.SetPropertyNull("DtUnit");
                else
                    __detail.MoRoutingDInsp.DtUnit= value;
            }

        }
               ///<summary>四方单据数据绑定属性 送检单位名称获取和设置 </summary>
        public string UnitName
        {
            get
            {
                string unitName = "";

                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    // Reads the name through the UnitCode link of the stored DtUnit. The header
                    // XML adds DtUnit before UnitName, so a unit written by the DtUnit getter is
                    // in place when the name is read.
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("DtUnit"))
                    {
                        unitName = __detail.MoRoutingDInsp.UnitCode.UnitName;
                    }
                }
                return unitName;  
            }
        }

        ///<summary>四方单据数据绑定属性 检验水平获取和设置是只要处理器枚举值</summary>
        public String QtLevel
        {
            get
            {
                string retResult = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("QtLevel"))
                    {
                        retResult = _GetDisplayValue(__detail.MoRoutingDInsp.QtLevel);
                    }
                }
                return retResult;                   
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("QtLevel");
                }
                else
                {
                    int Val;
                    Val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTLevel, value);
                    __detail.MoRoutingDInsp.QtLevel = (SelsaRo.U8.WELNOREN.Common.EnumQTLevel)Val;
                }
            }
        }

        ///<summary>四方单据数据绑定属性 aql质量水平获取和设置</summary>
        public String AqlVal
        {
            get
            {
                string retResult = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("AqlVal"))
                    {
                        retResult = __detail.MoRoutingDInsp.AqlVal.ToString();
                    }
                }
                return retResult; 
            }
            set
            {
                if (value.Equals(""))
                     __detail.MoRoutingDInsp.SetPropertyNull("AqlVal");
                else
                   __detail.MoRoutingDInsp.AqlVal=value; 
            }

        }

        ///<summary>四方单据数据绑定属性 存货分类编码获取和设置 </summary>
        public String GroupCode
        {
            get
            {
                string retResult = "";

                // Returns empty unless BASBEValidater.IsValidPart accepts the routing's Part.
                if (BASBEValidater.IsValidPart(__moRouting.Part))
                {
                    retResult = __moRouting.Part.Inventory.GroupCode;
                }
                 return retResult;
            }
        }

        ///<summary>四方单据数据绑定属性 存货所属分类获取和设置 </summary>
        public string GroupType
         {
            get
            {
                string inventoryGroupType = "";

                if (BASBEValidater.IsValidPart(__moRouting.Part))
                {
                    // Returns the numeric GroupType as text, so 1 becomes "1"; QTMethod and DtUnit
                    // compare the number against 1 and 0.
                    inventoryGroupType = __moRouting.Part.Inventory.GroupType.ToString();
                }
                return inventoryGroupType;  
            }
       } 

        ///<summary>四方单据数据绑定属性 送检方式获取和设置 </summary>
        public String OpTransType
        {
            get
            {
                // Shows Per when there is no inspection record or no stored value. Empty text in
                // the setter also stores Per, so clearing this field yields Per.
                string retResult = _GetDisplayValue(SelsaRo.U8.WELNOREN.Common.EnumOpTranslateType.Per);
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("OpTransType"))
                    {
                        retResult = _GetDisplayValue(__detail.MoRoutingDInsp.OpTransType);
                    }
                }
                return retResult;  
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.OpTransType = EnumOpTranslateType.Per;
                }
                else
                {
                    int Val;
                    Val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumOpTranslateType, value);
                    __detail.MoRoutingDInsp.OpTransType = (SelsaRo.U8.WELNOREN.Common.EnumOpTranslateType)Val;
                }


            }
        }
        ///<summary>四方单据数据绑定属性 是否可以修改质检单获取和设置, 1为可修改 ,0为不可修改; 如果报检单已经被检验过,或者质检方式为免检的，不能修改</summary>
        public String CanModify
        {
            get
            {

                // Returns "0" when BalDeclareQty is set and not zero (for example 5), or when
                // QtMethod is None; otherwise returns "1". A null or zero BalDeclareQty passes the
                // first test.
                if (!__detail.IsPropertyNull("BalDeclareQty"))
                {
                    if (__detail.BalDeclareQty != Convert.ToDecimal(0))
                    {
                        return "0";
                    }
               }
                if (__detail.MoRoutingDInsp.QtMethod == EnumQTMethod.None)
                {
                    return "0";
                }
                return "1";
            }
        }

        ///<summary>四方单据数据绑定属性 送检判定规则获取和设置 </summary>
        public String CstDtCode
        {
            get
            {
                string retResult = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    // The null state is checked on CruleCode while the value is read and written
                    // as CstDTMethod; empty text nulls CruleCode.
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("CruleCode"))
                    {
                        retResult = __detail.MoRoutingDInsp.CstDTMethod.ToString();
                    }
                }
                return retResult;  
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("CruleCode");
                }
                else
                {
                    __detail.MoRoutingDInsp.CstDTMethod = value;
                }
            }
        }

        ///<summary>四方单据数据绑定属性 检验判定规则</summary>
        public String QtRule
        {
            get
            {
                // Defaults to AllRule when nothing is stored, and empty text in the setter also
                // stores AllRule. The null state is checked on ItestRule while the value goes
                // through QTRule.
                string retResult = _GetDisplayValue(SelsaRo.U8.WELNOREN.Common.EnumQTRule.AllRule);
                if (!__detail.IsPropertyNull("MoRoutingInspId"))
                {
                    if (!__detail.MoRoutingDInsp.IsPropertyNull("ItestRule"))
                    {
                        retResult = _GetDisplayValue(__detail.MoRoutingDInsp.QTRule);
                    }
                }
                return retResult;  
            }
            set
            {
                if (value.Equals(""))
                     __detail.MoRoutingDInsp.QTRule=EnumQTRule.AllRule;
                else
                {
                    int Val;
                    Val = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTRule, value);
                    __detail.MoRoutingDInsp.QTRule = (SelsaRo.U8.WELNOREN.Common.EnumQTRule)Val;
                }
            }
        }

        #endregion

        #region 接口实现
        /// <summary>
        /// 表头的XML数据
        /// </summary>
        /// <param name="schemaName">schema的名称</param>
        /// <param name="dataXml">xmlData的内容</param>
        /// <returns></returns>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // schemaName is assigned before the null test because both out parameters must be set
            // on every path. With no current row, the form gets empty data but the method still
            // returns true.
            schemaName = "SF02002_InspHead";
            if (__detail == null)
            {
                dataXml = "";
                return true;
            }

            XmlDataCreator xdc = new XmlDataCreator();
            xdc.NewDataRow();

            // Values are added in this order into one row. DtUnit must stay ahead of UnitName
            // because its getter may write the unit that UnitName looks up, and editprop is sent
            // empty.
            xdc.AddData("QTMethod", this.QTMethod);
            xdc.AddData("DtMethod", this.DtMethod);
            xdc.AddData("DtRate", this.DtRate);
            xdc.AddData("DtNum", this.DtNum);
            xdc.AddData("DtStyle", this.DtStyle);
            xdc.AddData("ProjectCode", this.ProjectCode);
            xdc.AddData("QtLevel", this.QtLevel);
            xdc.AddData("AqlVal", this.AqlVal);
            xdc.AddData("DtUnit", this.DtUnit);
            xdc.AddData("UnitName", this.UnitName);
            xdc.AddData("GroupCode", this.GroupCode);
            xdc.AddData("GroupType", this.GroupType);
            xdc.AddData("CstDtCode", this.CstDtCode);
            xdc.AddData("QtRule", this.QtRule);
            xdc.AddData("OpTransType", this.OpTransType);
            xdc.AddData("CanModify", this.CanModify);
            xdc.AddData("editprop", "");

            xdc.EndDataRow();

            dataXml = xdc.PushData();
            return true;
        }

        // 函数功能：获取表体的xml数据；
        // 参数：	schemaName 表体的格式字符串;    dataXml 表体的数据;
        // 返回值：返回true;  
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // There are no detail rows, so the schema name is fixed and the data is empty,
            // matching _DetailCount of zero.
            schemaName = "SF03001Detail";
            dataXml = "";
            return true;
        }

        #endregion

        #region 重写已声明了的虚函数,已declare的traverse方法

        /// <summary>
        /// 接收上层节点的参数
        /// </summary>
        /// <param name="data">表里表的设定及当前参考点的设定</param>
        public override void InitEntryData(object data)
        {
            // Expects a Hashtable holding MoRoutingEntity, MoRoutingDetail and an int under Row; a
            // wrong type fails in the casts. The copy is taken before any property here is set.
            Hashtable hastData = (Hashtable)data;

            __moRouting = (U8.SF.BE.MoRouting)hastData["MoRoutingEntity"];
            __copyData= (MoRoutingDs)__moRouting.DataObject.Copy();
            __detail = (U8.SF.BE.MoRoutingDetail)hastData["MoRoutingDetail"];
            CurrentId = (int)hastData["Row"];

        }

        /// <summary>
        /// 关闭时返回数据并检查完整性
        /// </summary>
        /// <returns></returns>
        public override bool QueryClose(bool isOk, out object data)
        {
            // data is filled before the check, so the caller receives the entry copy even when
            // false is returned.
            Hashtable hastData = new Hashtable();
            hastData["EntityDataSet"] = __copyData;
            data = hastData;

            // Only an OK close with a current row is checked. A RowStructureIntegrityException
            // from the inspection record becomes a false return, and any other exception
            // propagates.
            if(isOk && __detail != null)
            {
                try
                {
                    __detail.MoRoutingDInsp.CheckStructureIntegrity();
                }
                catch(RowStructureIntegrityException)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 表示当前cell需要的数据
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            // Asks for UI context data, which arrives in InitEntryData as the Hashtable read
            // there.
            get { return EnumRequirmentOfEntryData.UICONTEXT; }
        }

        #endregion

        #region IPageUpDown 成员

        /// <summary>
        /// 跳到第一行(当前行)
        /// </summary>
        public void LoadFirst()
        {
            // Throws UFNoDataException when already on row 0 instead of reloading it; otherwise it
            // indexes row 0.
            if (CurrentId == 0)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId = 0;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        /// <summary>
        ///  跳到下一行(当前行)
        /// </summary>
        public void LoadNext()
        {
            // With three rows, CurrentId 1 moves to 2 and CurrentId 2 throws, since 2 >= 3 - 1.
            if (CurrentId >= __moRouting.MoRoutingDetails.Count - 1)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId = CurrentId + 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        /// <summary>
        /// 跳到指定行(当前行)
        /// </summary>
        /// <param name="Id">当前行号</param>
        public void LoadById(int Id)
        {
            // Accepts 0 through Count - 1 and, unlike LoadFirst and LoadLast, reloads the current
            // row without error.
            if (Id < 0 || Id >= __moRouting.MoRoutingDetails.Count)
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            CurrentId = Id;
            __detail = __moRouting.MoRoutingDetails[Id];
        }

        /// <summary>
        /// 跳到上一行(当前行)
        /// </summary>
        public void LoadPrev()
        {
            // Throws at row 0 and also at the initial value of -1.
            if (CurrentId <= 0)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId = CurrentId - 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        /// <summary>
        /// 跳到最后一行(当前行)
        /// </summary>
        public void LoadLast()
        {
            // Throws when already on the last row. With an empty list, Count - 1 is -1, which
            // equals the initial CurrentId, so that case also throws.
            if (CurrentId == __moRouting.MoRoutingDetails.Count - 1)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId = __moRouting.MoRoutingDetails.Count - 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        #endregion

        #region IDataLoad 成员

        /// <summary>
        /// 数据加载接口(当前行)
        /// </summary>
        public IDataLoad DataLoader
        {
            // The form is its own loader, so IDataLoad calls land on the paging methods above.
            get { return this; }
        }
        #endregion
    
        #region IBillCommand 成员(当前行)

        /// <summary>
        /// 新增
        /// </summary>
        public void New()
        {
            // With a row loaded, CurrentId moves to the current row count before the lookup. With
            // no row loaded, for example after Delete, the existing CurrentId is used.
            if (!ReferenceEquals(__detail, null))
            {
                CurrentId = __moRouting.MoRoutingDetails.Count;
            }

            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public void Edit()
        {
            // Only switches the inherited editing mode to InstMod; no row data changes.
            _BillEditingMode = EnumBillEditingMode.InstMod;
        }

        /// <summary>
        /// 删除一行
        /// </summary>
        /// <param name="row">要删除的行</param>
        public void DeleteDetail(int row)
        {
            SelsaRo.U8.Framework.BE.IBusinessRowItemContainer det = null;
            // Only a null reference while reaching MoRoutingDetails is wrapped into
            // UFRunTimeException; Remove itself runs outside the try.
            try
            {
                det = __moRouting.MoRoutingDetails;
            }
            catch (NullReferenceException nre)
            {
                throw new UFRunTimeException("Some bom MOrderDetail entity object is null", nre);
            }
            // Removes the given row and passes the same index to the base class so its sort data
            // stays aligned; CurrentId and __detail are left as they were.
            det.Remove(row);
            //synchro datasort
            _SynchroDataSortDelete(row);
        }

        /// <summary>
        /// 删除当前行(当前行)
        /// </summary>
        public void Delete()
        {
            SelsaRo.U8.Framework.BE.IBusinessRowItemContainer det = null;
            try
            {
                det = __moRouting.MoRoutingDetails;
            }
            catch (NullReferenceException nre)
            {
                throw new UFRunTimeException("Some bom entity object is null", nre);
            }

            // Removes the row at CurrentId and drops __detail while CurrentId keeps its value.
            // Afterwards Save returns -1 and the header XML is empty until a Load or New call sets
            // a row.
            det.Remove(CurrentId);
            __detail = null;

        }

        /// <summary>
        /// 保存单据(多行，刷整个表体)<br></br>
        /// 1.成功
        /// 2.空行在表头，空行判断由外界决定<br></br>
        /// </summary>
        public int Save()
        {
            // Returns -1 with no current row, 0 for a blank row (whose handling is left to the
            // caller) and 1 once the structure check passes. Only NullReferenceException is
            // wrapped; other exceptions from IsBlank or CheckStructureIntegrity reach the caller.
            if (ReferenceEquals(__detail, null))
            {
                return -1;
            }
            try
            {
                if (__detail.IsBlank())
                {
                    return 0;
                }
                else
                {
                    __detail.CheckStructureIntegrity();
                }
            }
            catch (NullReferenceException nre)
            {
                throw new UFRunTimeException("the bom entity object is null", nre);
            }
            return 1;

        }


        /// <summary>
        /// Does nothing here; because it is virtual, a subclass can provide the behaviour.
        /// </summary>
        public virtual void Undo()
        { }
        #endregion
        #region ICurrentRow 成员

        /// <summary>
        /// In the explicit IDataLoad form, the id must be a boxed int or the cast throws
        /// InvalidCastException.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            LoadById((int)Id);
        }

        /// <summary>
        /// Plain backing for __currentId with no range check; the paging methods perform the bounds
        /// checks.
        /// </summary>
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
        /// IDataLoad view of CurrentId; the setter unboxes to int, so a value of any other type
        /// throws.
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


        #endregion
    }
}
