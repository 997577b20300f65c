/*
 * Backs the entry screen that adds a new component in a batch BOM change. It renders the pending
 * component as head XML and builds the parameter table for child entries. On save it forwards the
 * component to EcnBomBatchProcess together with this entry. The component comes from the base
 * class's _Component, and Save needs it to be an AddComponentDefine, reached through
 * _AddComponent.
 */
using System;
using System.Collections;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.ECN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.ECN.UIP
{
    public class EC03003_ComponentAdd : EC03003_ComponentAddAndModifyBase
    {
        /// <summary>
        /// Writes one head row: the component proxy's standard fields, then sixteen user-defined
        /// items, Define_22 through Define_37, each read by GetDefineProperty with the same index.
        /// With no component, the schema name is still set and the data is an empty string.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "EC03003_ComponentAddHead";
            if (object.Equals(_Component, null))
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator xdm = new XmlDataCreator();
            xdm.NewDataRow();
            _ComponentProperty.AppendStandardXmlData(xdm, false);
            for (int i = 22; i <= 37; i++)
            {
                xdm.AddData("Define_" + i.ToString(), GetDefineProperty(i));
            }
            xdm.EndDataRow();
            dataXml = xdm.PushData();
            return true;
        }

        /// <summary>
        /// The ParentUIP and Row keys match what InitEntryData reads on the receiving side. For
        /// ComponentLoc, the entry refuses to open while ComponentId is still null, and otherwise
        /// passes the component itself.
        /// </summary>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable dataTable = new Hashtable();
            dataTable.Add("ParentUIP", this);
            dataTable.Add("Row", row);
            switch (entryType)
            {
                case "ComponentLoc":
                    if (_AddComponent.IsPropertyNull("ComponentId"))
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020015")); //物料为空时，不允许录入更多信息
                    }
                    dataTable.Add("Component", _Component);
                    break;
                default:
                    break;
            }
            return dataTable;
        }


        /// <summary>
        /// Returns -1 without submitting when the component is blank. Otherwise it runs the
        /// integrity check and Pack before submitting and returning 1, so an exception from the
        /// check stops the save before anything is packed or sent.
        /// </summary>
        public override int Save()
        {
            if (_AddComponent.IsBlank())
                return -1;
            _AddComponent.CheckStructureIntegrity();
            _AddComponent.Pack();
            EcnBomBatchProcess.Instance.ComponentAdd(_AddComponent, this);
            return 1;
        }

        /// <summary>
        /// Null when the component is not an AddComponentDefine.
        /// </summary>
        protected AddComponentDefine _AddComponent
        {
            get
            {
                return _Component as AddComponentDefine;
            }
        }
    }
}
