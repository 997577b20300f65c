/*
 * Builds the data model behind a routing bill. A MoRouting entity, created here or loaded through
 * SFExecutor, holds the editable head and detail rows. A separately fetched order DataSet supplies
 * read-only head values such as codes, dates, quantities and the part. The head and detail XML are
 * produced by reading string properties, and every detail property acts on the row named by
 * _CurrentDetailPropertyRow, so that index must be set before they are used. After each load the
 * entity is given the order's part and quantity, and the quantity is copied into the first shift
 * of every detail. Save sends changes through SFExecutor, may record a variation, and then reloads
 * the saved record by id.
 */
namespace SelsaRo.U8.SF.UIP {
    using System;
    using System.Collections;
    using System.Data;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.Framework.LoginContext;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.SF.BE;
    using SelsaRo.U8.WELNOREN;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.MO;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.DP;
    using static SelsaRo.U8.WELNOREN.DP.DPObject;
    using SelsaRo.U8.WELNOREN.Exceptions;
    using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
    using SelsaRo.U8.WELNORENCommon.GSetup;
    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.MO.BE;
    
    /// <summary>
    /// 委外工序运行卡
    /// 提供委外工序运行卡的数据模型
    /// </summary>
    public class FC02003 : DPBill, IPageUpDown, IDataLoad, IBillCommand {
        
        /// <summary>
        /// The routing entity being viewed or edited. It is null until New or a load succeeds, and
        /// a load that finds no data sets it back to null; members that dereference it without a
        /// check then throw NullReferenceException.
        /// </summary>
        private MoRouting __moRouting;
        
        /// <summary>
        /// Order data for the entity's MoDId, always read through row 0 of table 0. SetMoId and
        /// each head XML build clear and refill it; the load methods read it but never refresh it.
        /// </summary>
        private DataSet __orderdata;

        /// <summary>
        /// Per-operation delete flags for the current MoRoutingId. They are fetched at the start of
        /// each detail XML build and searched by _getdeleteflag.
        /// </summary>
        private DataSet __deleteflag;

        /// <summary>
        /// Id of the loaded record. -1 means none, and failed loads reset it to that value.
        /// </summary>
        private int __currentId = -1;
        
        /// <summary>
        /// Passes "SFC" to the DPBill base. New or one of the load methods must run before members
        /// that use the entity.
        /// </summary>
        public FC02003() : 
                base("SFC") {
        }
        
        public string MoCode {
            get {
                if ((this.__orderdata != null)) {
                    // Convert.ToString turns a DBNull column into an empty string, so a missing
                    // code reads as "", the same as absent order data.
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["MoCode"]);
                }
                return "";
            }
        }
        
        public void SetMoId(string MoCode, string MoSeq) {
            // Converting MoSeq comes first, so a non-numeric MoSeq throws FormatException before
            // the entity or the order data changes.
            this.__moRouting.SetMoId(MoCode, System.Convert.ToInt32(MoSeq));
			// The order data is cleared before the MoDId check. If the new code pair resolves no
			// MoDId, no order data from the previous order survives the switch.
			this.__orderdata=null;
			if(!this.__moRouting.IsPropertyNull("MoDId")){
				this.__orderdata=SFExecutor.BFSfcProcess_GetOrderDataByMoDId(this.__moRouting.MoDId, this);
				// Part and MoQty are taken from the order row fetched on the line above, so the
				// entity matches the newly chosen order.
				this.__moRouting.Part=this.Part;
				this.__moRouting.MoQty=System.Convert.ToDecimal(this.MoQty);
				// Only the first shift of each detail receives the order quantity, and details
				// with no shifts are skipped. For example, MoQty "250" sets 250 on shift 0 of
				// every detail that has at least one shift.
				for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
					if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
						this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
					}
				}
			}
        }
        
        public string MoSeq {
            get {
                if ((this.__orderdata != null)) {
                    // SortSeq passes through Convert.ToInt32, so a stored 3.0 shows as "3" rather
                    // than "3.0". Fractions are rounded by Convert's banker's rounding.
                    return System.Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["SortSeq"]).ToString();
                }
                return "";
            }
        }
        
        public string MoDId {
            get {
                string MoDId="";
                // Reads the entity rather than the order data and checks the entity for null. It
                // returns "" before any New or load instead of throwing.
                if((this.__moRouting!=null) && (!this.__moRouting.IsPropertyNull("MoDId"))){
                    MoDId=this.__moRouting.MoDId.ToString();
                }
                return MoDId;
            }
        }
        public string SoCode {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["SoCode"]);
                }
                return "";
            }
        }
        
        public string SoSeq {
            get {
				int nSeq=0;
				if ((this.__orderdata != null)) {
					nSeq=System.Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["SoSeq"]);
					// A sequence of 0 is shown as blank, so "" means either there is no order data
					// or the sequence is zero.
					if(nSeq!=0)
						return nSeq.ToString();
				}
                return "";
            }
        }
        
        public string SoType {
            get {
                if ((this.__orderdata != null)) {
                    // The stored integer is cast to EnumSoType and turned into display text by
                    // _GetDisplayValue.
                    return this._GetDisplayValue(((EnumSoType)(System.Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["SoType"]))));
                }
                return "";
            }
        }
        
        private int OpScheduleType {
            get {
                if ((this.__orderdata != null)) {
                    // Falls back to 1 when there is no order data. Save passes this value to
                    // BFSfcProcess_MoRoutingSave, while Delete passes a fixed 1 in the same
                    // position.
                    return System.Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["OpScheduleType"]);
                }
                return 1;
            }
        }
        
        public string PartId {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["PartId"]);
                }
                return "";
            }
        }
        
        public PartRefItem Part {
            get {
                // PartId is "" both when the order data is absent and when the PartId column is
                // DBNull; either case yields null. Otherwise PartRef resolves the item on every
                // read, and a non-numeric id throws FormatException.
                if (this.PartId == "") {
					return null;
				}
				return PartRef.Instance[System.Convert.ToInt32(this.PartId)];
            }
        }
        
        public string FUCD {
            get {
                if ((this.__orderdata != null)) {
                    // Date columns go through Convert.ToDateTime and ToShortDateString, so the
                    // time of day is dropped and the format follows the current culture.
                    return Convert.ToDateTime(this.__orderdata.Tables[0].Rows[0]["FUCD"]).ToShortDateString();
                }
                return "";
            }
        }
        
        public string FUSD {
            get {
                if ((this.__orderdata != null)) {
                    // Reads the order's StartDate column. Save converts this string back into a
                    // DateTime to fill empty detail start dates.
                    return Convert.ToDateTime(this.__orderdata.Tables[0].Rows[0]["StartDate"]).ToShortDateString();
                }
                return "";
            }
        }
        
        public string LUCD {
            get {
                if ((this.__orderdata != null)) {
                    // Reads the order's DueDate column. Save uses it to fill empty detail due
                    // dates.
                    return Convert.ToDateTime(this.__orderdata.Tables[0].Rows[0]["DueDate"]).ToShortDateString();
                }
                return "";
            }
        }
        
        public string LUSD {
            get {
                if ((this.__orderdata != null)) {
                    return Convert.ToDateTime(this.__orderdata.Tables[0].Rows[0]["LUSD"]).ToShortDateString();
                }
                return "";
            }
        }
        
        public string MoQty {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["Qty"]);
                }
                // Defaults to "0" rather than "". This lets __detailDOpCode and __detailDAuxMoQty
                // pass it to Convert.ToDecimal even without order data.
                return "0";
            }
        }
        
        public string AuxUnitCode {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["AuxUnitCode"]);
                }
                return "";
            }
        }
        
        public string AuxUnitName {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["AuxUnitName"]);
                }
                return "";
            }
        }
        
        public string AuxQty {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["AuxQty"]);
                }
                return "";
            }
        }
        
        public string AuxDailyQty {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["AuxDailyQty"]);
                }
                return "";
            }
        }
        
        public string ChangeRate {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["ChangeRate"]);
                }
                return "";
            }
        }
        
        public string MoLotCode {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["MoLotCode"]);
                }
                return "";
            }
        }
        
        public string Days {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["Days"]);
                }
                return "";
            }
        }
        
        public string InvCode {
            get {
				string InvCode="";
				// The inventory values below come from the resolved Part, not from the order row.
				// Each reads "" when BASBEValidater rejects the part, which includes a null part.
				if(BASBEValidater.IsValidPart(this.Part)){
					InvCode=this.Part.InvCode;
				}
				return InvCode;
            }
        }
        
        public string GetInvFreeProperty(int index) {
			string property="";
			if((this.__orderdata!=null)){
				// The column name is "Free" plus the index, so index 3 reads column "Free3". The
				// head XML asks for indexes 1 through 10.
				property=Convert.ToString(this.__orderdata.Tables[0].Rows[0]["Free"+index]);
			}
			return property;
        }
        
        public string GetInvDefineProperty(int index) {
			string property="";
			if(BASBEValidater.IsValidPart(this.Part)){
				// Reads InvDefined on the part's inventory at the given index. The head XML asks
				// for indexes 1 through 16.
				property=this.Part.Inventory.InvDefined[index].ToString();
			}
			return property;
        }
        
        public string InvName {
            get {
				string InvName="";
				if(BASBEValidater.IsValidPart(this.Part)){
					InvName=this.Part.Inventory.InvName;
				}
				return InvName;
            }
        }
        
        public string InvStd {
            get {
				string InvStd="";
				if(BASBEValidater.IsValidPart(this.Part)){
					InvStd=this.Part.Inventory.InvStd;
				}
				return InvStd;
            }
        }
        
        public string InvAddCode {
            get {
				string InvAddCode="";
				if(BASBEValidater.IsValidPart(this.Part)){
					InvAddCode=this.Part.Inventory.InvAddCode;
				}
				return InvAddCode;
            }
        }
        
        public string InvUnit {
            get {
				string InvUnit="";
				if(BASBEValidater.IsValidPart(this.Part)){
					// Reads the unit name from the inventory's ComMetricUnit.
					InvUnit=this.Part.Inventory.ComMetricUnit.UnitName;
				}
				return InvUnit;
            }
        }

        public string ChangRate {
            get {
				string ChangRate="";
				if(BASBEValidater.IsValidPart(this.Part)){
					// Unlike ChangeRate, which reads the order row, this reads the rate of the
					// inventory's ComMetricUnit. It stays "" when that rate is null.
					if(this.Part.Inventory.ComMetricUnit.IsPropertyNull("ChangeRate")==false)
					   ChangRate=this.Part.Inventory.ComMetricUnit.ChangeRate.ToString();
				}
				return ChangRate;
            }
        }
        
        public string DailyQty {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["DailyQty"]);
                }
                return "";
            }
        }
        
        public ProLineRefItem Proline {
            get {
                if (this.__orderdata == null) {
                    return null;
                }
                // A WcID of 0 counts as no production line and yields null. Any other id is
                // resolved through ProLineRef.
                int intProLineId = System.Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["WcID"]);
                if(intProLineId == 0)
                {
                    return null;
                }
                return ProLineRef.Instance[intProLineId];
            }
        }
        
        public string LineCode {
            get {
                // Returns "" when BASBEValidater rejects the line, which includes a null Proline.
                if( BASBEValidater.IsValidProLine(this.Proline) ){
                    return Proline.WcCode.ToString();
                }
                return "";
            }
        }
      
        public string GetDefineProperty(int index) {
            // Reads the entity's head-level user-defined items. The head XML asks for indexes 1
            // through 16.
            return this.__moRouting.UserDefinedItem[index].ToString();
        }
        
        public void SetDefineProperty(int index, string val) {
            // Stores the raw string with no conversion or empty-to-null handling.
            this.__moRouting.UserDefinedItem[index] = val;
        }
        public string VTid {
            get {
                string VTid="";
                if (!this.__moRouting.IsPropertyNull("VTid")) {
					VTid=this.__moRouting.VTid.ToString();
                }
                return VTid;
            }
            set {
				// Setting "" stores null. Any other text goes through Convert.ToInt32, so
				// non-numeric input throws FormatException.
				if (value.Equals("")) {
				    this.__moRouting.SetPropertyNull("VTid");
				    return;
				}
				this.__moRouting.VTid =System.Convert.ToInt32(value);
            }
        }
        
        public string CreateUser {
            get {
                // Returns "" when there is no common item or no creator.
                if (this.__moRouting.CommonItem == null || this.__moRouting.CommonItem.IsPropertyNull("CreateUser"))
                    return string.Empty;
				string sUserId = this.__moRouting.CommonItem.CreateUser;
				// Shows the user's name when UserRef knows the stored id and that user has a name.
				// Otherwise it falls back to the raw id.
				UserRefItem user = UserRef.Instance[sUserId];
				if(BASBEValidater.IsValidUser(user) && user.IsPropertyNull("UserName")==false){
					return user.UserName;
				}
				return sUserId;
            }
        }
        public string CreateDate {
            get {
                if ((this.__moRouting.CommonItem.IsPropertyNull("CreateDate") == false)) {
                    // ToLongDateString formats the date according to the current culture;
                    // ModifyDate does the same.
                    return this.__moRouting.CommonItem.CreateDate.ToLongDateString();
                }
                return "";
            }
        }
        public string ModifyUser {
            get {
                if(this.__moRouting.CommonItem==null || this.__moRouting.CommonItem.IsPropertyNull("ModifyUser"))
                    return string.Empty;
				string sUserId=this.__moRouting.CommonItem.ModifyUser;
				// Uses the same lookup as CreateUser: the user's name when it is known and
				// present, otherwise the stored id.
				UserRefItem user = UserRef.Instance[sUserId];
				if(BASBEValidater.IsValidUser(user) && user.IsPropertyNull("UserName")==false){
					return user.UserName;
				}
				return sUserId;
            }
        }
        public string ModifyDate {
            get {
                if ((this.__moRouting.CommonItem.IsPropertyNull("ModifyDate") == false)) {
                    return this.__moRouting.CommonItem.ModifyDate.ToLongDateString();
                }
                return "";
            }
        }
        
        public string DepCode {
            get {
                if ((this.__orderdata != null)) {
                    return this.__orderdata.Tables[0].Rows[0]["DepCode"].ToString();
                }
                return "";
            }
        }
        
        public string DepName {
            get {
                if ((this.__orderdata != null)) {
                    return this.__orderdata.Tables[0].Rows[0]["DepName"].ToString();
                }
                return "";
            }
        }
        
        public string Status {
            get {
                //单据和订单都不存在则返回未知
                if ((this.__orderdata != null)) {
                    // The stored integer is cast to EnumStatus for display. Without order data the
                    // text for EnumStatus.Uncheck is returned.
                    return this._GetDisplayValue(((EnumStatus)(System.Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["Status"]))));
                }
                else {
                    return this._GetDisplayValue(EnumStatus.Uncheck);
                }
            }
        }
        
        public string MoRoutingId {
            get {
                // Reads the entity with no null check, so it throws before New or a successful
                // load.
                return this.__moRouting.MoRoutingId.ToString();
            }
        }
        
        public string BasEngineerFigNo {
            get {
				string BasEngineerFigNo="";
				// Needs both a valid part and a non-null BasEngineerFigNo on it; otherwise it
				// returns "".
				if(BASBEValidater.IsValidPart(this.Part) && this.Part.IsPropertyNull("BasEngineerFigNo")==false){
					BasEngineerFigNo=this.Part.BasEngineerFigNo;
				}
				return BasEngineerFigNo;
            }
        }
        
        public string SourceMoCode {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["SourceMoCode"]);
                }
                return "";
            }
        }
        
        public string SourceMoSeq {
            get {
                if ((this.__orderdata != null)) {
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["SourceMoSeq"]);
                }
                return "";
            }
        }
        
        public string SourceScrapCode {
            get {
                if ((this.__orderdata != null)) {
                    // SourceScrapCode is filled from the order row's SourceQCCode column.
                    return System.Convert.ToString(this.__orderdata.Tables[0].Rows[0]["SourceQCCode"]);
                }
                return "";
            }
        }
        
        public string QualifiedInQty {
            get {
                if ((this.__orderdata != null)) {
                    // DataRow values use ToString, and a DBNull value gives "".
                    return this.__orderdata.Tables[0].Rows[0]["QualifiedInQty"].ToString();
                }
                return "";
            }
        }
        
        protected override int _DetailCount {
            get {
                // The detail row count comes straight from the entity's detail collection.
                return this.__moRouting.MoRoutingDetails.Count;
            }
        }
        
        private string __detailDOpSeq {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				string sOpSeq="";
                // The stored OpSeq is normalized with Utils.GetFormatNum. Outside Query mode the
                // formatted text is written back, so merely reading this in New or Edit mode can
                // change the entity.
                if((dShift.IsPropertyNull("OpSeq")==false)){
					sOpSeq=Utils.GetFormatNum(dShift.OpSeq);
				    if(this._BillEditingMode!=EnumBillEditingMode.Query){
						dShift.OpSeq=sOpSeq;
                    }
                }
				return sOpSeq;
            }
            set {
				// Text that Utils.IsValidNum rejects is ignored and the existing OpSeq is kept.
				if(Utils.IsValidNum(value)==false){
					return;
				}
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				dShift.OpSeq=Utils.GetFormatNum(value);
				if(dShift.IsPropertyNull("OpSeq")==false){
					// After a new sequence is stored, LtRate is recomputed from GetPreLtRate for
					// that sequence, replacing any rate entered earlier.
					dShift.LtRate=this.__moRouting.MoRoutingDetails.GetPreLtRate(dShift.OpSeq);
				}
            }
        }
        
        private string __detailDOpCode {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if(BASBEValidater.IsValidOperation(dShift.Operation )){
					return dShift.Operation.OpCode;
				}
				return "";
            }
            set {
                SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				// SetOperationId resolves the operation from the code, using the order quantity
				// and part. The row description is then overwritten with that operation's
				// description, and an unresolved operation gives "", which clears Description.
				dShift.SetOperationId(value, System.Convert.ToDecimal(MoQty),this.Part);
				this.__detailDDescription = this.__detailDOpDescription;
            }
        }
        
        private string __detailDMoRoutingDId {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                // Returns "" while the row has no MoRoutingDId.
                if((!dShift.IsPropertyNull("MoRoutingDId"))){
                    return dShift.MoRoutingDId.ToString();
                }
                return "";
            }
        }
        
        private string __detailDOpDescription {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if(BASBEValidater.IsValidOperation(dShift.Operation )){
					return dShift.Operation.Description;
				}
				return "";
            }
        }
        
        private string __detailDDescription {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if((dShift.IsPropertyNull("Description")==false)){
					return dShift.Description;
				}
				return "";
            }
            set {
                SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				// "" stores null rather than an empty string. The same convention applies to the
				// dates, quantities, remark and vendor below.
				if( value.Equals("")){
				    dShift.SetPropertyNull("Description");
				    return;
				}
				dShift.Description=value;
            }
        }
        
        private string __detailDWcCode {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if(BASBEValidater.IsValidWorkCenter(dShift.WorkCenter)){
					return dShift.WorkCenter.WcCode;
				}
				return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				// The entity resolves the work center from the code through SetWcId. The getter
				// shows "" until BASBEValidater accepts the result.
				dShift.SetWcId(value);
            }
        }
        
        private string __detailDWcDescription {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if(BASBEValidater.IsValidWorkCenter(dShift.WorkCenter)){
					return dShift.WorkCenter.Description;
				}
				return "";
            }
        }
        
        private string __detailDSubFlag {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if((dShift.IsPropertyNull("SubFlag")==false)){
					// A null SubFlag is shown as false.
					return this._GetDisplayValue(dShift.SubFlag);
				}
				return this._GetDisplayValue(false);
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				dShift.SubFlag=this._GetBoolValue(value);
				// Switching the flag off also clears SVendorCode, so any vendor already entered is
				// dropped.
				if(!dShift.SubFlag){
					dShift.SetPropertyNull("SVendorCode");
				}
            }
        }
        
        private string __detailDSVendorCode {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if((dShift.IsPropertyNull("SVendorCode")==false)){
					return dShift.SVendorCode;
				}
				return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				// A vendor is refused (stored as null) when the value is empty or SubFlag is off,
				// so SubFlag must be set before the vendor code.
				if( value.Equals("") || !dShift.SubFlag){
				    dShift.SetPropertyNull("SVendorCode");
				    return;
				}
				dShift.SVendorCode=value;
				// The entered code is stored first so the entity can resolve Vendor from it. It is
				// then replaced by that vendor's own VenCode.
				dShift.SVendorCode=dShift.Vendor.VenCode;
            }
        }
        
        private string __detailDVenName {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				// Returns the vendor name only when BASBEValidater accepts the resolved vendor.
				if(BASBEValidater.IsValidVendor(dShift.Vendor)){
					return dShift.Vendor.VenName;
				}
				return "";
            }
        }
        
        private string __detailDStartDate {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("StartDate")==false)){
                    return dShift.StartDate.ToShortDateString();
                }
                return "";
            }
            set {
				// Text that Utils.IsDateTimeString rejects is ignored. Accepted text is parsed by
				// Convert.ToDateTime under the current culture; DueDate follows the same steps.
				if(Utils.IsDateTimeString(value)==false){
					return;
				}
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if( value.Equals("")){
				    dShift.SetPropertyNull("StartDate");
				    return;
				}
				dShift.StartDate=System.Convert.ToDateTime(value);
            }
        }
        
        private string __detailDDueDate {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("DueDate")==false)){
                    return dShift.DueDate.ToShortDateString();
                }
                return "";
            }
            set {
				if(Utils.IsDateTimeString(value)==false){
					return;
				}
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if( value.Equals("")){
				    dShift.SetPropertyNull("DueDate");
				    return;
				}
				dShift.DueDate=System.Convert.ToDateTime(value);
            }
        }
        
        private string __detailDQualifiedQty {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("QualifiedQty")==false)){
                    return dShift.QualifiedQty.ToString();
                }
                return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				// Non-empty text goes through Convert.ToDecimal, so non-numeric input throws
				// FormatException. RefusedQty and ScrapQty behave the same way.
				if( value.Equals("")){
				    dShift.SetPropertyNull("QualifiedQty");
				    return;
				}
				dShift.QualifiedQty=System.Convert.ToDecimal(value);
            }
        }
        
        private string __detailDRefusedQty {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("RefusedQty")==false)){
                    return dShift.RefusedQty.ToString();
                }
                return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if( value.Equals("")){
				    dShift.SetPropertyNull("RefusedQty");
				    return;
				}
				dShift.RefusedQty=System.Convert.ToDecimal(value);
            }
        }
        
        private string __detailDScrapQty {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("ScrapQty")==false)){
                    return dShift.ScrapQty.ToString();
                }
                return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if( value.Equals("")){
				    dShift.SetPropertyNull("ScrapQty");
				    return;
				}
				dShift.ScrapQty=System.Convert.ToDecimal(value);
            }
        }
        
        private string __detailDLtRate {
            get {
                SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				// A null rate is filled in on read, in every editing mode including Query. It
				// comes from GetPreLtRate when OpSeq is set and is 0 otherwise.
				if(dShift.IsPropertyNull("LtRate")){
					if(dShift.IsPropertyNull("OpSeq")==false){
						dShift.LtRate=this.__moRouting.MoRoutingDetails.GetPreLtRate(dShift.OpSeq);
					}
					else{
						dShift.LtRate=0;
					}
				}
				return dShift.LtRate.ToString();
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				// An emptied rate is stored as 0, not as null.
				if(value.Equals(""))
				{
					dShift.LtRate=0;
					return;
				}
				dShift.LtRate=System.Convert.ToDecimal(value);
            }
        }
        
        private string __detailDRemark {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                // Returns "" while Remark is null; the setter below stores "" as null.
                if((!dShift.IsPropertyNull("Remark"))){
                    return dShift.Remark;
                }
                return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if(value.Equals(""))
				{
				    dShift.SetPropertyNull("Remark");
				    return;
				}
				dShift.Remark=value;
            }
        }
        
        private string __detailDDeleteFlag {
            get {
				// Asks the server, row by row, whether the order allows deleting the formatted
				// OpSeq. "0" is returned when it does and "1" when it does not.
				if(SFExecutor.BFSfcProcess_CanDeleteByOrder(__moRouting.MoDId, this.__detailDOpSeq, this)){
					return "0";
				}
				return "1";
            }
        }
        
        private string __GetDetailDDefineProperty(int index) {
			SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
			// Reads a user-defined item on the current detail row. The detail XML asks for indexes
			// 22 through 37.
			return dShift.UserDefinedItem[index].ToString();
        }
        
        private void __SetDetailDDefineProperty(int index, string val) {
            SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
			// Stores the raw string on the current detail row without conversion.
			dShift.UserDefinedItem[index]=val;
        }

        private string __detailDAuxQualifiedQty {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                // The qualified quantity is divided by the row's ChangeRate, so 120 over 12 gives
                // "10". The result is blank if either value is null, and a ChangeRate of 0 throws
                // DivideByZeroException.
                if((dShift.IsPropertyNull("QualifiedQty")==false) && (dShift.IsPropertyNull("ChangeRate")==false)){
                    return (dShift.QualifiedQty / dShift.ChangeRate).ToString();
                }
                return "";
            }
        }

        private string __detailDAuxMoQty {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("ChangeRate")==false)){
                    // The order quantity is divided by the row's ChangeRate, so MoQty "250" and
                    // rate 2 give "125". Without order data MoQty is "0", which gives "0".
                    return (System.Convert.ToDecimal(this.MoQty) / dShift.ChangeRate).ToString();
                }
                return "";
            }
        }
        
        private string __detailDIsReport {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("ReportFlag")==false)){
                    // Tests ReportFlag for null but reads IsReportPoint. A null flag is shown as
                    // true.
                    return this._GetDisplayValue(dShift.IsReportPoint);
                }
                return this._GetDisplayValue(true);
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				dShift.IsReportPoint=this._GetBoolValue(value);
            }
        }
        
        private string __detailDIsBF {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("BFFlag")==false)){
                    // A null BFFlag is shown as false.
                    return this._GetDisplayValue(dShift.IsBF);
                }
                return this._GetDisplayValue(false);
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				dShift.IsBF=this._GetBoolValue(value);
            }
        }

        // 第一行不可更改。
        private string __detailDCanModify {
            get {
				// isFirst is true only on the row whose OpSeq equals the lowest in the collection.
				// With sequences 10, 20 and 30 that is the row holding 10, and IsUpdate uses this
				// to return "0" for rows that may not be changed.
				bool isFirst=this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow].OpSeq==this.__moRouting.MoRoutingDetails.GetMinOpSeq();
				if(this.__moRouting.MoRoutingDetails.IsUpdate(this._CurrentDetailPropertyRow, isFirst)==false){
					return "0";
				}
				return "1";
            }
        }
        
        private string __detailDIsFee {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("FeeFlag")==false)){
                    // A null FeeFlag is shown as true.
                    return this._GetDisplayValue(dShift.IsFee);
                }
                return this._GetDisplayValue(true);
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				dShift.IsFee=this._GetBoolValue(value);
            }
        }
        
        private string __detailDIsPlanSub {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("PlanSubFlag")==false)){
                    // A null PlanSubFlag is shown as false.
                    return this._GetDisplayValue(dShift.IsPlanSub);
                }
                return this._GetDisplayValue(false);
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				dShift.IsPlanSub=this._GetBoolValue(value);
            }
        }
        
        private string __detailDDeliverDays {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("DeliveryDays")==false)){
                    return dShift.DeliveryDays.ToString();
                }
                return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if( value.Equals("")){
				    // An emptied value is stored as 0, not null, so the cell reads back as "0".
				    dShift.DeliveryDays = 0;
				    return;
				}
				dShift.DeliveryDays=System.Convert.ToInt32(value);
            }
        }
        
        private string __detailDOpUnitCode {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                // Tests AuxUnitCode for null but returns OpUnitCode.
                if((dShift.IsPropertyNull("AuxUnitCode")==false)){
                    return dShift.OpUnitCode.ToString();
                }
                return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if( value.Equals("")){
				    // Clearing the unit also clears ChangeRate, so no rate is left without a unit.
				    dShift.SetPropertyNull("AuxUnitCode");
				    dShift.SetPropertyNull("ChangeRate");
				    return;
				}
				dShift.OpUnitCode=value;
				// The entered code is stored first so the entity can resolve ComMetricUnit. It is
				// then replaced by that unit's UnitCode.
				dShift.OpUnitCode=dShift.ComMetricUnit.UnitCode ;
            }
        }
        
        private string __detailDOpUnitName {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("AuxUnitCode")==false)){
                    // Shows the name of the resolved ComMetricUnit only while AuxUnitCode is set.
                    return dShift.ComMetricUnit.UnitName.ToString();
                }
                return "";
            }
        }
        private string __detailDChangeRate {
            get {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
                if((dShift.IsPropertyNull("ChangeRate")==false)){
                    // The row's own ChangeRate; the auxiliary quantities above divide by this
                    // value.
                    return dShift.ChangeRate.ToString();
                }
                return "";
            }
            set {
				SelsaRo.U8.SF.BE.MoRoutingDetail dShift = this.__moRouting.MoRoutingDetails[this._CurrentDetailPropertyRow];
				if( value.Equals("")){
				    dShift.SetPropertyNull("ChangeRate");
				    return;
				}
				dShift.ChangeRate=System.Convert.ToDecimal(value);
            }
        }

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // schemaName is assigned before the null check because an out parameter must be set on
            // every path. A null entity gives empty data but still returns true.
            schemaName = "SF02003Head";
			if ((this.__moRouting == null)) {
				dataXml="";
                return true;
			}
			// The order data is refetched on every head build, following the same steps as
			// SetMoId. The head XML therefore reflects current server data, and the entity's Part,
			// MoQty and shift quantities are synced again.
			this.__orderdata=null;
			if(!this.__moRouting.IsPropertyNull("MoDId")){
				this.__orderdata=SFExecutor.BFSfcProcess_GetOrderDataByMoDId(this.__moRouting.MoDId, this);
				this.__moRouting.Part=this.Part;
				this.__moRouting.MoQty=System.Convert.ToDecimal(this.MoQty);
				for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
					if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
						this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
					}
				}
			}
            // One data row holds every head field, and each AddData name becomes a key in the
            // produced XML.
            XmlDataCreator xmlc = new XmlDataCreator();
            xmlc.NewDataRow();
            xmlc.AddData("MoCode", this.MoCode);
            xmlc.AddData("MoSeq", this.MoSeq);
            xmlc.AddData("PartId", this.PartId.ToString());
            xmlc.AddData("FUCD", this.FUCD);
            xmlc.AddData("FUSD", this.FUSD);
			xmlc.AddData("LUCD", this.LUCD);
			xmlc.AddData("LUSD", this.LUSD);
			xmlc.AddData("MoQty", this.MoQty);
            xmlc.AddData("InvCode", this.InvCode);
            xmlc.AddData("InvName", this.InvName);
            xmlc.AddData("InvStd", this.InvStd);
            xmlc.AddData("BasEngineerFigNo", this.BasEngineerFigNo);
            xmlc.AddData("InvAddCode", this.InvAddCode);
            xmlc.AddData("InvUnit", this.InvUnit);
            xmlc.AddData("Days", this.Days);
            xmlc.AddData("ChangRate", this.ChangRate);
            xmlc.AddData("DailyQty", this.DailyQty);
            xmlc.AddData("LineCode", this.LineCode);
            xmlc.AddData("MoDId", this.MoDId);
            xmlc.AddData("SoCode", this.SoCode);
            xmlc.AddData("SoSeq", this.SoSeq);
            xmlc.AddData("SoType", this.SoType);
            // The entity's common item adds its standard fields through EntityCommonItemProxy,
            // with false as the flag.
            new EntityCommonItemProxy(this.__moRouting.CommonItem).AppendStandardXmlData(xmlc, false);
            xmlc.AddData("AuxQty", this.AuxQty);
            xmlc.AddData("AuxUnitCode", this.AuxUnitCode);
            xmlc.AddData("AuxUnitName", this.AuxUnitName);
            xmlc.AddData("ChangeRate", this.ChangeRate);
            xmlc.AddData("AuxDailyQty", this.AuxDailyQty);
            xmlc.AddData("MoLotCode", this.MoLotCode);
            xmlc.AddData("Status", this.Status);            
            xmlc.AddData("DepCode", this.DepCode);
            xmlc.AddData("DepName", this.DepName);
            xmlc.AddData("MoRoutingId", this.MoRoutingId);            
            // Keys are numbered from 1: InvFree_1 to InvFree_10, then InvDefine_1 to InvDefine_16
            // and Define_1 to Define_16.
            for (int i = 1; (i <= 10); i++) {
                xmlc.AddData(("InvFree_" + i), this.GetInvFreeProperty(i));
            }
            for (int j = 1; (j <= 16); j++) {
                xmlc.AddData(("InvDefine_" + j), this.GetInvDefineProperty(j));
            }
            for (int k = 1; (k <= 16); k++) {
                xmlc.AddData(("Define_" + k), this.GetDefineProperty(k));
            }
            xmlc.AddData("VTid", this.VTid);
            xmlc.AddData("SourceMoCode", this.SourceMoCode);
            xmlc.AddData("SourceMoSeq", this.SourceMoSeq);
            xmlc.AddData("SourceScrapCode", this.SourceScrapCode);            
            xmlc.AddData("QualifiedInQty", this.QualifiedInQty);
            // editprop is always sent empty.
            xmlc.AddData("editprop", "");
            xmlc.EndDataRow();
            dataXml = xmlc.PushData();
            return true;            
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // schemaName is set first so it is assigned even when the entity is null and no rows
            // are produced.
            schemaName = "SF02003Detail";
            if ((this.__moRouting == null)) {
				dataXml="";
                return true;
			}
            XmlDataCreator xmlc = new XmlDataCreator();

			__deleteflag = null;
			// The delete flags are fetched once per build for the current MoRoutingId, not once
			// per row.
			__deleteflag = SFExecutor.BFSfcProcess_GetDeleteFlagFromOrder(__moRouting.MoRoutingId,this);

            //当前数据集行数
            int recordCount = this.__moRouting.MoRoutingDetails.Count;
            //循环当前数据集的每条记录
            for (int i = 0; i < recordCount; i++) {
                // This must come first. Every __detailD* property indexes MoRoutingDetails by
                // _CurrentDetailPropertyRow, so the values read below come from row i. The index
                // is left on the last row when the loop ends.
                this._CurrentDetailPropertyRow=i;
                xmlc.NewDataRow();
                // Reading OpSeq here, and LtRate below, can write formatted or defaulted values
                // back into the row, as described on those properties.
                xmlc.AddData("DOpSeq", this.__detailDOpSeq);
                xmlc.AddData("DOpCode", this.__detailDOpCode);
                xmlc.AddData("DDescription", this.__detailDDescription);
                xmlc.AddData("DWcCode", this.__detailDWcCode);
                xmlc.AddData("DWcDescription", this.__detailDWcDescription);
                xmlc.AddData("DSubFlag", this.__detailDSubFlag);
                xmlc.AddData("DSVendorCode", this.__detailDSVendorCode);
                xmlc.AddData("DVenName", this.__detailDVenName);
                xmlc.AddData("DStartDate", this.__detailDStartDate);
                xmlc.AddData("DDueDate", this.__detailDDueDate);
                xmlc.AddData("DQualifiedQty", this.__detailDQualifiedQty);
                xmlc.AddData("DRefusedQty", this.__detailDRefusedQty);
                xmlc.AddData("DScrapQty", this.__detailDScrapQty);
                xmlc.AddData("DLtRate", this.__detailDLtRate);
                xmlc.AddData("DRemark", this.__detailDRemark);
                // The flag comes from the prefetched __deleteflag table, matched by the formatted
                // OpSeq.
                xmlc.AddData("DDeleteFlag", this._getdeleteflag(this.__detailDOpSeq));
                xmlc.AddData("DMoRoutingDId", this.__detailDMoRoutingDId);
                xmlc.AddData("DIsBF", this.__detailDIsBF);
                xmlc.AddData("DIsFee", this.__detailDIsFee);
                xmlc.AddData("DIsPlanSub", this.__detailDIsPlanSub);
                xmlc.AddData("DIsReport", this.__detailDIsReport);
                xmlc.AddData("DDeliverDays", this.__detailDDeliverDays);
                xmlc.AddData("DOpUnitCode", this.__detailDOpUnitCode);
                xmlc.AddData("DOpUnitName", this.__detailDOpUnitName);
                xmlc.AddData("DChangeRate", this.__detailDChangeRate);
                xmlc.AddData("DAuxQualifiedQty", this.__detailDAuxQualifiedQty);
                xmlc.AddData("DAuxMoQty", this.__detailDAuxMoQty);
                xmlc.AddData("DCanModify", this.__detailDCanModify);
                // Sixteen detail user-defined items, keyed DDefine_22 to DDefine_37.
                for (int ii = 22; (ii <= 37); ii++) {
                    xmlc.AddData(("DDefine_" + ii), this.__GetDetailDDefineProperty(ii));
                }
                xmlc.AddData("editprop", "");
                xmlc.EndDataRow();
            }
            dataXml = xmlc.PushData();
            return true;
        }
		private string _getdeleteflag(string opseq){
			// Linear scan comparing column 0 as text with opseq. For a matching row, a column 1
			// value above 0 returns "0" and any other value returns "1". With rows ("20", 3) and
			// ("30", 0), opseq "20" gives "0" and "30" gives "1".
			for(int i=0;i<this.__deleteflag.Tables[0].Rows.Count;i++){
				if(opseq==this.__deleteflag.Tables[0].Rows[i][0].ToString()){
					if(System.Convert.ToDecimal(this.__deleteflag.Tables[0].Rows[i][1])>0)
						return "0";
					else return "1";
				}
			}
			// An operation missing from the table gives "1".
			return "1";
		}
        
       
        private int MomType {
            get {
                int MomType=0;
                // 0 when the entity has no MoDId. Otherwise MOMExecutor looks up the type for that
                // MoDId.
                if(this.__moRouting.IsPropertyNull("MoDId")==false){
                    MomType=MOMExecutor.BFMom_GetMomTypeByMoDId(this.__moRouting.MoDId, this);
                }
                return MomType;
            }
        }

        public void New() {
			// The mode is set first. A typed MoRoutingDs gets one new head row so the entity has a
			// head to edit; __orderdata and CurrentId are left as they were.
			this._BillEditingMode = EnumBillEditingMode.New;
			MoRoutingDs oDataSet = new MoRoutingDs();
            MoRoutingDs.MoroutingRow moRoutingHead = oDataSet.Morouting.NewMoroutingRow();
            oDataSet.Morouting.AddMoroutingRow(moRoutingHead);
            this.__moRouting = new MoRouting(oDataSet);
        }
        
        public void LoadById(int id) {
			MoRoutingDs moRoutingData = null;
			try{
				// LoadById asks the server for one record of EnumMoOrder.MO. UFArgumentException
				// is wrapped in UFRunTimeException.
				moRoutingData = SFExecutor.BFMoRouting_LoadData("LoadById", id, EnumMoOrder.MO, this);
			}
			catch(UFArgumentException e){
				//参数无效
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
			}
			catch(UFNoDataException e){
				//当前记录无数据
				this.__moRouting = null;
				// When no data is found, the entity and the id are cleared before rethrowing, so
				// the bill no longer holds the previous record.
				this.CurrentId = -1;
				throw e;
			}

			// Part and MoQty are copied only if order data already exists. It is not refreshed
			// here, so they come from the last SetMoId or head build until the next head build
			// syncs them again.
			this.__moRouting = new MoRouting(moRoutingData);
            if ((this.__orderdata != null)) {
                this.__moRouting.Part = this.Part;
            }
			if(this.__orderdata != null){
				this.__moRouting.MoQty = System.Convert.ToDecimal(this.MoQty);
			}

			for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
				if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
					this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
				}
			}

            // The loaded MoRoutingId becomes CurrentId, which LoadPrev, LoadNext, Undo and
            // ReRoutingPlan later pass back to the server.
            this.CurrentId = this.__moRouting.MoRoutingId;

            // Query mode stops __detailDOpSeq from writing formatted sequences back.
            this._BillEditingMode = EnumBillEditingMode.Query;
        }
        
        public void LoadFirst() {
			MoRoutingDs moRoutingData = null;
			try{
				// -1 stands in as the id because the "LoadFirst" mode does not look up a specific
				// record. The rest follows LoadById.
				moRoutingData = SFExecutor.BFMoRouting_LoadData("LoadFirst", -1, EnumMoOrder.MO, this);
			}
			catch(UFArgumentException e){
				//参数无效
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
			}
			catch(UFNoDataException e){
				//当前记录无数据
				this.__moRouting = null;
				// No data clears the entity and the id and rethrows, as in LoadById.
				this.CurrentId = -1;
				throw e;
			}
				
			this.__moRouting = new MoRouting(moRoutingData);
			if ((this.__orderdata != null)) {
				this.__moRouting.Part = this.Part;
			}
			if(this.__orderdata != null){
				this.__moRouting.MoQty = System.Convert.ToDecimal(this.MoQty);
			}
			
			for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
				if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
					this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
				}
			}

            this.CurrentId = this.__moRouting.MoRoutingId;

            this._BillEditingMode = EnumBillEditingMode.Query;
        }
        
        public void LoadLast() {
			MoRoutingDs moRoutingData = null;
			try{
				// Same as LoadFirst with the "LoadLast" mode.
				moRoutingData = SFExecutor.BFMoRouting_LoadData("LoadLast", -1, EnumMoOrder.MO, this);
			}
			catch(UFArgumentException e){
				//参数无效
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
			}
			catch(UFNoDataException e){
				//当前记录无数据
				this.__moRouting = null;
				// No data clears the entity and the id and rethrows, as in LoadById.
				this.CurrentId = -1;
				throw e;
			}
				
			//加载获取的当前记录数据
			this.__moRouting = new MoRouting(moRoutingData);
			if ((this.__orderdata != null)) {
				this.__moRouting.Part = this.Part;
			}
			if(this.__orderdata != null){
				this.__moRouting.MoQty = System.Convert.ToDecimal(this.MoQty);
			}
			
			for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
				if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
					this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
				}
			}
            
			this.CurrentId = this.__moRouting.MoRoutingId;
            
			this._BillEditingMode = EnumBillEditingMode.Query;
        }

        public void LoadPrev() {
            //当前记录的Id(本身最原始的Id)
            int CurrentId=-1;
			try{
			    // The current id is copied into a local before the server call.
			    CurrentId=this.CurrentId;
            }
            catch(System.SystemException e){
				//该属性的值无效。
			   throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFMoRouting_LoadData", e);
            }
            MoRoutingDs moRoutingData = null;
            //层级查找
            try{
                // The id is sent together with the current MoCode and MoSeq, which are "" without
                // order data. Only UFArgumentException is caught here, so a no-data exception
                // passes out with the entity and CurrentId unchanged.
                moRoutingData = SFExecutor.BFMoRouting_LoadData("LoadPrev", CurrentId, EnumMoOrder.MO, 
					this.MoCode, this.MoSeq, this);
            }
            catch(UFArgumentException e){
                //参数无效
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
            }

            //加载获取的当前记录数据
            this.__moRouting = new MoRouting(moRoutingData);
            // After the step, the same Part, MoQty and shift syncing as LoadById runs against the
            // existing order data.
            if ((this.__orderdata != null)) {
                this.__moRouting.Part = this.Part;
            }
			if(this.__orderdata != null){
				this.__moRouting.MoQty = System.Convert.ToDecimal(this.MoQty);
			}

			for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
				if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
					this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
				}
			}

            this.CurrentId = this.__moRouting.MoRoutingId;

            this._BillEditingMode = EnumBillEditingMode.Query;
        }
        
        public void LoadNext() {
            //当前记录的Id(本身最原始的Id)
			int CurrentId=-1;
			try{
			   // The current id is copied into a local before the server call.
			   CurrentId=this.CurrentId;
            }
            catch(System.SystemException e){
				//该属性的值无效。
			   throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFMoRouting_LoadData", e);
            }

            MoRoutingDs moRoutingData = null;
            //层级查找
            try{
                // Same as LoadPrev with the "LoadNext" mode. The current MoCode and MoSeq are
                // sent, and no-data exceptions are not caught here.
                moRoutingData = SFExecutor.BFMoRouting_LoadData("LoadNext", CurrentId, EnumMoOrder.MO, 
					this.MoCode, this.MoSeq, this);
            }
            catch(UFArgumentException e){
                //参数无效
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
            }

            //加载获取的当前记录数据
            this.__moRouting = new MoRouting(moRoutingData);
            // The same Part, MoQty and shift syncing as the other loads.
            if ((this.__orderdata != null)) {
                this.__moRouting.Part = this.Part;
            }
			if(this.__orderdata != null){
				this.__moRouting.MoQty = System.Convert.ToDecimal(this.MoQty);
			}

			for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
				if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
					this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
				}
			}
			
            this.CurrentId = this.__moRouting.MoRoutingId;

            this._BillEditingMode = EnumBillEditingMode.Query;
        }
        
        public void Edit() {
            // Only the mode changes. Outside Query mode, reading detail OpSeq values writes their
            // formatted form back.
            this._BillEditingMode = EnumBillEditingMode.Edit;
        }
        
        public void Delete() {
			// The entity's delete check runs before Delete marks the entity.
			this.__moRouting.MayDeleteAll();
			
			this.__moRouting.Delete();
			
			MoRoutingDs oDs = (MoRoutingDs)this.__moRouting.DataObject;
			// MOM parameters are loaded fresh, and their IsUpdMoDate is passed to the save call
			// together with 1 and 1. The bill is not reloaded afterwards.
			MomParameter pm = new MomParameter((MomParameterDs)MOMExecutor.BFMomParameter_LoadData(this));
            SFExecutor.BFSfcProcess_MoRoutingSave(oDs, pm.IsUpdMoDate,1,1, this);

            this._BillEditingMode = EnumBillEditingMode.Query;   
        }
        
        public void Undo() {
            int CurrentId=-1;
			try{
			    // The current id is copied into a local before reloading.
			    CurrentId=this.CurrentId;
            }
            catch(System.SystemException e){
				//该属性的值无效。
			   throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFMoRouting_LoadData", e);
            }

			MoRoutingDs moRoutingData = null;
			try{
				// Undo discards local edits by reloading CurrentId from the server, with the same
				// error handling as LoadById.
				moRoutingData = SFExecutor.BFMoRouting_LoadData("LoadById", CurrentId, EnumMoOrder.MO, this);
			}
			catch(UFArgumentException e){
				//参数无效
				throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
			}
			catch(UFNoDataException e){
				//当前记录无数据
				this.__moRouting = null;
				// No data clears the entity and the id and rethrows, as in LoadById.
				this.CurrentId = -1;
				throw e;
			}

			this.__moRouting = new MoRouting(moRoutingData);
			// The same Part, MoQty and shift syncing as the load methods.
			if ((this.__orderdata != null)) {
				this.__moRouting.Part = this.Part;
			}
			if(this.__orderdata != null){
				this.__moRouting.MoQty = System.Convert.ToDecimal(this.MoQty);
			}

			for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
				if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
					this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
				}
			}

            this.CurrentId = this.__moRouting.MoRoutingId;

            this._BillEditingMode = EnumBillEditingMode.Query;
        }

        /// <summary> 
        /// 保存表头已修改项及表体修改、删除项
        /// </summary>
        /// <returns>返回保存的记录的ID</returns>
        public int Save() {
		
			//更新每个工序的所有派工数量
			if(this.MoQty!="")
				this.__moRouting.MoRoutingDetails.UpdateBalMachiningQty(System.Convert.ToDecimal(this.MoQty));

			//为起始日期和结束日期赋值
			//为了传递给后台数据库进行处理
			if(this.__orderdata!=null){
				// Only with order data, empty detail dates are filled from the order head:
				// StartDate from FUSD and DueDate from LUCD. These pass through short date
				// strings, so an order start at 14:30 becomes midnight of the same day on the
				// detail.
				for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
					//原来为空，现在不为空，
					if(this.__moRouting.MoRoutingDetails[i].IsPropertyNull("StartDate")){
						this.__moRouting.MoRoutingDetails[i].StartDate=System.Convert.ToDateTime(this.FUSD);
					}
					if(this.__moRouting.MoRoutingDetails[i].IsPropertyNull("DueDate")){
						this.__moRouting.MoRoutingDetails[i].DueDate=System.Convert.ToDateTime(this.LUCD);
					}
				}
			}

            // sourceDs is declared outside the try because the save call below still needs it.
            MoRoutingDs sourceDs = null;
            try {
                //实体不含任何数据项或子项，不做保存
                if (this.__moRouting.IsBlank()) {
					// A blank entity is not saved, and 0 is returned.
					return 0;
                }

                //将实体实例各项和各子项数据打包至数据集实例
                sourceDs = (MoRoutingDs)this.__moRouting.DataObject;
                //实体数据集未修改，不做保存
                if (!sourceDs.HasChanges()) {
					// A dataset with no changes is not saved, and 0 is returned. The date filling
					// above has already run on the entity by this point.
					return 0;
                }
                
                //检查数据集完整性
                this.__moRouting.CheckStructureIntegrity();
                //打包数据
                this.__moRouting.Pack();
            }
            catch (System.NullReferenceException e) {
                //虽然应该不会出现，但是如果__moRouting为null，就会导致这个错误。
                throw new UFRunTimeException("the bom entity object is null", e);
            }

			// MOM parameters are read on every save. IsUpdMoDate goes into the save call and also
			// gates the variation record below.
			MomParameter pm = new MomParameter((MomParameterDs)MOMExecutor.BFMomParameter_LoadData(this));
			
			// Save passes 2 and OpScheduleType, where Delete passes 1 and 1. The returned id is
			// used for the reload.
			int id=SFExecutor.BFSfcProcess_MoRoutingSave(sourceDs, pm.IsUpdMoDate,2, this.OpScheduleType, this);

			// A variation is recorded only when at least one of the three MoLog options is on and
			// IsUpdMoDate is true.
			if(WELNORENCommon.GSetup.MParameters.Instance.Options.MoLogNAStatus || WELNORENCommon.GSetup.MParameters.Instance.Options.MoLogFMStatus || WELNORENCommon.GSetup.MParameters.Instance.Options.MoLogOPStatus ){
				if(pm.IsUpdMoDate){
					MOMExecutor.BFMomProcess_SaveVariation(this.__moRouting.MoId, this.MoCode, EnumVariationStatus.MO, 
						EnumVariationMode.Add, 1, 1, this);
				}
			}

			// The reload replaces the entity with the saved server state and switches to Query
			// mode. 1 then signals that a save happened.
			LoadById(id);
			return 1;
        }
        
        public void DeleteDetail(int row) {
			SelsaRo.U8.Framework.BE.IBusinessRowItemContainer moRoutingDetail=null;
			// Fetching the container inside the try turns a null entity into UFRunTimeException.
			try{
				moRoutingDetail = __moRouting.MoRoutingDetails;
			}
			catch(System.NullReferenceException e){
				//实体类内某个对象为空
				throw new UFRunTimeException("Some bom entity object is null", e);
			}
			// The delete check runs before Remove so it still sees the row being deleted.
			__MayDelete(row);
			
			// After removal, the sorted-order bookkeeping drops the matching entry so sorted
			// indexes line up with the remaining rows.
			moRoutingDetail.Remove(row);
			// 从已经排序的数据中删除排序中对应本记录的一笔记录
			this._SynchroDataSortDelete(row);
        }
        
        //数据可以删除的判断
        private void __MayDelete(int row) {
			// No check is made when there is no order data or no entity, and the row is removed
			// without it.
			if((this.__orderdata==null) || (this.__moRouting==null)){
				return;
			}
            // The entity checks the given row, with true passed as its flag.
            this.__moRouting.MayDeleteDetail(row, true);
        }
        
        public void ReRoutingPlan() {
            // The server re-plans the routing first. Everything below reads or reloads its result.
            SFExecutor.BFMoRouting_ReRoutingPlan(__moRouting.MoRoutingId, this);
			// The parameter record is loaded by id 1, and UpdMoDateFlag from its first row decides
			// whether a variation is recorded.
			MomParameterDs schema = (MomParameterDs)MOMExecutor.BFMomParameter_LoadById(1, this);
			bool isupdmovdate=schema.Parameter[0].UpdMoDateFlag;
			if(WELNORENCommon.GSetup.MParameters.Instance.Options.MoLogNAStatus || WELNORENCommon.GSetup.MParameters.Instance.Options.MoLogFMStatus || WELNORENCommon.GSetup.MParameters.Instance.Options.MoLogOPStatus ){
				if(isupdmovdate){
					MOMExecutor.BFMomProcess_SaveVariation(this.__moRouting.MoId, this.MoCode, EnumVariationStatus.MO, 
						EnumVariationMode.Add, 1, 1, this);
				}
			}
			
			int CurrentId=-1;
			try{
			   // The current id is copied into a local before reloading.
			   CurrentId=this.CurrentId;
            }
            catch(System.SystemException e){
				//该属性的值无效。
			   throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFMoRouting_LoadData", e);
            }
            // Reloading brings in the re-planned routing. A resource-based information message is
            // then queued through _PushWarnings.
            LoadById(CurrentId);
            base._PushWarnings(new object[] {CResource.CreateResource("U8.SFC.1014123")}, new CResource[] {CResource.CreateResource("U8.WELNOREN.Information.Title")});
        }
        
        
        public override Hashtable GetEntryData(string entryType, int row) {
            // entryType is not used. The same five entries are packed for every entry.
            Hashtable hashForEntry = new Hashtable();
 			try{
                hashForEntry.Add("MoRoutingEntity", this.__moRouting);             
                // Only a null reference is converted to UFRunTimeException. A row outside the
                // detail range fails with the collection's own exception.
                hashForEntry.Add("MoRoutingDetail", this.__moRouting.MoRoutingDetails[row]);
				hashForEntry.Add("Row", row);
				hashForEntry.Add("OrderData", this.__orderdata);
				hashForEntry.Add("Program","FC02003");
			}
            catch(System.NullReferenceException e){
				//对象为空
				throw new UFRunTimeException("The MoRouting entity object is null", e);
            }
            return hashForEntry;
        }
        
        public override void GetEntryReturnData(object data) {
            Hashtable ht = (Hashtable)data;
            // A true CloseType keeps the current entity untouched. Otherwise the returned
            // EntityDataSet replaces it.
            bool CloseType = (bool)ht["CloseType"];
            Hashtable RtnData = (Hashtable)ht["Data"];
            if (!CloseType) {
                MoRoutingDs ds = (MoRoutingDs)RtnData["EntityDataSet"];
                // The new entity receives the same Part, MoQty and first-shift quantity syncing as
                // after a load.
                this.__moRouting = new MoRouting(ds);
                if ((this.__orderdata != null)) {
                    this.__moRouting.Part = this.Part;
                }
				if(this.__orderdata != null){
					this.__moRouting.MoQty = System.Convert.ToDecimal(this.MoQty);
				}

				for(int i=0;i<this.__moRouting.MoRoutingDetails.Count;i++){
					if(this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count>0){
						this.__moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty=this.__moRouting.MoQty;
					}
				}
            }
        }
        
        void IDataLoad.LoadById(object Id) {
            // Id must be a boxed int; any other type makes the cast throw InvalidCastException.
            LoadById((int)Id);
        }

		public int CurrentId {
			get {
				// Plain backing for the record id. -1 means no record, and nothing validates
				// values assigned here.
				return __currentId;
			}
			set {
				__currentId = value;
			}
		}
        
        object IDataLoad.CurrentId {
            get {
                return CurrentId;
            }
            set {
                // The value must be a boxed int; any other type makes the cast throw
                // InvalidCastException.
                this.CurrentId = (int)value;
            }
        }
        
        public IDataLoad DataLoader {
            get {
                // The bill serves as its own loader, so IDataLoad calls come back into the methods
                // above.
                return this;
            }
        }
    }
}
