/*
 * Holds a standard BOM header that starts out empty and exposes its parent part and version fields
 * as strings for a form. InitEntryData must run first, because it creates the EcnStandardBom that
 * every property reads through __bom; its data argument is not used. Getters return an empty
 * string while ParentId or a version field is null, and the version setters turn an empty string
 * back into null, so blank fields round-trip. _ApplyHeadXmlSchemaAndData writes those properties
 * as one header row, and the detail side reports no rows and empty XML.
 */
namespace SelsaRo.U8.ECN.UIP {
    using System;
    
    using SelsaRo.U8.BO.BE;
    using SelsaRo.U8.BO;
    using SelsaRo.U8.ECN.BE;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.Framework.ContextSrv;
    using SelsaRo.U8.WELNOREN.DP;
    using static SelsaRo.U8.WELNOREN.DP.DPObject;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.Exceptions;
    
    using SelsaRo.U8.WELNOREN.DOSchema.BO;
    
    
    
    /// <summary>
    /// <remarks>
    ///类 EC03001_BomCopy具体描述。
    /// </remarks>
    /// </summary>
    public class EC03001_BomCopy : DPBill {
        /// <summary>
        /// Null until InitEntryData runs. The head XML method checks for null, but the properties
        /// and SetParentId read through it directly, so they need InitEntryData to have run.
        /// </summary>
        private EcnStandardBom __bom = null;
        /// <summary>
        ///类 EC03001_BomCopy构造方法的简要说明。
        /// </summary>
        public EC03001_BomCopy() : 
                base("ECN") {
        }
        protected EcnStandardBom _Bom {
            get {
                return this.__bom;
            }
        }
        /// <summary>
        /// Sets the BOM's parent part from an inventory code plus free-item values. The getters
        /// below read that parent only when ParentId is non-null.
        /// </summary>
        public void SetParentId(string invCode, string[] freeItem) {
            this.__bom.Bom.SetPartId(invCode, freeItem);
        }
        public string cInvCode {
            get {
                string value = "";
                // A null ParentId means no parent part is chosen yet, so the getter returns ""
                // without touching Parent.
                if ((this.__bom.Bom.IsPropertyNull("ParentId") == false)) {
                    value = this.__bom.Bom.Parent.InvCode;
                }
                return value;
            }
        }
        public string cInvAddCode {
            get {
                string value = "";
                if ((this.__bom.Bom.IsPropertyNull("ParentId") == false)) {
                    value = this.__bom.Bom.Parent.Inventory.InvAddCode;
                }
                return value;
            }
        }
        /// <summary>
        /// Uses the same null guard as the code getters. The index goes straight into
        /// PartFreeItems, and the header builder calls this with 1 through 10.
        /// </summary>
        public string GetInvFreeProperty(int index) {
            string value = "";
            if ((this.__bom.Bom.IsPropertyNull("ParentId") == false)) {
                value = this.__bom.Bom.Parent.PartFreeItems[index];
            }
            return value;
        }
        public string cInvName {
            get {
                string value = "";
                if ((this.__bom.Bom.IsPropertyNull("ParentId") == false)) {
                    value = this.__bom.Bom.Parent.Inventory.InvName;
                }
                return value;
            }
        }
        public string cInvStd {
            get {
                string value = "";
                if ((this.__bom.Bom.IsPropertyNull("ParentId") == false)) {
                    value = this.__bom.Bom.Parent.Inventory.InvStd;
                }
                return value;
            }
        }
        public string cInvUnit {
            get {
                string value = "";
                if ((this.__bom.Bom.IsPropertyNull("ParentId") == false)) {
                    // The unit name comes from the inventory's ComMetricUnit, one step further
                    // than the other inventory fields.
                    value = this.__bom.Bom.Parent.Inventory.ComMetricUnit.UnitName;
                }
                return value;
            }
        }
        public string Version {
            get {
                string value = "";
                if ((this.__bom.VersionInfo.IsPropertyNull("Version") == false)) {
                    value = this.__bom.VersionInfo.Version.ToString();
                }
                return value;
            }
            set {
                // An empty string clears the field to null. Anything else goes through
                // Convert.ToInt32, so "3" stores 3 and a non-numeric text such as "v3" throws
                // FormatException.
                if ((value.Equals("") == true)) {
                    this.__bom.VersionInfo.SetPropertyNull("Version");
                }
                else {
                    this.__bom.VersionInfo.Version = System.Convert.ToInt32(value);
                }
            }
        }
        public string VersionDesc {
            get {
                string value = "";
                if ((this.__bom.VersionInfo.IsPropertyNull("VersionDesc") == false)) {
                    value = this.__bom.VersionInfo.VersionDesc;
                }
                return value;
            }
            set {
                if ((value.Equals("") == true)) {
                    this.__bom.VersionInfo.SetPropertyNull("VersionDesc");
                }
                else {
                    this.__bom.VersionInfo.VersionDesc = value;
                }
            }
        }
        public string VersionEffDate {
            get {
                string value = "";
                if ((this.__bom.VersionInfo.IsPropertyNull("VersionEffDate") == false)) {
                    // ToLongDateString follows the current culture. The setter parses with
                    // Convert.ToDateTime, which also uses the current culture, so a value read
                    // here can be written back under the same culture.
                    value = this.__bom.VersionInfo.VersionEffDate.ToLongDateString();
                }
                return value;
            }
            set {
                if ((value.Equals("") == true)) {
                    this.__bom.VersionInfo.SetPropertyNull("VersionEffDate");
                }
                else {
                    this.__bom.VersionInfo.VersionEffDate = System.Convert.ToDateTime(value);
                }
            }
        }
        public string GetUserDefinedItemProperty(int index) {
            return "";
        }
        public void SetUserDefinedItemProperty(int index, string val) {
        }
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml) {
            schemaName = "EC03001_BomCopyHead";
            // Before InitEntryData there is no BOM, so the schema name is still returned, with
            // empty data and success.
            if ((this.__bom == null)) {
                dataXml = "";
                return true;
            }
            // Builds exactly one data row: the parent part code, ten free items, inventory name,
            // spec and unit, the three version fields, sixteen user-defined columns and an empty
            // editprop column.
            DPObject.XmlDataCreator xmlDataCreator = new DPObject.XmlDataCreator();
            xmlDataCreator.NewDataRow();
            xmlDataCreator.AddData("cInvCode", this.cInvCode);
            for (int i = 1; (i <= 10); i = (i + 1)) {
                xmlDataCreator.AddData(("InvFree_" + i.ToString()), this.GetInvFreeProperty(i));
            }
            xmlDataCreator.AddData("cInvAddCode", this.cInvAddCode);
            xmlDataCreator.AddData("cInvName", this.cInvName);
            xmlDataCreator.AddData("cInvStd", this.cInvStd);
            xmlDataCreator.AddData("cInvUnit", this.cInvUnit);
            xmlDataCreator.AddData("Version", this.Version);
            xmlDataCreator.AddData("VersionDes", this.VersionDesc);
            xmlDataCreator.AddData("VersionEffDate", this.VersionEffDate);
            // Define_1 to Define_16 are filled from GetUserDefinedItemProperty, so their content
            // follows whatever that method returns.
            for (int j = 1; (j <= 16); j = (j + 1)) {
                xmlDataCreator.AddData(("Define_" + j.ToString()), this.GetUserDefinedItemProperty(j));
            }
            xmlDataCreator.AddData("editprop", string.Empty);
            xmlDataCreator.EndDataRow();
            dataXml = xmlDataCreator.PushData();
            return true;
        }
        /// <summary>
        /// This form has no detail grid. The schema name is set but the data is empty, which
        /// matches a _DetailCount of 0.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml) {
            schemaName = "EC03001_BomCopyDetail";
            dataXml = "";
            return true;
        }
        public override void InitEntryData(object data) {
            // Starts from a fresh StandardBomDs, so the header begins with no parent part and no
            // version data.
            this.__bom = new EcnStandardBom(new StandardBomDs(), true);
        }
        protected override int _DetailCount {
            get {
                return 0;
            }
        }
    }
}
