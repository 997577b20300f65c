/*
 * Drives the entry that adds a new component through the BOM batch process. The head XML row is
 * built from the component proxy's standard fields plus user-defined items 22 to 37. GetEntryData
 * opens the location sub-entry only after a component part has been chosen. Save validates the
 * AddComponentDefine, packs it and hands it, with this entry, to BomBatchProcess.ComponentAdd.
 */
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

using System.Collections;

using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN;

using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BO.UIP
{
    public class BO03001_ComponentAdd : BO03001_ComponentAddAndModifyBase
    {
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "BO03001_ComponentAddHead";
            if (_Component == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator XML = new XmlDataCreator();
            XML.NewDataRow();
            _ComponentProperty.AppendStandardXmlData(XML, false);
            // Writes sixteen fields, Define_22 through Define_37, each read by GetDefineProperty
            // from the component's user-defined item with the same index.
            for (int i = 22; i <= 37; i++)
            {
                XML.AddData("Define_" + i.ToString(), GetDefineProperty(i));
            }
            XML.EndDataRow();

            dataXml = XML.PushData();
            return true;
        }

        public override Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable aData = new Hashtable();
            aData.Add("ParentUIP", this);
            aData.Add("Row", row);
            // Only ComponentLoc adds more data; any other entryType gets a table holding just
            // ParentUIP and Row.
            switch (entryType)
            {
                case "ComponentLoc":
                    // The location entry needs a chosen part, so with no ComponentId it throws a
                    // business exception instead of opening.
                    if ((_Component as AddComponentDefine).IsPropertyNull("ComponentId"))
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020015"));
                    }
                    aData.Add("Component", _Component);
                    break;
            }
            return aData;
        }
        public override int Save()
        {
            // A blank component means there is nothing to save: -1 is returned and no batch call
            // is made.
            if (_AddComponent.IsBlank())
            {
                return -1;
            }
            if (PartRef.Instance.IsInvalidRefItem(_AddComponent.ComponentPart))
            {
                throw new CheckException(_AddComponent, CResource.CreateResource("U8.BOM.1011083"));
            }
            // Integrity is checked before Pack, so a structural error stops the save before the
            // entity is packed or sent to the batch.
            _AddComponent.CheckStructureIntegrity();
            _AddComponent.Pack();
            BomBatchProcess.Instance.ComponentAdd(_AddComponent, this);
            return 1;
        }

        /// <summary>
        /// Typed view of _Component; it is null when the parent parameter is not an
        /// AddComponentDefine.
        /// </summary>
        protected AddComponentDefine _AddComponent
        {
            get
            {
                return this._Component as AddComponentDefine;
            }
        }
    }
}
