/*
 * Reads, navigates, looks up and saves the BOMs that engineering change applications make or
 * change, choosing between the standard and substitute command sets. Reading stops after the head
 * when none is found; otherwise it goes on to fill the parent, options, components, substitutes
 * and locations. Saving sets identity values, picks the command set from the head's BomType,
 * deletes leaf tables first and writes the head first. Lookups return 0 when the query gives no
 * value.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

namespace SelsaRo.U8.ECN.DAC
{
    /// <summary>
    /// The BOMs the engineering change applications make or change (ecn_bom and its lines), as a
    /// StandardBomDs: standard ones by version (SQLCEcnStandardBom), substitute ones by
    /// identification code (SQLCEcnSubstituteBom).
    /// </summary>
    public class DACEcnStandardBom : DACEcnBase, IDataNavigateDAC
    {
        private const string Standard = "SQLCEcnStandardBom";
        private const string Substitute = "SQLCEcnSubstituteBom";

        /// <summary>Fills the BOM and its lines; the number of BOM heads found (0 or 1).</summary>
        public int RetrieveById(StandardBomDs ds, int eBomId, bool substitute)
        {
            // Both sets are called with the same command names; only the set chosen by the flag
            // differs.
            string commands = substitute ? Substitute : Standard;
            ExecuteParameters parameters = _Parameters("@EBomId", eBomId);
            int count = _Fill(ds, ds.StandardBom.TableName, Module, commands, "StandardBom", EnumSqlFunctionType.Select, parameters);
            // With no head (count 0), the line tables are not queried, so they keep whatever they
            // held before.
            if (count < 1) return count;
            _Fill(ds, ds.BomParent.TableName, Module, commands, "BomParent", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ComponentOption.TableName, Module, commands, "SelectComponentOption_All", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.BomComponents.TableName, Module, commands, "Component", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ComponentSubstitutes.TableName, Module, commands, "SelectComponentSubs_All", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ComponentLocs.TableName, Module, commands, "SelectComponentLocs_All", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        /// <summary>The BOM in navigation ("First", "Prev", "Next", "Last") from the current one.</summary>
        public int GetNavigateId(string command, int eBomId, bool substitute)
        {
            // For example, "Last" runs "LastBomId" in the chosen set; the result is 0 when the
            // query yields no value.
            return _Id(_ExecuteScalar(Module, substitute ? Substitute : Standard, command + "BomId", EnumSqlFunctionType.Select, _Parameters("@EBomId", eBomId)));
        }

        /// <summary>The highest version of the part's changed BOMs; 0 when it has none.</summary>
        public int GetBomNextVersion(int parentId)
        {
            return _Id(_ExecuteScalar(Module, Standard, "GetEBomNextVersion", EnumSqlFunctionType.Select, _Parameters("@ParentId", parentId)));
        }

        public int GetIdByParentVersion(int parentId, int version)
        {
            return _Id(_ExecuteScalar(Module, Standard, "GetEBomIdByVersion", EnumSqlFunctionType.Select, _Parameters("@ParentId", parentId, "@Version", version)));
        }

        public int GetIdByParentVersionDate(int parentId, DateTime versionDate)
        {
            return _Id(_ExecuteScalar(Module, Standard, "GetEBomIdByVersionEffDate", EnumSqlFunctionType.Select, _Parameters("@ParentId", parentId, "@VersionEffDate", versionDate)));
        }

        public int GetIdByParentIdent(int parentId, string identCode)
        {
            // A null ident code is sent as empty. This lookup runs in the substitute set, while
            // the version lookups use the standard set.
            return _Id(_ExecuteScalar(Module, Substitute, "GetEBomIdByIdent", EnumSqlFunctionType.Select, _Parameters("@ParentId", parentId, "@IdentCode", identCode ?? string.Empty)));
        }

        public int GetBomDsByPartIdInterface(DataSet ds, int partId, int bomType)
        {
            // Fills "Bom" by part and BOM type, with the caller's data-permission parameters
            // added.
            return _Fill(ds, "Bom", Module, Standard, "GetBomDsByPartIdInterface", EnumSqlFunctionType.Select,
                _Parameters("@PartId", partId, "@BomType", bomType), _AddDataAuthControlParams(new Hashtable()));
        }

        public int GetComponentDsInterface(DataSet ds, int eBomId, int scale)
        {
            return _Fill(ds, "Component", Module, Standard, "GetComponentDsInterface", EnumSqlFunctionType.Select, _Parameters("@BomId", eBomId, "@Scale", scale));
        }

        /// <summary>Saves the BOM: new rows get their ids first; then the deleted rows go, lines before the head, and the added and changed rows are written, head before lines.</summary>
        public void Save(StandardBomDs ds)
        {
            PKSetterParameter keys = new PKSetterParameter();
            keys.Add(ds, ds.StandardBom.TableName, "ecn_bom");
            keys.Add(ds, ds.ComponentOption.TableName, "ecn_opcomponentopt");
            keys.Add(ds, ds.BomComponents.TableName, "ecn_opcomponent");
            keys.Add(ds, ds.ComponentSubstitutes.TableName, "ecn_opcomponentsub");
            keys.Add(ds, ds.ComponentLocs.TableName, "ecn_opcomponentloc");
            _SetIdentityValue(keys);
            // Only the first head row decides the command set; an empty StandardBom table throws
            // here.
            DataRow head = ds.StandardBom.Rows[0];
            // A deleted row's current values cannot be read, so its original BomType is used. For
            // example, a deleted head of BomType 2 still saves through the substitute set.
            object bomType = head.RowState == DataRowState.Deleted ? head["BomType", DataRowVersion.Original] : head["BomType"];
            // Only BomType 2 selects the substitute set; any other value, such as 1, selects the
            // standard set.
            string commands = Convert.ToInt32(bomType) == 2 ? Substitute : Standard;
            // The tables are ordered from the innermost lines to the head. BomParent gets no
            // identity key above but is still written.
            string[,] tables = {
                { ds.ComponentLocs.TableName, "ComponentLocs" }, { ds.ComponentSubstitutes.TableName, "ComponentSubs" },
                { ds.BomComponents.TableName, "Component" }, { ds.ComponentOption.TableName, "ComponentOption" },
                { ds.BomParent.TableName, "BomParent" }, { ds.StandardBom.TableName, "StandardBom" } };
            // Deletes run in this order: locations and substitutes first, then components, with
            // the head last, so no line is removed after its head.
            for (int i = 0; i < tables.GetLength(0); i++)
            {
                _Persist(ds, tables[i, 0], Module, commands, tables[i, 1], EnumSqlFunctionType.Delete);
            }
            // Inserts run in reverse, head first, so each line is written after the rows it hangs
            // under.
            for (int i = tables.GetLength(0) - 1; i >= 0; i--)
            {
                _Persist(ds, tables[i, 0], Module, commands, tables[i, 1], EnumSqlFunctionType.Insert);
            }
        }

        #region IDataNavigateDAC 成员
        /// <summary>
        /// Navigation always uses the standard set and starts from id 0 for first and last. The
        /// current id is unboxed as an int, so an id boxed as any other type throws
        /// InvalidCastException.
        /// </summary>
        object IDataNavigateDAC.GetFirstId() { return GetNavigateId("First", 0, false); }
        object IDataNavigateDAC.GetLastId() { return GetNavigateId("Last", 0, false); }
        object IDataNavigateDAC.GetNextId(object id) { return GetNavigateId("Next", (int)id, false); }
        object IDataNavigateDAC.GetPrevId(object id) { return GetNavigateId("Prev", (int)id, false); }
        #endregion
    }
}
