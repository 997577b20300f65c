/*
 * Reads and saves engineering-change routings held in a PRoutingDs by running named commands
 * through the DACEcnBase helpers. Most commands come from the SQLCEcnStdPRouting set, while the
 * lookups by identification code use SQLCEcnSubPRouting. RetrieveById fills the routing row first
 * and then its four child tables, all with one shared parameter. The scalar lookups turn the
 * single returned value into an int through _Id, and Save assigns keys before making two write
 * passes over five tables. The IDataNavigateDAC members build navigation command names and hand
 * them to GetNavigateId.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.ECN.DAC
{
    /// <summary>
    /// The routings the engineering change applications make or change (ecn_prouting and its
    /// operations, inspections and resources), as a PRoutingDs: standard ones by version
    /// (SQLCEcnStdPRouting), substitute ones by identification code (SQLCEcnSubPRouting).
    /// </summary>
    public class DACEcnStdPRouting : DACEcnBase, IDataNavigateDAC
    {
        /// <summary>
        /// Command set for every query here except GetIdByIdentCode and IsValidPartIdentCode, which
        /// name SQLCEcnSubPRouting directly.
        /// </summary>
        private const string Commands = "SQLCEcnStdPRouting";

        public int RetrieveById(PRoutingDs ds, int routingId)
        {
            // One parameter set serves all five fills, so the child tables are queried by the same
            // @PRoutingId as the routing row.
            ExecuteParameters parameters = _Parameters("@PRoutingId", routingId);
            int count = _Fill(ds, ds.Prouting.TableName, Module, Commands, "Prouting", EnumSqlFunctionType.Select, parameters);
            // When the routing query fills no row, the child tables stay untouched and that count
            // is returned, so a result below 1 tells the caller the id was not found.
            if (count < 1) return count;
            _Fill(ds, ds.ProutingPart.TableName, Module, Commands, "ProutingPart", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ProutingDInsp.TableName, Module, Commands, "SelectProutingDInsp_All", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ProutingDetail.TableName, Module, Commands, "SelectProutingDetail_All", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.ProutingDRes.TableName, Module, Commands, "SelectProutingDRes_All", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        public int GetNavigateId(string command, int routingId)
        {
            return _Id(_ExecuteScalar(Module, Commands, command + "RoutingId", EnumSqlFunctionType.Select, _Parameters("@CurrentId", routingId)));
        }

        /// <summary>The highest version of the part's changed routings; 0 when it has none.</summary>
        public int GetRoutingNextVersion(int partId)
        {
            return _Id(_ExecuteScalar(Module, Commands, "GetRoutingNextVersion", EnumSqlFunctionType.Select, _Parameters("@PartId", partId)));
        }

        public int GetIdByVersion(int partId, int version)
        {
            return _Id(_ExecuteScalar(Module, Commands, "GetIdByVersion", EnumSqlFunctionType.Select, _Parameters("@PartId", partId, "@Version", version)));
        }

        public int GetIdByDate(int partId, DateTime versionDate)
        {
            // The command here is GetRoutingIdByVersionEffDate, so its parameter is
            // @VersionEffDate rather than a version number.
            return _Id(_ExecuteScalar(Module, Commands, "GetRoutingIdByVersionEffDate", EnumSqlFunctionType.Select, _Parameters("@PartId", partId, "@VersionEffDate", versionDate)));
        }

        public int GetIdByIdentCode(int partId, string identCode)
        {
            // A null identCode is sent as an empty string, whereas IsValidPartIdentCode passes its
            // code as given.
            return _Id(_ExecuteScalar(Module, "SQLCEcnSubPRouting", "GetRoutingIdByIdent", EnumSqlFunctionType.Select, _Parameters("@PartId", partId, "@IdentCode", identCode ?? string.Empty)));
        }

        /// <summary>Whether a changed standard routing of the part has the version.</summary>
        public bool IsValidPartVersion(int partId, int version)
        {
            return _Id(_ExecuteScalar(Module, Commands, "IsValidPartVersion", EnumSqlFunctionType.Select, _Parameters("@PartId", partId, "@Version", version))) > 0;
        }

        /// <summary>Whether a changed substitute routing of the part has the identification code.</summary>
        public bool IsValidPartIdentCode(int partId, string identCode)
        {
            return _Id(_ExecuteScalar(Module, "SQLCEcnSubPRouting", "IsValidPartIdentCode", EnumSqlFunctionType.Select, _Parameters("@PartId", partId, "@IdentCode", identCode))) > 0;
        }

        /// <summary>Saves the routing: new rows get their ids first; deleted rows go children first, the rest is written parents first.</summary>
        public void Save(PRoutingDs ds)
        {
            // Only four tables are registered for keys; ProutingPart is written in both passes but
            // gets no key here.
            PKSetterParameter keys = new PKSetterParameter();
            keys.Add(ds, ds.Prouting.TableName, "ecn_prouting");
            keys.Add(ds, ds.ProutingDInsp.TableName, "ecn_proutingdinsp");
            keys.Add(ds, ds.ProutingDetail.TableName, "ecn_proutingdetail");
            keys.Add(ds, ds.ProutingDRes.TableName, "ecn_proutingdres");
            _SetIdentityValue(keys);
            string[] tables = { ds.ProutingDRes.TableName, ds.ProutingDetail.TableName, ds.ProutingDInsp.TableName, ds.ProutingPart.TableName, ds.Prouting.TableName };
            foreach (string table in tables)
            {
                _Persist(ds, table, Module, Commands, table, EnumSqlFunctionType.Delete);
            }
            // The Insert pass walks the same array backwards, from Prouting down to ProutingDRes.
            for (int i = tables.Length - 1; i >= 0; i--)
            {
                _Persist(ds, tables[i], Module, Commands, tables[i], EnumSqlFunctionType.Insert);
            }
        }

        #region IDataNavigateDAC 成员
        object IDataNavigateDAC.GetFirstId() { return GetNavigateId("First", 0); }
        object IDataNavigateDAC.GetLastId() { return GetNavigateId("Last", 0); }
        /// <summary>
        /// Next and Prev unbox the id as an int, so any other boxed type throws
        /// InvalidCastException; First and Last send 0 instead.
        /// </summary>
        object IDataNavigateDAC.GetNextId(object id) { return GetNavigateId("Next", (int)id); }
        object IDataNavigateDAC.GetPrevId(object id) { return GetNavigateId("Prev", (int)id); }
        #endregion
    }
}
