/*
 * Presents the inspection settings of one routing detail row as display strings for a bill form,
 * and lets the user page between the routing's detail rows. InitEntryData must run first: it
 * supplies the routing entity, the current detail and its index, and takes a copy of the entity's
 * data that QueryClose later hands back to the caller. Property getters read the detail's
 * PRoutingDInsp record and turn enum values into display text; setters map display text back to
 * enums and clear or default the fields that depend on them. _ApplyHeadXmlSchemaAndData reads
 * every property into one XML row, and the paging methods swap the detail by index into
 * PRouting.PRoutingDetails.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using System.Data;
using SelsaRo.U8.BAS.BE;
using System.Collections;

namespace SelsaRo.U8.ECN.UIP
{
	/// <summary>
	/// Bill view over one detail row's inspection data; the base is built with "ECN", and all state
	/// lives in the private fields set by InitEntryData and the paging methods.
	/// </summary>
	public class EC03002_Insp : DPBill, IPageUpDown, IDataLoad, IBillCommand
	{
        private string __type;
        /// <summary>
        /// Detail row whose PRoutingDInsp record every property reads and writes; null until
        /// InitEntryData runs, and replaced on each page move.
        /// </summary>
        private PRoutingDetail __detail = null;
        /// <summary>
        /// Result of Copy() on the routing entity's data object, taken in InitEntryData; QueryClose
        /// returns it under the "EntityDataSet" key.
        /// </summary>
        private PRoutingDs __copyData = null;
        /// <summary>
        /// Routing entity whose PRouting supplies both the detail list used for paging and the part
        /// used for unit and group lookups.
        /// </summary>
        private BasePRouting __prouting = null;
        /// <summary>
        /// Index of the current detail in PRoutingDetails; -1 until InitEntryData sets it from the
        /// "Row" entry.
        /// </summary>
        private int __currentId = -1;
		#region public method&event

        //构造函数
        public EC03002_Insp()
            : base("ECN")
		{
		}
		#endregion

		#region 属性声明...
        /// <summary>质量检验方式</summary>
        public string QTMethod
        {
            // Falls back to the display text of EnumQTMethod.value1 when the detail has no
            // inspection id or the method is null, so the form never shows an empty method.
            get
            {
                string _result = this._GetDisplayValue(EnumQTMethod.value1);
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("QtMethod"))
                        _result = this._GetDisplayValue(this.__detail.PRoutingDInsp.QtMethod);
                }
                return _result;

            }
            // An empty string stores EnumQTMethod.value1 instead of null; any other text is mapped
            // to the enum through the EnumQTMethod display table before the dependent fields are
            // adjusted.
            set
            {
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.QtMethod = EnumQTMethod.value1;
                else
                {
                    int _value = this._GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumQTMethod, value);
                    this.__detail.PRoutingDInsp.QtMethod = (EnumQTMethod)_value;
                }

                // value1 and value0 clear every sampling field through its own setter, so each one
                // stores null; only value1 also resets OpTransType, whose setter turns an empty
                // string into value1 rather than null.
                if (this.__detail.PRoutingDInsp.QtMethod == EnumQTMethod.value1 || this.__detail.PRoutingDInsp.QtMethod == EnumQTMethod.value0)
                {

                    this.DtMethod = "";
                    this.DtRate = "";
                    this.DtNum = "";
                    this.QtLevel = "";
                    this.AqlVal = "";
                    this.DtStyle = "";
                    if (this.__detail.PRoutingDInsp.QtMethod == EnumQTMethod.value1)
                        this.OpTransType = "";

                }
                else
                {
                    // For the other methods, defaults are filled only when DtMethod is blank, and
                    // then DtStyle, QtLevel and AqlVal are each filled only if blank too. Example:
                    // a row with no DtMethod but QtLevel already set ends with DtMethod value2,
                    // DtStyle value0 and AqlVal "0.010", while QtLevel keeps its value.
                    if (this.DtMethod == "")
                    {
                        this.__detail.PRoutingDInsp.DtMethod = EnumDtMethod.value2;

                        if (this.DtStyle == "")
                            this.__detail.PRoutingDInsp.DtStyle = EnumDtStyle.value0;

                        if (this.QtLevel == "")
                            this.__detail.PRoutingDInsp.QtLevel = EnumQTLevel.value1;

                        if (this.AqlVal == "")
                            this.__detail.PRoutingDInsp.AqlVal = "0.010";

                    }

                }

                // Runs after the method branch whatever was chosen: value1, or a part whose
                // inventory GroupType is 0, clears DtUnit and ProjectCode; otherwise DtUnit is
                // overwritten with the inventory's ComUnitCode, and an empty code is stored as
                // null.
                if (this.__detail.PRoutingDInsp.QtMethod == EnumQTMethod.value1 || this.__GetPart().Inventory.GroupType == 0)
                {
                    this.DtUnit = "";
                    this.ProjectCode = "";
                }
                else
                {
                    string unit = this.__GetPart().Inventory.ComUnitCode;
                    if (unit.Equals(""))
                        this.__detail.PRoutingDInsp.SetPropertyNull("DtUnit");
                    else
                        this.__detail.PRoutingDInsp.DtUnit = unit;

                }
            }
        }
        /// <summary>抽检方法</summary>
        public string DtMethod
        {
            // Empty when the detail has no inspection id or the method is null; otherwise the
            // enum's display text.
            get
            {
                string _result = "";
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("DtMethod"))
                        _result = this._GetDisplayValue(this.__detail.PRoutingDInsp.DtMethod);
                }
                return _result;

            }
            // An empty string stores null and leaves the other fields alone. Otherwise exactly one
            // branch below matches the stored enum and clears the fields that method does not use:
            // value0 keeps DtRate, value1 keeps DtNum, value2 keeps DtStyle, QtLevel and AqlVal,
            // and value3 keeps CstDtCode.
            set
            {
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.SetPropertyNull("DtMethod");
                else
                {
                    int _value = this._GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDtMethod, value);
                    this.__detail.PRoutingDInsp.DtMethod = (EnumDtMethod)_value;
                    if (this.__detail.PRoutingDInsp.DtMethod == EnumDtMethod.value0)
                    {
                        this.DtNum = "";
                        this.QtLevel = "";
                        this.AqlVal = "";
                        this.DtStyle = "";
                        this.CstDtCode = "";
                    }
                    if (this.__detail.PRoutingDInsp.DtMethod == EnumDtMethod.value1)
                    {
                        this.DtRate = "";
                        this.QtLevel = "";
                        this.AqlVal = "";
                        this.DtStyle = "";
                        this.CstDtCode = "";
                    }
                    if (this.__detail.PRoutingDInsp.DtMethod == EnumDtMethod.value2)
                    {
                        this.DtRate = "";
                        this.DtNum = "";
                        this.CstDtCode = "";
                        // These defaults match those in the QTMethod setter: a blank DtStyle
                        // becomes value0, a blank QtLevel value1 and a blank AqlVal "0.010";
                        // fields that already have values are kept.
                        if (this.DtStyle == "")
                            this.__detail.PRoutingDInsp.DtStyle = EnumDtStyle.value0;
                        if (this.QtLevel == "")
                            this.__detail.PRoutingDInsp.QtLevel = EnumQTLevel.value1;
                        if (this.AqlVal == "")
                            this.__detail.PRoutingDInsp.AqlVal = "0.010";
                    }
                    if (this.__detail.PRoutingDInsp.DtMethod == EnumDtMethod.value3)
                    {
                        this.DtRate = "";
                        this.DtNum = "";
                        this.QtLevel = "";
                        this.AqlVal = "";
                        this.DtStyle = "";
                    }

                }
            }
        }
        /// <summary>抽检比例(%)</summary>
        public string DtRate
        {
            // Formats the stored decimal with ToString, so the text follows the current culture.
            get
            {
                string _result = "";
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("DtRate"))
                        _result = this.__detail.PRoutingDInsp.DtRate.ToString();
                }
                return _result;

            }
            // Convert.ToDecimal parses with the current culture and throws FormatException on text
            // that is not a number; under en-US, "12.5" stores 12.5.
            set
            {
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.SetPropertyNull("DtRate");
                else
                    this.__detail.PRoutingDInsp.DtRate = Convert.ToDecimal(value);
            }
        }
        /// <summary>抽检数目</summary>
        public string DtNum
        {
            get
            {
                string _result = "";
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("DtNum"))
                        _result = this.__detail.PRoutingDInsp.DtNum.ToString();
                }
                return _result;

            }
            // Parses the same way as DtRate: an empty string stores null, and non-numeric text
            // throws FormatException.
            set
            {
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.SetPropertyNull("DtNum");
                else
                    this.__detail.PRoutingDInsp.DtNum = Convert.ToDecimal(value);
            }
        }
        /// <summary>抽检方案</summary>
        public string DtStyle
        {
            get
            {
                string _result = "";
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("DtStyle"))
                        _result = this._GetDisplayValue(this.__detail.PRoutingDInsp.DtStyle);
                }
                return _result;

            }
            // Maps the display text through the EnumDtStyle table; an empty string stores null.
            set
            {
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.SetPropertyNull("DtStyle");
                else
                    this.__detail.PRoutingDInsp.DtStyle = (EnumDtStyle)this._GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDtStyle, value);
            }
        }
        /// <summary>质检项目</summary>
        public string ProjectCode
        {
            // Needs both an inspection id and a QcProjectId before it follows the QcProject
            // reference; otherwise it returns an empty string.
            get
            {
                string _result = "";
                if (!this.__detail.IsPropertyNull("PRoutinginspId") && !this.__detail.PRoutingDInsp.IsPropertyNull("QcProjectId"))
                {
                    if (!this.__detail.PRoutingDInsp.QcProject.IsPropertyNull("ProjectCode"))
                        _result = this.__detail.PRoutingDInsp.QcProject.ProjectCode;
                }
                return _result;

            }
            // Non-empty text is passed as a project code to SetQcProjectId, which resolves it to
            // QcProjectId; an empty string nulls QcProjectId.
            set
            {
                if (!value.Equals(""))
                    this.__detail.PRoutingDInsp.SetQcProjectId(value);//QcProjectID
                else
                    this.__detail.PRoutingDInsp.SetPropertyNull("QcProjectId");
            }
        }
        /// <summary>质检水平</summary>
        public string QtLevel
        {
            get
            {
                string _result = "";
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("QtLevel"))
                        _result = this._GetDisplayValue(this.__detail.PRoutingDInsp.QtLevel);
                }
                return _result;

            }
            // Maps the display text through the EnumQTLevel table; an empty string stores null.
            set
            {
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.SetPropertyNull("QtLevel");
                else
                    this.__detail.PRoutingDInsp.QtLevel = (EnumQTLevel)this._GetEnumValueFromDisplayValue( SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumQTLevel, value);
            }
        }
        /// <summary>合格品质量Aql</summary>
        public string AqlVal
        {
            get
            {
                string _result = "";
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("AqlVal"))
                        _result = this.__detail.PRoutingDInsp.AqlVal.ToString();
                }
                return _result;

            }
            // The text is stored as given, with no parsing, which is why the defaults elsewhere
            // write the string "0.010".
            set
            {
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.SetPropertyNull("AqlVal");
                else
                    this.__detail.PRoutingDInsp.AqlVal = value;
            }
        }
        /// <summary>抽检单位</summary>
        public string DtUnit
        {
            // Reading this property has side effects, and the head XML reads it on every refresh.
            get
            {
                string _result = "";
                PartRefItem _part;
                
                if (!this.__detail.IsPropertyNull("PRoutingInspId"))
                {

                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("DtUnit"))
                    {
                        _result = this.__detail.PRoutingDInsp.DtUnit;
                    }

                }
                // The routing's part is assigned to the inspection record on every read. When no
                // unit is stored, the method is not value1 and the part's GroupType is not 0, the
                // inventory's ComUnitCode is both returned and written into DtUnit (null if
                // empty). Example: a blank unit on a part with a non-empty ComUnitCode returns
                // that code and leaves it stored.
                _part = __GetPart();
                __detail.PRoutingDInsp.Part = _part;
                if (_result == "" && this.__detail.PRoutingDInsp.QtMethod != EnumQTMethod.value1 && this.__GetPart().Inventory.GroupType != 0)
                {
                    _result = _part.Inventory.ComUnitCode;   //加载的时候取存货的默认计量单位;
                    if (_result.Equals(""))
                        this.__detail.PRoutingDInsp.SetPropertyNull("DtUnit");
                    else
                        this.__detail.PRoutingDInsp.DtUnit = _result;
                }
                return _result;

            }
            set
            {
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.SetPropertyNull("DtUnit");
                else
                    this.__detail.PRoutingDInsp.DtUnit = value;
            }
        }

        /// <summary>抽检单位名称</summary>
        public string UnitName
        {
            // Returns the name behind the stored DtUnit through the UnitCode reference; because
            // the head XML reads DtUnit first, a unit that getter has just filled in already shows
            // its name here.
            get
            {
                string _result = "";

                if (!this.__detail.IsPropertyNull("PRoutingInspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("DtUnit"))
                    {
                        _result = this.__detail.PRoutingDInsp.UnitCode.UnitName;
                    }
                    
                }
                return _result;

            }
        }

        /// <summary>物料分类</summary>
        public string GroupCode
        {
            // Read straight from the routing's part inventory, with no inspection-id check, so it
            // has a value even before an inspection record exists.
            get
            {
                return this.__GetPart().Inventory.GroupCode;
            }
        }

        /// <summary>物料类型</summary>
        public string GroupType
        {
            get
            {
                // The numeric GroupType as text; 0 is the value that the QTMethod setter and the
                // DtUnit getter treat as having no sampling unit.
                return this.__GetPart().Inventory.GroupType.ToString();
            }
            //不能设置
            
        }

        /// <summary>不合格品转换方式</summary>
        public string OpTransType
        {
            // Like QTMethod, it shows value1's display text when the detail has no inspection id
            // or the value is null.
            get
            {
                string _result = this._GetDisplayValue(EnumOpTranslateType.value1);
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("OpTransType"))
                        _result = this._GetDisplayValue(this.__detail.PRoutingDInsp.OpTransType);
                }
                return _result;

            }
            set
            {
                // An empty string stores value1 rather than null, so clearing this field from the
                // QTMethod setter resets it instead of removing it.
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.OpTransType = EnumOpTranslateType.value1;
                else
                {
                    int _value = this._GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumOpTranslateType, value);
                    this.__detail.PRoutingDInsp.OpTransType = (EnumOpTranslateType)_value;

                }
            }
        }

        /// <summary>检验单位换算规则</summary>
        public string CstDtCode
        {
            // The null test is keyed on the "CruleCode" column, while the value itself is read
            // through CstDTMethod.
            get
            {
                string _result = "";
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("CruleCode"))
                        _result = this.__detail.PRoutingDInsp.CstDTMethod.ToString();
                }
                return _result;

            }
            set
            {
                // An empty string nulls "CruleCode"; other text is stored through CstDTMethod as
                // given.
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.SetPropertyNull("CruleCode");
                else
                    this.__detail.PRoutingDInsp.CstDTMethod = value;

            }
        }

        /// <summary>抽检规则</summary>
        public string QtRule
        {
            // The null test is keyed on the "ItestRule" column; when it is null or there is no
            // inspection id, value1's display text is shown.
            get
            {
                string _result = this._GetDisplayValue(EnumQTRule.value1);
                if (!this.__detail.IsPropertyNull("PRoutinginspId"))
                {
                    if (!this.__detail.PRoutingDInsp.IsPropertyNull("ItestRule"))
                        _result = this._GetDisplayValue(this.__detail.PRoutingDInsp.QTRule);
                }
                return _result;

            }
            set
            {
                // An empty string stores EnumQTRule.value1 rather than null; other text is mapped
                // through the EnumQTRule display table.
                if (value.Equals(""))
                    this.__detail.PRoutingDInsp.QTRule = EnumQTRule.value1;
                else
                {
                    int _value = this._GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumQTRule, value);
                    this.__detail.PRoutingDInsp.QTRule = (EnumQTRule)_value;
                }
            }
        }


		#endregion

        #region 数据绑定

        /// <summary>
        /// With no detail loaded it still reports success, but with empty data. Otherwise it writes
        /// one row, reading each property in turn, so the getters' side effects (DtUnit filling the
        /// unit) happen during binding.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "EC03002_InspHead";
            if (object.Equals(this.__detail, null))
            {
                dataXml = "";
                return true;
            }


            DPObject.XmlDataCreator _creator = new DPObject.XmlDataCreator();
            _creator.NewDataRow();
            _creator.AddData("QTMethod", this.QTMethod);
            _creator.AddData("DtMethod", this.DtMethod);
            _creator.AddData("DtRate", this.DtRate);
            _creator.AddData("DtNum", this.DtNum);
            _creator.AddData("DtStyle", this.DtStyle);
            _creator.AddData("ProjectCode", this.ProjectCode);
            _creator.AddData("QtLevel", this.QtLevel);
            _creator.AddData("AqlVal", this.AqlVal);
            _creator.AddData("DtUnit", this.DtUnit);
            _creator.AddData("UnitName", this.UnitName);
            _creator.AddData("GroupType", this.GroupType);
            _creator.AddData("GroupCode", this.GroupCode);
            _creator.AddData("CstDtCode", this.CstDtCode);
            _creator.AddData("QtRule", this.QtRule);
            _creator.AddData("OpTransType", this.OpTransType);

            // The "editprop" column is always written empty.
            _creator.AddData("editprop", "");

            _creator.EndDataRow();
            dataXml = _creator.PushData();
            return true;
        }
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The detail grid gets its schema name but never any rows, which matches _DetailCount
            // returning 0.
            schemaName = "EC03002Detail";
            dataXml = "";
            return true;
        }

        #endregion

        #region IBillEntry Members

        /// <summary>初始化数据
        /// <para>初始化view上要显示的数据或其它信息,以便view可以通过此方法
        /// 获得所需要的信息.</para>
        /// </summary>
        /// <param name="data">Map(hashtable) 
        /// <para>具体包含什么样的信息，可以由相应的t_entry业务组件确定。</para></param>
        /// <returns></returns>
        public override void InitEntryData(object data)
        {
            // The Hashtable must carry "Type", "Detail", "Row" and "PRoutingEntity" with these
            // types; a missing "Row" throws NullReferenceException when unboxed, and a wrong type
            // throws InvalidCastException.
            Hashtable _param = (Hashtable)data;
            this.__type = (string)_param["Type"];
            this.__detail = (PRoutingDetail)_param["Detail"];
            this.CurrentId = (int)_param["Row"];
            this.__prouting = (BasePRouting)_param["PRoutingEntity"];
            // The copy is taken once, when the entry opens, and later page moves do not refresh
            // it.
            this.__copyData = (PRoutingDs)this.__prouting.DataObject.Copy();
        }

        /// <summary>单据是否需要录入初始数据
        /// <para>单据根据方法的返回值来决定单据打开时的单据状态
        /// <value>EnumInitData.Required</value>为本张单据需要初始数据
        /// <value>EnumInitData.Unrequired</value>为本张单据不需要初始数据。将把此bill设为Add状态。
        /// </para>
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Always Required, so the bill expects InitEntryData to supply its data before
                // use.
                return EnumRequirmentOfEntryData.Required;
            }
        }

        /// <summary>
        ///  窗口关闭指示
        /// </summary>
        /// <param name="isOk"> ture : 窗口已经按了OK按钮关闭
        /// 	false : 窗口按 cancel 按钮关闭
        /// </param>
        /// <param name="data">返回给父窗口的数据 Hashtable类型
        /// <para>返回的map(hashtable)的key可以有：
        /// 1.<value>UpdatedData</value> (DataSet) --被修改的数据</para>
        /// </param>
        /// <returns>用于确定窗口是否需要关闭,返回<value>true</value>则关闭，否则不关闭</returns>
        public override bool QueryClose(bool isOk, out object data)
        {
            // The copy is placed in the result before the OK check, so the caller receives it on
            // cancel and even when closing is refused.
            Hashtable _ht = new Hashtable();
            _ht["EntityDataSet"] = this.__copyData;
            data = _ht;
            if (isOk)
            {
                try
                {
                    // On OK, a failed structure check returns false, which per the summary keeps
                    // the window open; other exception types propagate. Cancel closes without any
                    // check.
                    this.__detail.CheckStructureIntegrity();
                }
                catch (SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region IPageUpDown Members
        #region 翻页的事件与方法
        public void LoadFirst()
        {
            // Already being at index 0 raises UFNoDataException instead of reloading the same row.
            if (this.CurrentId==0)
            {
                throw new UFNoDataException();
            }
            this.CurrentId = 0;
            this.__detail = this.__prouting.PRouting.PRoutingDetails[this.CurrentId];
        }

        public void LoadNext()
        {
            // Count is the last valid index: with three details it is 2, so at index 2 the call
            // throws; otherwise it moves one row forward and swaps the detail.
            int Count = this.__prouting.PRouting.PRoutingDetails.Count - 1;
            if (this.CurrentId>=Count)
            {
                throw new UFNoDataException();
            }
            this.CurrentId += 1;
            this.__detail = this.__prouting.PRouting.PRoutingDetails[this.CurrentId];
        }

        public void LoadById(int Id)
        {
            int Count = this.__prouting.PRouting.PRoutingDetails.Count;
            // Valid ids run from 0 to Count - 1; anything outside throws UFNoDataException and
            // leaves the current row unchanged.
            if (Id < 0 || Id >= Count)
            {
                throw new UFNoDataException();
            }
            this.CurrentId = Id;
            this.__detail = this.__prouting.PRouting.PRoutingDetails[this.CurrentId];
        }

        public void LoadPrev()
        {
            // At index 0 or below there is no previous row, so it throws; otherwise it steps back
            // one row.
            if (this.CurrentId<=0)
            {
                throw new UFNoDataException();
            }
            this.CurrentId -= 1;
            this.__detail = this.__prouting.PRouting.PRoutingDetails[this.CurrentId];
        }

        public void LoadLast()
        {
            // Throws when already on the last row; otherwise it jumps there and loads that detail.
            int myLastRow = this.__prouting.PRouting.PRoutingDetails.Count - 1;
            if (this.CurrentId == myLastRow)
            {
                throw new UFNoDataException();
            }
            this.CurrentId = myLastRow;
            this.__detail = this.__prouting.PRouting.PRoutingDetails[this.CurrentId];
        }
        #endregion
        #endregion

        #region IDataLoad Members

        public IDataLoad DataLoader
        {
            // The bill serves as its own loader, so IDataLoad calls reach the paging methods
            // above.
            get { return this; }
        }
        #endregion

        #region IBillCommand Members

        public void New()
        {
            
        }

        public void Edit()
        {
            // Only switches the editing mode; New, DeleteDetail, Delete and Undo do nothing here.
            this._BillEditingMode = EnumBillEditingMode.Edit;
        }

        public void DeleteDetail(int row)
        {
            
        }

        public void Delete()
        {

        }

        public int Save()
        {
            // Returns -1 when no detail is loaded, 0 when the detail is blank (skipping the
            // structure check), and 1 once CheckStructureIntegrity passes.
            if (object.Equals(this.__detail, null))
                return -1;
            try
            {
                if (this.__detail.IsBlank())
                    return 0;
                else
                    this.__detail.CheckStructureIntegrity();
            }
            catch (NullReferenceException nullEx)
            {
                // Only a NullReferenceException is wrapped in UFRunTimeException; any other
                // exception from the check propagates unchanged.
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("the bom entity object is null", nullEx);
            }
            return 1;
        }

        public virtual void Undo()
        {
        }

        #endregion

        #region for IDataLoad
        void IDataLoad.LoadById(object Id)
        {
            // The id must be a boxed int; any other type throws InvalidCastException before the
            // range check runs.
            LoadById((int)Id);
        }

        public int CurrentId
        {
            get
            {
                return this.__currentId;
            }
            set
            {
                this.__currentId = value;
            }
        }

        /// <summary>
        /// Boxes and unboxes the int index; setting a value that is not a boxed int throws
        /// InvalidCastException.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                this.CurrentId = (int)value;
            }
        }

        protected override int _DetailCount
        {
            // Zero detail rows, in line with the empty detail XML.
            get { return 0; }
        }

        #endregion

        #region private method&event

        private PartRefItem __GetPart()
        {
            // Every part lookup goes through the routing header, so all detail rows use the same
            // part and inventory data.
            return this.__prouting.PRouting.Part;
        }

        #endregion
	}
}
