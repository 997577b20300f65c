/*
 * Shows and edits the inspection settings of one routing detail row. InitEntryData takes a
 * Hashtable holding a routing entity and a row index, keeps a copy of the entity's dataset, and
 * points __detail at that detail. The string properties convert between display text and the enum,
 * decimal and string fields of the detail's inspection record. The QTMethod and DtMethod setters
 * also clear or fill in the fields that depend on them. _ApplyHeadXmlSchemaAndData reads the
 * properties into one XML row, the Load methods move CurrentId along the detail list and rebind
 * __detail, and QueryClose hands back the copy and, on OK, checks the inspection record's
 * integrity.
 */
namespace SelsaRo.U8.SF.UIP {
    using System;
    using SelsaRo.U8.Framework.Exceptions;
    using System.Collections;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.SF.BE;
    using SelsaRo.U8.WELNOREN.DP;
    using static SelsaRo.U8.WELNOREN.DP.DPObject;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
    
    /// <summary>
    /// Single-record page: the head carries the current detail's inspection fields, while the
    /// detail grid stays empty because _DetailCount is 0 and the detail XML has no data.
    /// </summary>
    public class FC01006_Insp : DPBill , IPageUpDown , IDataLoad , IBillCommand {  
        /// <summary>
        /// Routing entity received in InitEntryData; it supplies the detail list and the part and
        /// inventory data used for units and group info.
        /// </summary>
        private PRoutingEntity __PRoutingEntity;
        /// <summary>
        /// Detail row now on screen; every inspection property reads and writes its PRoutingDInsp,
        /// and InitEntryData and each Load method rebind it.
        /// </summary>
        private PRoutingDetail __detail;
        /// <summary>
        /// Dataset copy taken in InitEntryData before any edit here, handed back by QueryClose
        /// under "EntityDataSet".
        /// </summary>
        private SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs __copyData;
        /// <summary>
        /// Index into PRoutingDetails; stays -1 until InitEntryData sets it from the "Row" entry.
        /// </summary>
        private int __currentId=-1;

        public FC01006_Insp() : 
                base("SFC") {
        }
        
        
	      /// <summary>
	      /// Zero tells the base page there are no detail rows to manage.
	      /// </summary>
	      protected override int _DetailCount {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Getter falls back to the display text of EnumQTMethod.N when the detail has no
        /// inspection id or QtMethod is null, so the field never shows blank.
        /// </summary>
        public string QTMethod {
            get {
                string _value;
                _value = this._GetDisplayValue(EnumQTMethod.N);
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("QtMethod") == false)) {
                    _value = this._GetDisplayValue(__detail.PRoutingDInsp.QtMethod);
                }
                return _value;
            }
            // An empty string is stored as N rather than null; after storing the method, dependent
            // fields are cleared or defaulted through their own setters.
            set {
                int _value;
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.QtMethod = EnumQTMethod.N;
                }
                else {
                    _value = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTMethod, value);
                    __detail.PRoutingDInsp.QtMethod = (EnumQTMethod)_value;
                }
                // With N or A the sampling fields are cleared by assigning "", which nulls each
                // one; OpTransType is reset only for N, and its setter stores QTD rather than
                // null.
                if ((__detail.PRoutingDInsp.QtMethod == EnumQTMethod.N) || (__detail.PRoutingDInsp.QtMethod == EnumQTMethod.A)) {
                    DtMethod = "";
                    DtRate = "";
                    DtNum = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                    this.CstDtCode = "";
                    if (__detail.PRoutingDInsp.QtMethod == EnumQTMethod.N) {
                        this.OpTransType = "";
                    }
                }
                else {
                    // For any other method with no sampling method yet, ByRate, Normal style,
                    // level II and AQL "0.010" are written straight to the record, each default
                    // only where that field is still empty. Because DtMethod is not set through
                    // its property here, the ByRate clearing in the DtMethod setter does not run.
                    if (DtMethod == "") {
                        __detail.PRoutingDInsp.DtMethod = EnumDtMethod.ByRate;
                        if (DtStyle == "") {
                            __detail.PRoutingDInsp.DtStyle = EnumDtStyle.Normal;
                        }
                        if (QtLevel == "") {
                            __detail.PRoutingDInsp.QtLevel = EnumQTLevel.II;
                        }
                        if (AqlVal == "") {
                            __detail.PRoutingDInsp.AqlVal = "0.010";
                        }
                    }
                }
                // The unit and project are cleared for N or when the part's inventory GroupType is
                // 0. Otherwise DtUnit is overwritten with the inventory's ComUnitCode, or nulled
                // when that code is empty.
                if ((__detail.PRoutingDInsp.QtMethod == EnumQTMethod.N) || (__PRoutingEntity.PRouting.Part.Inventory.GroupType == 0)) {
                    DtUnit = "";
                    ProjectCode = "";
                }
                else {
                    string _ComUnitCode;
                    _ComUnitCode = __PRoutingEntity.PRouting.Part.Inventory.ComUnitCode;
                    if (_ComUnitCode.Equals("")) {
                        __detail.PRoutingDInsp.SetPropertyNull("DtUnit");
                    }
                    else {
                        __detail.PRoutingDInsp.DtUnit = _ComUnitCode;
                    }
                }
            }
        }  
        
        public string DtMethod {
            get {
                string _value;
                _value = "";
                // Empty text stands for a null method.
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("DtMethod") == false)) {
                    _value = this._GetDisplayValue(__detail.PRoutingDInsp.DtMethod);
                }
                return _value;
            }
            set {
                // Clearing the method nulls only DtMethod and leaves the other sampling fields as
                // they are.
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.SetPropertyNull("DtMethod");
                    return;
                }
                int _value;
                _value = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumDtMethod, value);
                __detail.PRoutingDInsp.DtMethod = (EnumDtMethod)_value;
                // Only one of these blocks matches, since DtMethod holds one value; each clears
                // the fields its method does not use. N keeps DtRate, All keeps DtNum, ByRate
                // keeps style, level and AQL, and CUSTOM keeps CstDtCode.
                if (__detail.PRoutingDInsp.DtMethod == EnumDtMethod.N) {
                    DtNum = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                    this.CstDtCode = "";
                }
                if (__detail.PRoutingDInsp.DtMethod == EnumDtMethod.All) {
                    DtRate = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                    this.CstDtCode = "";
                }
                if (__detail.PRoutingDInsp.DtMethod == EnumDtMethod.ByRate) {
                    DtRate = "";
                    DtNum = "";
                    this.CstDtCode = "";
                    // ByRate fills in missing values, e.g. an empty level becomes II and an empty
                    // AQL becomes "0.010"; values already set are kept.
                    if (DtStyle == "") {
                        __detail.PRoutingDInsp.DtStyle = EnumDtStyle.Normal;
                    }
                    if (QtLevel == "") {
                        __detail.PRoutingDInsp.QtLevel = EnumQTLevel.II;
                    }
                    if (AqlVal == "") {
                        __detail.PRoutingDInsp.AqlVal = "0.010";
                    }
                }
                if (__detail.PRoutingDInsp.DtMethod == EnumDtMethod.CUSTOM) {
                    DtRate = "";
                    DtNum = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                }
            }
        }  
        
        public string DtRate {
            get {
                string _value;
                _value = "";
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("DtRate") == false)) {
                    // The decimal is shown with its default ToString formatting.
                    _value = __detail.PRoutingDInsp.DtRate.ToString();
                }
                return _value;
            }
            set {
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.SetPropertyNull("DtRate");
                    return;
                }
                // Convert.ToDecimal parses with the current culture and throws FormatException on
                // non-numeric text, e.g. "12.5" stores 12.5m.
                __detail.PRoutingDInsp.DtRate = Convert.ToDecimal(value);
            }
        }  
        
        public string DtNum {
            get {
                string _value;
                _value = "";
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("DtNum") == false)) {
                    _value = __detail.PRoutingDInsp.DtNum.ToString();
                }
                return _value;
            }
            set {
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.SetPropertyNull("DtNum");
                    return;
                }
                // Same parsing rules as DtRate: the text must be a decimal number or the
                // assignment throws.
                __detail.PRoutingDInsp.DtNum = Convert.ToDecimal(value);
            }
        }
        
        public string DtStyle {
            get {
                string _value;
                _value = "";
                // Empty text when there is no inspection id or the style is null.
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("DtStyle") == false)) {
                    _value = this._GetDisplayValue(__detail.PRoutingDInsp.DtStyle);
                }
                return _value;
            }
            set {
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.SetPropertyNull("DtStyle");
                    return;
                }
                int _value;
                _value = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumDtStyle, value);
                __detail.PRoutingDInsp.DtStyle = (EnumDtStyle)_value;
            }
        }
        
        public string ProjectCode {
            get {
                string _value;
                _value = "";
                // All three levels must be present: the inspection id, the QcProjectId link, and
                // the linked project's ProjectCode.
                if (((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("QcProjectId") == false)) && (__detail.PRoutingDInsp.QcProject.IsPropertyNull("ProjectCode") == false)) {
                    _value = __detail.PRoutingDInsp.QcProject.ProjectCode;
                }
                return _value;
            }
            set {
                if (value.Equals("") == false) {
                    // A non-empty code is passed to SetQcProjectId, and an empty one removes the
                    // link.
                    __detail.PRoutingDInsp.SetQcProjectId(value);
                }
                else {
                    __detail.PRoutingDInsp.SetPropertyNull("QcProjectId");
                }
            }
        }
        
        public string QtLevel {
            get {
                string _value;
                _value = "";
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("QtLevel") == false)) {
                    _value = this._GetDisplayValue(__detail.PRoutingDInsp.QtLevel);
                }
                return _value;
            }
            set {
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.SetPropertyNull("QtLevel");
                    return;
                }
                int _value;
                _value = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTLevel, value);
                // The display text is mapped back to the enum through the EnumQTLevel display
                // table.
                __detail.PRoutingDInsp.QtLevel = (EnumQTLevel)_value;
            }
        }
        
        public string AqlVal {
            get {
                string _value;
                _value = "";
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("AqlVal") == false)) {
                    _value = __detail.PRoutingDInsp.AqlVal.ToString();
                }
                return _value;
            }
            set {
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.SetPropertyNull("AqlVal");
                    return;
                }
                // AQL is kept as text exactly as entered, with no parsing.
                __detail.PRoutingDInsp.AqlVal = value;
            }
        }
        
        public string DtUnit {
            get {
                string _value;
                _value = "";
                // The getter may write to the record, so reading DtUnit is not a pure read.
                if ((__detail.IsPropertyNull("PRoutingInspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("DtUnit") == false)) {
                    _value = __detail.PRoutingDInsp.DtUnit;
                }
                // The routing's part is attached to the inspection record on every read.
                __detail.PRoutingDInsp.Part = __PRoutingEntity.PRouting.Part;
                // When no unit is stored, the method is not N and the inventory GroupType is
                // non-zero, the inventory ComUnitCode is shown and also saved to DtUnit, or DtUnit
                // is nulled if that code is empty.
                if ((_value == "") && (__detail.PRoutingDInsp.QtMethod != EnumQTMethod.N) && (__PRoutingEntity.PRouting.Part.Inventory.GroupType != 0)) {
                    _value = __PRoutingEntity.PRouting.Part.Inventory.ComUnitCode;
                    if (_value.Equals("")) {
                        __detail.PRoutingDInsp.SetPropertyNull("DtUnit");
                    }
                    else {
                        __detail.PRoutingDInsp.DtUnit = _value;
                    }
                }
                return _value;
            }
            set {
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.SetPropertyNull("DtUnit");
                    return;
                }
                __detail.PRoutingDInsp.DtUnit = value;
            }
        }
        
        public string UnitName {
            get {
                string _value;
                _value = "";
                // The name is read through the UnitCode reference, only once a DtUnit value
                // exists.
                if ((__detail.IsPropertyNull("PRoutingInspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("DtUnit") == false)) {
                    _value = __detail.PRoutingDInsp.UnitCode.UnitName;
                }
                return _value;
            }
        }
        
        public string GroupCode {
            get {
                string _value;
                _value = "";
                // Both group properties return "" when the routing has no part; GroupType is the
                // numeric type as text, e.g. 0 gives "0".
                if (__PRoutingEntity.PRouting.IsPropertyNull("PartId") == false) {
                    _value = __PRoutingEntity.PRouting.Part.Inventory.GroupCode;
                }
                return _value;
            }
        }
        
        public string GroupType {
            get {
                string _value;
                _value = "";
                if (__PRoutingEntity.PRouting.IsPropertyNull("PartId") == false) {
                    _value = __PRoutingEntity.PRouting.Part.Inventory.GroupType.ToString();
                }
                return _value;
            }
        }
        
        public string OpTransType {
            get {
                string _value;
                // Getter defaults to the display text of QTD when the inspection id or OpTransType
                // is missing.
                _value = this._GetDisplayValue(EnumOpTranslateType.QTD);
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("OpTransType") == false)) {
                    _value = this._GetDisplayValue(__detail.PRoutingDInsp.OpTransType);
                }
                return _value;
            }
            set {
                // An empty value stores QTD instead of null, so the field always holds a value
                // after any assignment.
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.OpTransType = EnumOpTranslateType.QTD;
                    return;
                }
                int _value;
                _value = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumOpTranslateType, value);
                __detail.PRoutingDInsp.OpTransType = (EnumOpTranslateType)_value;
            }
        }
        
        public string CstDtCode {
            get {
                string _value;
                _value = "";
                // Whether a value exists is judged from the "CruleCode" field, which the setter
                // nulls when given an empty string.
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("CruleCode") == false)) {
                    _value = __detail.PRoutingDInsp.CstDTMethod.ToString();
                }
                return _value;
            }
            set {
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.SetPropertyNull("CruleCode");
                    return;
                }
                __detail.PRoutingDInsp.CstDTMethod = value;
            }
        }
        
        public string QtRule {
            get {
                string _value;
                // Defaults to the display text of rule A; whether a value is stored is judged from
                // the "ItestRule" field.
                _value = this._GetDisplayValue(EnumQTRule.A);
                if ((__detail.IsPropertyNull("PRoutinginspId") == false) && (__detail.PRoutingDInsp.IsPropertyNull("ItestRule") == false)) {
                    _value = this._GetDisplayValue(__detail.PRoutingDInsp.QTRule);
                }
                return _value;
            }
            set {
                // An empty value stores rule A rather than null.
                if (value.Equals("")) {
                    __detail.PRoutingDInsp.QTRule = EnumQTRule.A;
                    return;
                }
                int _value;
                _value = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumQTRule, value);
                __detail.PRoutingDInsp.QTRule = (EnumQTRule)_value;
            }
        }
        
	      protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml) {
            // The schema name is set before the null check so the out parameter is always
            // assigned; with no detail the page gets empty data and still reports success.
            schemaName = "SF01006_InspHead";
            if (Object.Equals(__detail, null)) {
                dataXml = "";
                return true;
            }
            XmlDataCreator _dataCreator;
            _dataCreator = new XmlDataCreator();
            _dataCreator.NewDataRow();
            _dataCreator.AddData("QTMethod", QTMethod);
            _dataCreator.AddData("DtMethod", DtMethod);
            _dataCreator.AddData("DtRate", DtRate);
            _dataCreator.AddData("DtNum", DtNum);
            _dataCreator.AddData("DtStyle", DtStyle);
            _dataCreator.AddData("ProjectCode", ProjectCode);
            _dataCreator.AddData("QtLevel", QtLevel);
            _dataCreator.AddData("AqlVal", AqlVal);
            // DtUnit is read before UnitName because the DtUnit getter may write the unit into the
            // record, which UnitName then needs to find a value.
            _dataCreator.AddData("DtUnit", DtUnit);
            _dataCreator.AddData("UnitName", UnitName);
            _dataCreator.AddData("GroupCode", GroupCode);
            _dataCreator.AddData("GroupType", GroupType);
            _dataCreator.AddData("CstDtCode", CstDtCode);
            _dataCreator.AddData("QtRule", QtRule);
            _dataCreator.AddData("OpTransType", OpTransType);
            // An empty editprop column is added to the row along with the data columns.
            _dataCreator.AddData("editprop","");
            _dataCreator.EndDataRow();
            dataXml = _dataCreator.PushData();
            return true;
        }
        
  
	      protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml) {
		        // Detail schema with empty data, matching the zero detail count.
		        schemaName="SF03001Detail";
		        dataXml="";
		        return true;
	      }

        public override void InitEntryData(object data) {
            Hashtable _hbtr;
            // Entry data must be a Hashtable holding "PRoutingEntity" and a boxed int under "Row";
            // other types fail these casts with InvalidCastException.
            _hbtr = ((Hashtable)(data));
            __PRoutingEntity = ((PRoutingEntity)(_hbtr["PRoutingEntity"]));
            // The copy is taken before __detail is bound, so it shows the state at entry, before
            // any edit made on this page.
            __copyData = ((SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs)(__PRoutingEntity.InstancePRouting.DataObject.Copy()));
            CurrentId = ((int)(_hbtr["Row"]));
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }

        public override bool QueryClose(bool isOk, out object data) {
            Hashtable _ht;
            _ht = new Hashtable();
            // The copy is handed back whether the user confirmed or cancelled.
            _ht["EntityDataSet"] = __copyData;
            data = _ht;
            if (isOk) {
		            try{
		                // Only a confirmed close is checked; a RowStructureIntegrityException
		                // makes it return false, and any other exception propagates.
		                __detail.PRoutingDInsp.CheckStructureIntegrity();
		            }catch(SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException){
		              return false;}
            }
            return true;
        }

        public override SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData IsEntryDataRequired {
            // Required marks that this page needs entry data, which InitEntryData supplies.
            get{return SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData.Required;}
        }


        public void LoadFirst() 
        {
            // Each Load method throws UFNoDataException when the move is impossible, leaving
            // CurrentId and __detail unchanged.
            if ((CurrentId==0)) 
            {
                throw new UFNoDataException();
            }
            CurrentId = 0;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }
        
        public void LoadNext() 
        {
            // With 3 details and CurrentId 2, 2 >= 2 throws; at 1 it moves to 2.
            if ((CurrentId >= (__PRoutingEntity.PRouting.PRoutingDetails.Count-1))) 
            {
                throw new UFNoDataException();
            }
            CurrentId = CurrentId + 1;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }
        
        public void LoadById(int Id) 
        {
            // Valid ids run from 0 to Count-1, e.g. with 3 details, 3 throws and 2 loads the last
            // one.
            if ((Id < 0) || (Id >= __PRoutingEntity.PRouting.PRoutingDetails.Count)) 
            {
                throw new UFNoDataException();
            }
            CurrentId = Id;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }
        
        public void LoadPrev() 
        {
            if ((CurrentId <= 0)) 
            {
                throw new UFNoDataException();
            }
            CurrentId = CurrentId - 1;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }
        
        public void LoadLast() 
        {
            // Throws only when already on the last row, e.g. at 4 of 5; otherwise it jumps to
            // Count-1.
            if ((CurrentId == (__PRoutingEntity.PRouting.PRoutingDetails.Count-1))) 
            {
                throw new UFNoDataException();
            }
            CurrentId = __PRoutingEntity.PRouting.PRoutingDetails.Count-1;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }
        
        public IDataLoad DataLoader {
            get {
                // The page is its own loader, so navigation calls come back to the Load methods
                // here.
                return this;
            }
        }
        
        public void New() 
        {
        }
        
        public void Edit() 
        {
            // Only switches the editing mode, without touching the detail data.
            this._BillEditingMode = EnumBillEditingMode.Editing;
        }
        
        public void DeleteDetail(int row)
        { 
        }
        
        public void Delete() 
        {
        }
        
        public int Save() 
        {
            // Return codes: -1 when no detail is bound, 0 for a blank detail with no integrity
            // check, and 1 once CheckStructureIntegrity passes. Integrity exceptions propagate to
            // the caller.
            if(Object.Equals(__detail, null))
                return -1;
            try {
                if (__detail.IsBlank()) {
                    return 0;
                }
                __detail.CheckStructureIntegrity();
            }
            catch (System.NullReferenceException objectNullError) {
                // A NullReferenceException from the detail is wrapped in UFRunTimeException,
                // keeping the original as the inner exception.
                throw new UFRunTimeException("the bom entity object is null", objectNullError);
            }
            return 1;
        }

        public virtual void Undo() { }

        #region IDataLoad 成员

        void IDataLoad.LoadById(object Id) {
            // The object id is unboxed to int, so a non-int value throws InvalidCastException
            // before the bounds check.
            LoadById((int)(Id));
        }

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

		    object IDataLoad.CurrentId
        {
            get
            {
                // The interface view boxes and unboxes the same int index, so both views read and
                // write __currentId.
                return (this).CurrentId;
            }
            set
            {
                (this).CurrentId = ((int)(value));
            }
        }
        #endregion
    }
}
