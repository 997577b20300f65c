/*
 * Backs the bill screen for an ECN note. It holds one EcnNote entity, loads and saves it through
 * ECNExecutor and the EcnNewProcess helper, and shapes it into head and detail XML rows for
 * display. Header values about the change (type, version, substitute, part and inventory data) are
 * not stored on the note; they are read from the linked apply document. That document is loaded
 * lazily from the note's ApplyId/ApplyDId and cached together with its line and the part-related
 * item sets. Every path that replaces the note or its apply link clears those caches first, so the
 * next read rebuilds them from the current note.
 */
using System;
using System.Collections.Generic;

using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.FilterStructs;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;

using SelsaRo.U8.ECN.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.SF.BE;

namespace SelsaRo.U8.ECN.UIP {
    /// <summary>
    /// Bill process class: navigation and editing calls arrive through IPageUpDown, IDataLoad and
    /// IBillCommand, and the inherited DPBill pulls the display data through the two XML override
    /// methods.
    /// </summary>
    [U8VourcherAttribute("EC22", "DocCode")]
    public class EC02002:DPBill, IPageUpDown, IDataLoad, IBillCommand {
        #region "class variables and constructor"
        /// <summary>
        /// The note being shown or edited; null before the first load, after Delete, and after a
        /// failed LoadFirst or LoadLast.
        /// </summary>
        private EcnNote __note = null;
        /// <summary>
        /// Document code of the current note, passed to every BFEcnNote_LoadData call; it is
        /// refreshed only by __InitDocVriables and cleared when no data is found.
        /// </summary>
        private string __docCode = string.Empty;
        /// <summary>
        /// Part caches filled by __SetPartVriables from the apply line's part; the Get*Property
        /// readers return empty or "False" while they are null.
        /// </summary>
        private UserDefinedItems __partInvDef = null;
        private FreeItemDef __partStrFree = null;
        private SelsaRo.U8.WELNOREN.BE.FreeItems __partFreeItems = null;
        /// <summary>
        /// Lazy caches behind __Ecnapply and __EcnApplyDetail; setting them to null forces a reload
        /// from the note's current apply ids on the next read.
        /// </summary>
        private EcnApply __apply = null;
        private EcnApplyDetail __detail = null;

        public EC02002()
            : base("ECN") {
        }
        #endregion

        #region "private property"
        private EcnApply __Ecnapply {
            get {
                EcnApplyDs ds;
                // A cached apply is returned as is, even if the note's ApplyId has since changed,
                // so callers that relink the note must null this cache first (SetApplyId does).
                if (__apply != null) return __apply; //如果已经实例化过,直接打开
                //实例化__apply
                if (!__note.IsPropertyNull("ApplyId") && !__note.IsPropertyNull("ApplyDId")) {
                    ds = ECNExecutor.BFEcnApply_GetApplyByApplyDId(__note.ApplyId, __note.ApplyDId, this);
                    __apply = new EcnApply(ds);
                    return __apply;
                }
                return null;
            }
            set {
                __apply = value;
            }
        }

        /// <summary>
        /// Resolves to the first line of the apply loaded by __Ecnapply, which is fetched by the
        /// note's ApplyDId. Many header getters branch on this being null to return empty text.
        /// </summary>
        private EcnApplyDetail __EcnApplyDetail {
            get {
                if (__detail != null) return __detail; //如果已经实例化过,直接打开
                //实例化__detail
                if (__Ecnapply != null && !__note.IsPropertyNull("ApplyId")) {
                    if (!__Ecnapply.IsPropertyNull("ApplyId")) {
                        __detail = __Ecnapply.ApplyDetails[0];
                        return __detail;
                    }
                }
                return null;
            }
            set {
                __detail = value;
            }
        }
        #endregion

        #region "head Property"
        public string DocCode {
            get { return __note.IsPropertyNull("DocCode") ? string.Empty : __note.DocCode; }
            // An empty string clears the stored code instead of saving ""; any other value is
            // stored trimmed, so "  A01 " becomes "A01".
            set { if (value.Equals("")) __note.SetPropertyNull("DocCode"); else __note.DocCode = value.Trim(); }
        }

        public string DocDate {
            get {
                //for campatible with assemly out
                if (__note.IsPropertyNull("DocDate")) {
                    __note.DocDate = ClientUserContext.Instance.LoginDate;
                }
                return __note.DocDate.ToLongDateString();
            }
            set {
                // Text rejected by Utils.IsDateTimeString is ignored and the stored date stays
                // unchanged, with no error raised.
                if (!Utils.IsDateTimeString(value)) return; //NOTICE:排除非法格式
                if (value.Equals("")) __note.SetPropertyNull("DocDate"); else __note.DocDate = Convert.ToDateTime(value);
            }
        }

        public string EmplCode {
            get { return (__note.IsPropertyNull("EmplCode")) ? string.Empty : __note.EmplCode; }
            set { if (value.Equals("")) __note.SetPropertyNull("EmplCode"); else __note.EmplCode = value; }
        }

        public string EmplName {
            // The employee is looked up only when a code is set; with no code the navigation to
            // __note.Employee is skipped.
            get { return EmplCode == string.Empty ? string.Empty : __note.Employee.EmplName; }
        }

        public string DeptCode {
            get { return __note.IsPropertyNull("DeptCode") ? string.Empty : __note.DeptCode; }
            set { if (value.Equals("")) __note.SetPropertyNull("DeptCode"); else __note.DeptCode = value; }
        }

        public string DeptName {
            get { return DeptCode == string.Empty ? string.Empty : __note.Dept.DeptName; }
        }

        /// <summary>
        /// Relinks the note to another apply line. The caches are cleared before the note's ids
        /// change and before __SetPartVriables runs, so the part caches are rebuilt from the new
        /// line instead of the old cached one.
        /// </summary>
        public void SetApplyId(string ApplyCode, string ApplySortSeq) {
            __detail = null;
            __apply = null;
            __note.SetApplyId(ApplyCode, ApplySortSeq);
            __SetPartVriables();
        }

        public string ApplyCode {
            get {
                string strTemp = string.Empty;
                return __Ecnapply == null ? string.Empty : __Ecnapply.DocCode;
            }
            set {
                if (value.Equals("")) {
                    // An empty value clears DocCode on the cached apply object only; the note's
                    // own apply ids are left as they are.
                    if (__Ecnapply != null) __Ecnapply.SetPropertyNull("DocCode");
                }
                else {
                    // The new apply code is paired with the current sort sequence. That sequence
                    // comes from the cached apply line, read before this call resets the caches.
                    SetApplyId(value, ApplySortSeq);
                }
            }
        }

        public string ApplySortSeq {
            get {
                // Reads the sort sequence from the cached apply line; this is the value
                // ApplyCode's setter pairs with a new code.
                return __EcnApplyDetail == null ? string.Empty : __EcnApplyDetail.SortSeq.ToString();
            }
            set {
                if (value.Equals("")) {
                    if (__EcnApplyDetail != null) __EcnApplyDetail.SetPropertyNull("SortSeq");
                }
                else {
                    // Pairs the new sequence with the current apply code, read before SetApplyId
                    // resets the caches.
                    SetApplyId(ApplyCode, value);
                }
            }
        }

        public string EcnType {
            // The raw value is turned into display text by the inherited _GetDisplayValue; Type
            // and NewFlag below use the same path.
            get { return __EcnApplyDetail == null ? string.Empty : _GetDisplayValue(__EcnApplyDetail.EcnType); }
        }

        public string Type {
            get { return __EcnApplyDetail == null ? string.Empty : _GetDisplayValue(__EcnApplyDetail.Type); }
        }

        public string NewFlag {
            get { return __EcnApplyDetail == null ? string.Empty : _GetDisplayValue(__EcnApplyDetail.NewFlag); }
        }

        public string Version {
            get {
                // Returns empty when there is no apply line or no version on it; VersionDesc and
                // VersionEffDate check this result and so never touch VersionInfo when it would be
                // empty.
                return (__EcnApplyDetail == null || __EcnApplyDetail.VersionInfo.IsPropertyNull("Version") ) ?
                    string.Empty : __EcnApplyDetail.VersionInfo.Version.ToString();
            }
        }

        public string VersionDesc {
            get { return Version == string.Empty ? string.Empty : __EcnApplyDetail.VersionInfo.VersionDesc; }
        }

        public string VersionEffDate {
            get { return Version == string.Empty ? string.Empty : __EcnApplyDetail.VersionInfo.VersionEffDate.ToLongDateString(); }
        }

        public string IdentCode {
            get {
                // Same pattern as Version: IdentDesc relies on this being empty whenever there is
                // no line or no substitute code.
                return (__EcnApplyDetail == null || __EcnApplyDetail.SubstituteInfo.IsPropertyNull("IdentCode")) ? String.Empty : __EcnApplyDetail.SubstituteInfo.IdentCode;
            }
        }

        public string IdentDesc {
            get { return IdentCode == string.Empty ? string.Empty : __EcnApplyDetail.SubstituteInfo.IdentDesc; }
        }

        public string VTid {
            get {
                string strTemp = "";
                if (!__note.IsPropertyNull("VTid")) strTemp = __note.VTid.ToString();
                return strTemp;
            }
            set {
                if (value.Equals("")) __note.SetPropertyNull("VTid"); else {
                    // Convert.ToInt32 throws a FormatException for text that is not a whole
                    // number, so the note is left unchanged in that case.
                    __note.VTid = Convert.ToInt32(value);
                }
            }
        }

        public string InvCode {
            // A part that fails BASBEValidater.IsValidPart yields an empty code. InvName, InvStd
            // and InvUnit test this result before reading inventory fields.
            get { return (__EcnApplyDetail == null || !BASBEValidater.IsValidPart(__EcnApplyDetail.Part)) ? string.Empty : __EcnApplyDetail.Part.InvCode; }
        }

        public string InvAddCode {
            get { 
                // Checks the inventory rather than the part, so InvAddCode can be filled even when
                // InvCode is empty.
                return (__EcnApplyDetail == null || !BASBEValidater.IsValidInventory(__EcnApplyDetail.Part.Inventory)) ? string.Empty : 
                    __EcnApplyDetail.Part.Inventory.InvAddCode; 
            }
        }

        public string InvName {
            get { return InvCode == string.Empty ? string.Empty : __EcnApplyDetail.Part.Inventory.InvName; }
        }

        public string InvStd {
            get { return InvCode == string.Empty ? string.Empty : __EcnApplyDetail.Part.Inventory.InvStd; }
        }

        public string InvUnit {
            get { return InvCode == string.Empty ? string.Empty : __EcnApplyDetail.Part.Inventory.ComMetricUnit.UnitName; }
        }

        public string BasEngineerFigNo {
            get {
                string strTemp = string.Empty;
                if (__EcnApplyDetail == null) return strTemp;
                return (__EcnApplyDetail.Part.IsPropertyNull("BasEngineerFigNo")) ? strTemp : __EcnApplyDetail.Part.BasEngineerFigNo;
            }
        }

        /// <summary>
        /// Builds the ten part free-item values for the head XML. It reads straight from the apply
        /// line, not from __partFreeItems, and returns ten empty strings when there is no line or
        /// the part is invalid. The source is 1-based: items[1] lands in slot 0 and items[10] in
        /// slot 9.
        /// </summary>
        private string[] __getAllInvFreeValues() {
            string[] strTemp = new string[10] { "", "", "", "", "", "", "", "", "", "" };
            if (__EcnApplyDetail == null) return strTemp;

            PartRefItem partTemp = __EcnApplyDetail.Part;
            if (!BASBEValidater.IsValidPart(partTemp)) return strTemp;

            U8.WELNOREN.BE.FreeItems items = partTemp.PartFreeItems;
            for (int m = 1; m <= 10; m++) strTemp[m - 1] = items[m];
            return strTemp;
        }

        /// <summary>
        /// Same as the free-item reader but for the sixteen inventory user-defined items, with each
        /// value converted by ToString; the result always has 16 entries.
        /// </summary>
        private string[] __getAllInvDefineValues() {
            string[] strTemp = new string[16] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            if (__EcnApplyDetail == null) return strTemp;

            PartRefItem partTemp = __EcnApplyDetail.Part;
            if (!BASBEValidater.IsValidPart(partTemp)) return strTemp;

            U8.WELNOREN.BE.UserDefinedItems items = partTemp.Inventory.InvDefined;
            for (int m = 1; m <= 16; m++) strTemp[m - 1] = items[m].ToString();
            return strTemp;
        }

        public string GetUserDefinedItemProperty(int index) {
            // An item flagged null reads as "" rather than as the string form of a null value.
            if (__note.UserDefinedItem.IsItemNull(index)) return "";
            return __note.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// An empty value marks the item null instead of storing ""; SetDefineProperty below
        /// behaves the same way.
        /// </summary>
        public void SetUserDefinedItemProperty(int index, string val) {
            if (val.Equals("")) __note.UserDefinedItem.SetItemNull(index); else __note.UserDefinedItem[index] = val;
        }

        public void SetDefineProperty(int index, string val) {
            if (val.Equals("")) __note.UserDefinedItem.SetItemNull(index); else __note.UserDefinedItem[index] = val;
        }

        public string GetBStrFreeItemDefProperty(int index) { //index 取1～10
            // Without cached part data the literal "False" is returned, not an empty string.
            if (__partStrFree == null) return "False";
            return __partStrFree[index].ToString();
        }

        /// <summary>
        /// Reads the cache built by __SetPartVriables, so the result follows the last SetApplyId,
        /// load or Undo rather than the live apply line.
        /// </summary>
        public string GetInvFreeProperty(int index) {
            if (__partFreeItems == null) return string.Empty;
            return __partFreeItems[index];
        }

        public string GetInvDefineProperty(int index) {
            if (__partInvDef == null) return string.Empty;
            return __partInvDef[index].ToString();
        }

        /// <summary>
        /// The InvFree_n and InvDefine_n properties are fixed-index wrappers over the two readers
        /// above, 1-based: InvFree_3 reads cache index 3.
        /// </summary>
        public string InvFree_1 {
            get { return GetInvFreeProperty(1); }
        }

        public string InvFree_2 {
            get { return GetInvFreeProperty(2); }
        }

        public string InvFree_3 {
            get { return GetInvFreeProperty(3); }
        }

        public string InvFree_4 {
            get { return GetInvFreeProperty(4); }
        }

        public string InvFree_5 {
            get { return GetInvFreeProperty(5); }
        }

        public string InvFree_6 {
            get { return GetInvFreeProperty(6); }
        }

        public string InvFree_7 {
            get { return GetInvFreeProperty(7); }
        }

        public string InvFree_8 {
            get { return GetInvFreeProperty(8); }
        }

        public string InvFree_9 {
            get { return GetInvFreeProperty(9); }
        }

        public string InvFree_10 {
            get { return GetInvFreeProperty(10); }
        }

        public string InvDefine_1 {
            get { return GetInvDefineProperty(1); }
        }

        public string InvDefine_2 {
            get { return GetInvDefineProperty(2); }
        }

        public string InvDefine_3 {
            get { return GetInvDefineProperty(3); }
        }

        public string InvDefine_4 {
            get { return GetInvDefineProperty(4); }
        }

        public string InvDefine_5 {
            get { return GetInvDefineProperty(5); }
        }

        public string InvDefine_6 {
            get { return GetInvDefineProperty(6); }
        }

        public string InvDefine_7 {
            get { return GetInvDefineProperty(7); }
        }

        public string InvDefine_8 {
            get { return GetInvDefineProperty(8); }
        }

        public string InvDefine_9 {
            get { return GetInvDefineProperty(9); }
        }

        public string InvDefine_10 {
            get { return GetInvDefineProperty(10); }
        }

        public string InvDefine_11 {
            get { return GetInvDefineProperty(11); }
        }

        public string InvDefine_12 {
            get { return GetInvDefineProperty(12); }
        }

        public string InvDefine_13 {
            get { return GetInvDefineProperty(13); }
        }

        public string InvDefine_14 {
            get { return GetInvDefineProperty(14); }
        }

        public string InvDefine_15 {
            get { return GetInvDefineProperty(15); }
        }

        public string InvDefine_16 {
            get { return GetInvDefineProperty(16); }
        }
        #endregion

        #region "detail Property"
        private string __detailDSortSeq {
            get {
                // All detail accessors address the row chosen by the inherited
                // _CurrentDetailPropertyRow, so callers must set that row first, as the detail XML
                // loop does.
                EcnNoteDetail detail = __note.NoteDetails[_CurrentDetailPropertyRow];
                string strTemp = "";
                if (!detail.IsPropertyNull("SortSeq")) strTemp = detail.SortSeq.ToString();
                return strTemp;
            }
            // Empty clears the sequence; other text goes through Convert.ToInt32, which throws on
            // non-numeric input.
            set { if (value.Equals("")) __note.NoteDetails[_CurrentDetailPropertyRow].SetPropertyNull("SortSeq"); else __note.NoteDetails[_CurrentDetailPropertyRow].SortSeq = Convert.ToInt32(value); }
        }

        private string __detailDRemark {
            get {
                EcnNoteDetail detail = __note.NoteDetails[_CurrentDetailPropertyRow];
                string strTemp = "";
                if (!detail.IsPropertyNull("Remark")) strTemp = detail.Remark;
                return strTemp;
            }
            set { if (value.Equals("")) __note.NoteDetails[_CurrentDetailPropertyRow].SetPropertyNull("Remark"); else __note.NoteDetails[_CurrentDetailPropertyRow].Remark = value; }
        }

        private string __GetDetailDDefineProperty(int index) {
            if (__note.NoteDetails[_CurrentDetailPropertyRow].UserDefinedItem.IsItemNull(index)) return "";
            return __note.NoteDetails[_CurrentDetailPropertyRow].UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// Writes to the current detail row, clearing the item when the value is empty.
        /// </summary>
        public void __SetDetailDUserDefinedItemProperty(int index, string val) {
            if (val.Equals("")) __note.NoteDetails[_CurrentDetailPropertyRow].UserDefinedItem.SetItemNull(index); else __note.NoteDetails[_CurrentDetailPropertyRow].UserDefinedItem[index] = val;
        }


        /// <summary>
        /// Unlike the setter above, the value is stored as given, with no empty-to-null conversion.
        /// The local variable hides the class field of the same name.
        /// </summary>
        private void __SetDetailDDefineProperty(int index, string val) {
            EcnNoteDetail __detail = __note.NoteDetails[_CurrentDetailPropertyRow];
            __detail.UserDefinedItem[index] = val;
        } 
        #endregion

        #region Override Methods

        /// <summary>
        /// Produces the single head row. With no note loaded it returns empty data but still
        /// reports success, so the screen shows a blank head.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml) {
            schemaName = "EC02002Head";
            if (object.Equals(__note, null)) {
                dataXml = "";
                return true;
            }

            // The row is filled through the public getters, so their side effects apply here too;
            // in particular DocDate may store the login date on the note.
            XmlDataCreator xdc = new XmlDataCreator();
            xdc.NewDataRow();
            xdc.AddData("NoteId",__note.NoteId .ToString());
            xdc.AddData("DocCode", DocCode);
            xdc.AddData("DocDate", DocDate);
            xdc.AddData("EmplCode", EmplCode);
            xdc.AddData("EmplName", EmplName);
            xdc.AddData("DeptCode", DeptCode);
            xdc.AddData("DeptName", DeptName);
            xdc.AddData("ApplyCode", ApplyCode);
            xdc.AddData("ApplySortSeq", ApplySortSeq);
            xdc.AddData("EcnType", EcnType);
            xdc.AddData("Type", Type);
            xdc.AddData("NewFlag", NewFlag);
            xdc.AddData("Version", Version);
            xdc.AddData("VersionDesc", VersionDesc);
            xdc.AddData("VersionEffDate", VersionEffDate);
            xdc.AddData("IdentCode", IdentCode);
            xdc.AddData("IdentDesc", IdentDesc);
            xdc.AddData("InvCode", InvCode);
            xdc.AddData("InvAddCode", InvAddCode);
            xdc.AddData("InvName", InvName);
            xdc.AddData("InvStd", InvStd);
            xdc.AddData("InvUnit", InvUnit);
            xdc.AddData("BasEngineerFigNo", BasEngineerFigNo);
            xdc.AddData("VTid", VTid);

            //添加表头扩展部分
            new EntityCommonItemProxy(__note.CommonItem).AppendStandardXmlData(xdc, false);

            // The loops turn 1-based names into 0-based slots: InvFree_1 takes strInvFree[0] and
            // InvDefine_16 takes strInvDef[15].
            string[] strInvFree = __getAllInvFreeValues();
            for (int m = 1; m <= 10; m++) xdc.AddData("InvFree_" + m.ToString(), strInvFree[m - 1]);
            string[] strInvDef = __getAllInvDefineValues();
            for (int m = 1; m <= 16; m++) xdc.AddData("InvDefine_" + m.ToString(), strInvDef[m - 1]);
            for (int m = 1; m <= 16; m++) xdc.AddData("Define_" + m.ToString(), GetUserDefinedItemProperty(m));

            xdc.EndDataRow();
            dataXml = xdc.PushData();
            return true;
        }

        /// <summary>
        /// Emits one XML row per note detail. Each pass moves _CurrentDetailPropertyRow, which
        /// stays on the last row afterwards.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml) {
            schemaName = "EC02002Detail";
            if (object.Equals(__note, null)) {
                dataXml = "";
                return true;
            }

            XmlDataCreator xdc = new XmlDataCreator();
            int tempCounter = __note.NoteDetails.Count;
            for (int m = 0; m < tempCounter; m++) {
                _CurrentDetailPropertyRow = m;
                xdc.NewDataRow();
                xdc.AddData("DSortSeq", __detailDSortSeq);
                xdc.AddData("DRemark", __detailDRemark);

                // Detail user-defined items are numbered 22 through 37, sixteen values, unlike the
                // head's Define_1 to Define_16.
                for (int i = 22; i <= 37; i++) xdc.AddData("DDefine_" + i.ToString(), __GetDetailDDefineProperty(i));

                xdc.EndDataRow();
            }

            dataXml = xdc.PushData();
            return true;
        }

        #endregion

        #region "interface for U8 common call"

        public void New() {
            // The Appending mode set here is what makes Save request an automatic document number.
            _BillEditingMode = EnumBillEditingMode.Appending;
            EcnNoteDs ds = EcnNewProcess.NewEcnNoteEmpty(this);
            __note = new EcnNote(ds);
            // The apply caches are cleared; the part caches are left as they are until
            // __SetPartVriables next runs.
            __apply = null;
            __detail = null;
        }

        public void LoadById(int id) {
            EcnNoteDs ds = null;
            try {
                // Argument errors from the business layer are rethrown as UFRunTimeException with
                // the original as inner exception; other failures pass through.
                ds = ECNExecutor.BFEcnNote_LoadData("LoadById", id, __docCode, this);
            }
            catch (UFArgumentException exp) {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }
            __InitDocVriables(ds);
        }

        public void LoadFirst() {
            EcnNoteDs ds = null;
            try {
                // LoadFirst passes -1 as the id, so the first note is chosen by the business
                // layer, with __docCode passed along.
                ds = ECNExecutor.BFEcnNote_LoadData("LoadFirst", -1, __docCode, this);
            }
            catch (UFArgumentException exp) {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }
            catch (UFNoDataException exp) {
                // When no note exists, the state is cleared to "nothing loaded" (id -1, empty
                // code) before the exception is rethrown to the caller.
                __note = null;
                CurrentId = -1;
                __docCode = "";
                throw exp;
            }
            __InitDocVriables(ds);
        }

        public void LoadLast() {
            EcnNoteDs ds = null;
            try {
                ds = ECNExecutor.BFEcnNote_LoadData("LoadLast", -1, __docCode, this);
            }
            catch (UFArgumentException exp) {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }
            catch (UFNoDataException exp) {
                __note = null;
                CurrentId = -1;
                __docCode = string.Empty;
                throw exp;
            }
            __InitDocVriables(ds);
        }

        public void LoadPrev() {
            int id = -1;
            try {
                // The current id is the anchor from which the business layer moves to the previous
                // note; LoadNext does the same in the other direction.
                id = CurrentId;
            }
            catch (SystemException exp) {
                throw new UFRunTimeException("The property CurrentId is mistype to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }

            EcnNoteDs ds = null;
            try {
                ds = ECNExecutor.BFEcnNote_LoadData("LoadPrev", id, __docCode, this);
            }
            catch (UFArgumentException exp) {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }
            __InitDocVriables(ds);
        }

        public void LoadNext() {
            int id = -1;
            try {
                id = CurrentId;
            }
            catch (SystemException exp) {
                throw new UFRunTimeException("The property CurrentId is mistype to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }
            EcnNoteDs ds = null;
            try {
                ds = ECNExecutor.BFEcnNote_LoadData("LoadNext", id, __docCode, this);
            }
            catch (UFArgumentException exp) {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }
            __InitDocVriables(ds);
        }

        public void Edit() {
            // Only switches the mode; edits are applied to __note through the property setters and
            // written by Save.
            _BillEditingMode = EnumBillEditingMode.Editing;
        }

        public void Delete() {
            // The entity is marked for deletion and then released; the class keeps no reference to
            // it afterwards.
            __note.Delete();
            _BillEditingMode = EnumBillEditingMode.ReviewMode;
            __note = null;
            __apply = null;
            __detail = null;
        }

        /// <summary>
        /// Drops unsaved edits by reloading the note stored under CurrentId. Unlike
        /// __InitDocVriables, it leaves __docCode as it was.
        /// </summary>
        public void Undo() {
            int id = -1;
            try {
                id = CurrentId;
            }
            catch (SystemException exp) {
                throw new UFRunTimeException("The property CurrentId is mistype to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }
            EcnNoteDs ds = null;
            try {
                ds = ECNExecutor.BFEcnNote_LoadData("LoadById", id, __docCode, this);
            }
            catch (UFArgumentException exp) {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnNote_LoadData!", exp);
            }
            __note = new EcnNote(ds);
            // The apply and detail caches are reset here, and the part caches are rebuilt.
            __EcnApplyDetail = null;
            // The null values go through the property setters, which clear the same backing
            // fields.
            __Ecnapply = null;
            __SetPartVriables();
            CurrentId = __note.NoteId;
            _BillEditingMode = EnumBillEditingMode.ReviewMode;
        }

        public int Save() {
            EcnNoteDs ds = null;
            try {
                // Returns 0 without calling the server when the note is blank or its dataset has
                // no pending changes.
                if (__note.IsBlank()) return 0;
                ds = (EcnNoteDs)__note.DataObject;
                if (!ds.HasChanges()) return 0;
                // The structure is checked before Pack, so a note that fails the check is never
                // packed or sent.
                __note.CheckStructureIntegrity();
                __note.Pack();
            }
            catch (NullReferenceException exp) {
                throw new UFRunTimeException("the note entity object is null", exp);
            }

            SelsaRo.U8.WELNOREN.Common.AutoDocNoGenerateParam param = null;
            if (this._BillEditingMode == EnumBillEditingMode.Appending) {
                // Only a new note sends document-number parameters; an edited note is saved with a
                // null param and keeps its number.
                param = base._PackDocParameter();
            }
            CurrentId = ECNExecutor.BFEcnProcess_SaveEcnNote(ds, param, this);
            // The saved note is reloaded by the id returned from the server, so the screen shows
            // the stored state, including any generated number.
            LoadById(CurrentId);
            _BillEditingMode = EnumBillEditingMode.ReviewMode;
            return 1;
        }
        #endregion

        #region IDataLoad Members
        public void DeleteDetail(int row) {
            IBusinessRowItemContainer rowContainer = null;
            try {
                rowContainer = __note.NoteDetails;
            }
            catch (NullReferenceException exp) {
                throw new UFRunTimeException("Some note entity object is null", exp);
            }
            // Removes the row from the entity, then lets the base bill resync its row ordering for
            // the same index.
            rowContainer.Remove(row);
            _SynchroDataSortDelete(row);
        }

        //实现标准的IDataLoad接口的有关方法
        void SelsaRo.U8.WELNOREN.DP.IDataLoad.LoadById(object Id) {
            // The untyped id must be a boxed int; any other type throws an InvalidCastException.
            LoadById((int)Id);
        }

        /// <summary>
        /// -1 means no note is loaded.
        /// </summary>
        private int __currentId = -1;
        public int CurrentId {
            set { __currentId = value; }
            get { return __currentId; }
        }

        object SelsaRo.U8.WELNOREN.DP.IDataLoad.CurrentId {
            get {
                return CurrentId;
            }
            set {
                // Same cast rule as LoadById: the value must be a boxed int.
                CurrentId = (int)value;
            }
        }

        public IDataLoad DataLoader {
            get { return this; }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Rebuilds the three part caches from the current apply line, or clears all three when
        /// there is none. It goes through __EcnApplyDetail, so it may load the apply first.
        /// </summary>
        private void __SetPartVriables() {
            PartRefItem opart = null;
            if (__EcnApplyDetail == null) {
                __partFreeItems = null;
                __partInvDef = null;
                __partStrFree = null;
                return;
            }
            opart = __EcnApplyDetail.Part;
            __partFreeItems = opart.PartFreeItems;
            __partInvDef = opart.Inventory.InvDefined;
            __partStrFree = opart.Inventory.StrFreeItemDefinition;
        }
        #endregion

        #region IPageUpDown 成员
        protected override int _DetailCount {
            // Counts the rows of the loaded note; the inherited paging logic uses it.
            get { return __note.NoteDetails.Count; }
        }

        /// <summary>
        /// 根据传入的业务实体的Dataset 信息，初始化相关变量
        /// </summary>
        private void __InitDocVriables(EcnNoteDs ds) {
            // The new note is created first because the id and document code are read from it. The
            // apply caches are cleared before __SetPartVriables so that the part data comes from
            // the new note's apply line.
            __note = new EcnNote(ds);
            CurrentId = __note.NoteId;
            __docCode = __note.DocCode;
            _BillEditingMode = EnumBillEditingMode.ReviewMode;
            __EcnApplyDetail = null;
            __Ecnapply = null;
            __SetPartVriables();
        }
        #endregion
    }
}
