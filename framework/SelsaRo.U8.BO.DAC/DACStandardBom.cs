/*
 * Reads and writes a whole BOM held in a StandardBomDs: the head comes from SQLCStandardBom, and
 * the parent, options, components, substitutes and locations come from SQLCBom, all selected by
 * the same @BomId. Save assigns ids to new rows in five tables, then deletes lines before the head
 * and inserts the head before the lines. The head's BomType picks which commands write the head.
 * The other methods look up a single BOM id by parent with version, date or state, or step through
 * BOMs for record navigation.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>
    /// A BOM with its parent, components, component options, substitutes and locations
    /// (StandardBomDs), read and saved whole; the standard BOMs by parent, version and date
    /// (SQLCStandardBom). A substitute BOM (BomType 2) is read and saved the same way, its head
    /// through SQLCSubstituteBom.
    /// </summary>
    public class DACStandardBom : DACObject
    {
        /// <summary>
        /// The head and the id lookups use Commands; every line table in this file goes through
        /// "SQLCBom" in the same module.
        /// </summary>
        private const string Module = "BO";
        private const string Commands = "SQLCStandardBom";

        /// <summary>
        /// Shared by the id lookups: one scalar from a SQLCStandardBom command, converted by
        /// DACValues.ToId.
        /// </summary>
        private int __Id(string command, ExecuteParameters parameters)
        {
            return DACValues.ToId(_ExecuteScalar(Module, Commands, command, EnumSqlFunctionType.Select, parameters));
        }

        /// <summary>Fills the BOM and its lines; the number of BOM heads found (0 or 1).</summary>
        public int RetrieveById(StandardBomDs ds, int bomId)
        {
            // One parameter object carries @BomId to the head fill and to all five line fills
            // below.
            ExecuteParameters parameters = _Parameters("@BomId", bomId);
            int count = _Fill(ds, ds.StandardBom.TableName, Module, Commands, "StandardBom", EnumSqlFunctionType.Select, parameters);
            // With no head found, the line tables are not filled, so the DataSet keeps whatever
            // rows they held before.
            if (count < 1)
            {
                return count;
            }
            _Fill(ds, ds.BomParent.TableName, Module, "SQLCBom", "BomParent", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ComponentOption.TableName, Module, "SQLCBom", "SelectComponentOption_All", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.BomComponents.TableName, Module, "SQLCBom", "Component", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ComponentSubstitutes.TableName, Module, "SQLCBom", "SelectComponentSubs_All", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ComponentLocs.TableName, Module, "SQLCBom", "SelectComponentLocs_All", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        /// <summary>
        /// Saves the BOM: new rows get their ids first; then the deleted rows go, lines before the
        /// head, and the added and changed rows are written, head before lines.
        /// </summary>
        public void Save(StandardBomDs ds)
        {
            // Five tables are listed, each with its database table. BomParent is not among them,
            // so its rows get no id here.
            PKSetterParameter keys = new PKSetterParameter();
            keys.Add(ds, ds.StandardBom.TableName, "bom_bom");
            keys.Add(ds, ds.ComponentOption.TableName, "bom_opcomponentopt");
            keys.Add(ds, ds.BomComponents.TableName, "bom_opcomponent");
            keys.Add(ds, ds.ComponentSubstitutes.TableName, "bom_opcomponentsub");
            keys.Add(ds, ds.ComponentLocs.TableName, "bom_opcomponentloc");
            _SetIdentityValue(keys);

            // Save needs a head row; an empty StandardBom table makes Rows[0] throw.
            DataRow head = ds.StandardBom.Rows[0];
            // A deleted DataRow's current values cannot be read, so a head being deleted gives its
            // BomType from the Original version.
            object bomType = head.RowState == DataRowState.Deleted ? head["BomType", DataRowVersion.Original] : head["BomType"];
            // For example, BomType 2 sends the head through "SQLCSubstituteBom"/"SubstituteBom";
            // BomType 1 or any other value uses "SQLCStandardBom"/"StandardBom".
            string headCommands = Convert.ToInt32(bomType) == 2 ? "SQLCSubstituteBom" : Commands;
            string headCommand = Convert.ToInt32(bomType) == 2 ? "SubstituteBom" : "StandardBom";

            // The deletes run from the innermost rows outward: locations, substitutes, components,
            // options, parent, head.
            _Persist(ds, ds.ComponentLocs.TableName, Module, "SQLCBom", "ComponentLocs", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.ComponentSubstitutes.TableName, Module, "SQLCBom", "ComponentSubs", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.BomComponents.TableName, Module, "SQLCBom", "Component", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.ComponentOption.TableName, Module, "SQLCBom", "ComponentOption", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.BomParent.TableName, Module, "SQLCBom", "BomParent", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.StandardBom.TableName, Module, headCommands, headCommand, EnumSqlFunctionType.Delete);

            // The inserts run in the reverse of the delete order, head first and locations last.
            _Persist(ds, ds.StandardBom.TableName, Module, headCommands, headCommand, EnumSqlFunctionType.Insert);
            _Persist(ds, ds.BomParent.TableName, Module, "SQLCBom", "BomParent", EnumSqlFunctionType.Insert);
            _Persist(ds, ds.ComponentOption.TableName, Module, "SQLCBom", "ComponentOption", EnumSqlFunctionType.Insert);
            _Persist(ds, ds.BomComponents.TableName, Module, "SQLCBom", "Component", EnumSqlFunctionType.Insert);
            _Persist(ds, ds.ComponentSubstitutes.TableName, Module, "SQLCBom", "ComponentSubs", EnumSqlFunctionType.Insert);
            _Persist(ds, ds.ComponentLocs.TableName, Module, "SQLCBom", "ComponentLocs", EnumSqlFunctionType.Insert);
        }

        private int __Navigate(string command, int currentId, bool dataAuthControl)
        {
            Hashtable controlParams = dataAuthControl ? _AddDataAuthControlParams(null) : null;
            return DACValues.ToId(_ExecuteScalar(Module, Commands, command, EnumSqlFunctionType.Select,
                _Parameters("@CurrentId", currentId), controlParams));
        }

        public int GetFirstBomId(bool dataAuthControl) { return __Navigate("FirstBomId", 0, dataAuthControl); }

        public int GetLastBomId(bool dataAuthControl) { return __Navigate("LastBomId", 0, dataAuthControl); }

        public int GetPrevBomId(int bomId, bool dataAuthControl) { return __Navigate("PrevBomId", bomId, dataAuthControl); }

        public int GetNextBomId(int bomId, bool dataAuthControl) { return __Navigate("NextBomId", bomId, dataAuthControl); }

        public int GetIdByParentVersion(int parentId, int version)
        {
            return __Id("GetIdByParentVersion", _Parameters("@ParentId", parentId, "@Version", version));
        }

        public int GetIdByParentVersionDate(int parentId, DateTime versionDate)
        {
            return __Id("GetIdByParentVersionDate", _Parameters("@ParentId", parentId, "@VersionDate", versionDate));
        }

        public int GetIdByParentDate(int parentId, DateTime date)
        {
            return __Id("GetIdByParentDate", _Parameters("@ParentId", parentId, "@Date", date));
        }

        /// <summary>
        /// The _Lock lookups differ from the plain ones only in the command they run.
        /// </summary>
        public int GetIdByParentVersion_Lock(int parentId, int version)
        {
            return __Id("GetIdByParentVersion_Lock", _Parameters("@ParentId", parentId, "@Version", version));
        }

        public int GetIdByParentDate_Lock(int parentId, DateTime date)
        {
            return __Id("GetIdByParentDate_Lock", _Parameters("@ParentId", parentId, "@Date", date));
        }

        public int GetIdByParentVersionDate_Lock(int parentId, DateTime versionDate)
        {
            return __Id("GetIdByParentVersionDate_Lock", _Parameters("@ParentId", parentId, "@VersionDate", versionDate));
        }

        /// <summary>
        /// The states go through DACValues.AddStatus, as in DACBom.GetBomIdsByPartIdStatus.
        /// </summary>
        public int GetIdByParentVersionStatus(int parentId, int version, int[] status)
        {
            ExecuteParameters parameters = _Parameters("@ParentId", parentId, "@Version", version);
            DACValues.AddStatus(parameters, status);
            return __Id("GetIdByParentVersionStatus", parameters);
        }

        public int GetIdByParentDateStatus(int parentId, DateTime date, int[] status)
        {
            ExecuteParameters parameters = _Parameters("@ParentId", parentId, "@Date", date);
            DACValues.AddStatus(parameters, status);
            return __Id("GetIdByParentDateStatus", parameters);
        }

        public bool IsStdBomExist(int parentId)
        {
            return DACValues.Any(_ExecuteScalar(Module, Commands, "IsStdBomExist", EnumSqlFunctionType.Select, _Parameters("@ParentId", parentId)));
        }

        /// <summary>The highest version of the parent's BOMs; 0 when it has none.</summary>
        public int GetNewVersion(int parentId)
        {
            return __Id("GetNewVersion", _Parameters("@ParentId", parentId));
        }
    }
}
