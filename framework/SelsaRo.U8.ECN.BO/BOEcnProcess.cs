using System;
using System.Data;
using SelsaRo.U8.ECN.DAC;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.ECN.BO
{
    /// <summary>
    /// The BOMs and routings the engineering change applications make or change: their loading,
    /// their saving under an application line (which then refers to them), their copies, and the
    /// release of an audited application into the BOMs and routings.
    /// </summary>
    public class BOEcnProcess : BusinessObject
    {
        private T __New<T>() where T : DACEcnBase, new()
        {
            T dac = new T();
            UserContextHelper.TransUserContext(this, dac);
            return dac;
        }

        /// <summary>The changed BOM of the command ("LoadById"; "LoadFirst", "LoadPrev", "LoadNext", "LoadLast" from it); null when there is none.</summary>
        public StandardBomDs LoadBom(string command, int eBomId, bool substitute)
        {
            DACEcnStandardBom dac = __New<DACEcnStandardBom>();
            int id = command == "LoadById" ? eBomId : dac.GetNavigateId(command.Substring(4), eBomId, substitute);
            StandardBomDs ds = new StandardBomDs();
            return id > 0 && dac.RetrieveById(ds, id, substitute) > 0 ? ds : null;
        }

        /// <summary>The next version for the part's changed BOMs: the increment above the highest.</summary>
        public int GetBomNextVersion(int parentId)
        {
            return __New<DACEcnStandardBom>().GetBomNextVersion(parentId) + ConstDef.VersionIncrement;
        }

        public int GetBomIdByParentVersion(int parentId, int version) { return __New<DACEcnStandardBom>().GetIdByParentVersion(parentId, version); }
        public int GetBomIdByParentVersionDate(int parentId, DateTime date) { return __New<DACEcnStandardBom>().GetIdByParentVersionDate(parentId, date); }
        public int GetBomIdByParentIdent(int parentId, string identCode) { return __New<DACEcnStandardBom>().GetIdByParentIdent(parentId, identCode); }

        public DataSet GetBomDsByPartIdInterface(int partId, int bomType)
        {
            DataSet ds = new DataSet();
            return __New<DACEcnStandardBom>().GetBomDsByPartIdInterface(ds, partId, bomType) < 1 ? null : ds;
        }

        public DataSet GetComponentDsInterface(int eBomId, int scale)
        {
            DataSet ds = new DataSet();
            return __New<DACEcnStandardBom>().GetComponentDsInterface(ds, eBomId, scale) < 1 ? null : ds;
        }

        /// <summary>The changed routing of the command; null when there is none.</summary>
        public PRoutingDs LoadRouting(string command, int routingId)
        {
            DACEcnStdPRouting dac = __New<DACEcnStdPRouting>();
            int id = command == "LoadById" ? routingId : dac.GetNavigateId(command.Substring(4), routingId);
            PRoutingDs ds = new PRoutingDs();
            return id > 0 && dac.RetrieveById(ds, id) > 0 ? ds : null;
        }

        public int GetRoutingNextVersion(int partId)
        {
            return __New<DACEcnStdPRouting>().GetRoutingNextVersion(partId) + ConstDef.VersionIncrement;
        }

        public int GetRoutingIdByVersion(int partId, int version) { return __New<DACEcnStdPRouting>().GetIdByVersion(partId, version); }
        public int GetRoutingIdByDate(int partId, DateTime date) { return __New<DACEcnStdPRouting>().GetIdByDate(partId, date); }
        public int GetRoutingIdByIdentCode(int partId, string identCode) { return __New<DACEcnStdPRouting>().GetIdByIdentCode(partId, identCode); }

        /// <summary>Whether a new standard routing of the part may have the version: neither a routing nor a changed one has it.</summary>
        public bool IsValidRoutingPartVersion(int partId, int version)
        {
            return !__New<DACEcnStdPRouting>().IsValidPartVersion(partId, version) && SFExecutor.BFStdPRouting_GetIdByVersion(partId, version, this) <= 0;
        }

        /// <summary>Whether a new substitute routing of the part may have the identification code: no changed one has it.</summary>
        public bool IsValidRoutingPartIdentCode(int partId, string identCode)
        {
            return !__New<DACEcnStdPRouting>().IsValidPartIdentCode(partId, identCode);
        }

        /// <summary>Saves the changed routing (not under an application line); its id.</summary>
        public int SaveRouting(PRoutingDs ds)
        {
            __New<DACEcnStdPRouting>().Save(ds);
            return ds.Prouting.Count == 0 || ds.Prouting.Rows[0].RowState == DataRowState.Detached ? 0 : ds.Prouting[0].PRoutingId;
        }

        /// <summary>
        /// Saves the BOM the application line (as of its row version ufts) makes or changes, and has
        /// the line refer to it (to none when it was removed); refused when the line was changed since
        /// or its application is no longer open. The BOM's id.
        /// </summary>
        public int SaveEcnBom(StandardBomDs ds, int applyDId, byte[] ufts)
        {
            bool removed = ds.StandardBom.Rows[0].RowState == DataRowState.Deleted;
            __New<DACEcnStandardBom>().Save(ds);
            int bomId = removed ? 0 : ds.StandardBom[0].BomId;
            BOEcnApply.CheckChanged(__New<DACEcnProcess>().BindEcnRefToApply(applyDId, bomId, ufts));
            return bomId;
        }

        /// <summary>As SaveEcnBom, for the routing the application line makes or changes. The routing's id.</summary>
        public int SaveEcnRouting(PRoutingDs ds, int applyDId, byte[] ufts)
        {
            bool removed = ds.Prouting.Rows[0].RowState == DataRowState.Deleted;
            __New<DACEcnStdPRouting>().Save(ds);
            int routingId = removed ? 0 : ds.Prouting[0].PRoutingId;
            BOEcnApply.CheckChanged(__New<DACEcnProcess>().BindEcnRefToApply(applyDId, routingId, ufts));
            return routingId;
        }

        /// <summary>
        /// Releases each application of the data set into the BOMs and routings its lines made or
        /// changed; what the release reports against an application fails it.
        /// </summary>
        public EcnApplyDs ReleaseProcess(EcnApplyDs ds)
        {
            foreach (EcnApplyDs.EcnApplyRow row in ds.EcnApply)
            {
                DataSet result = __New<DACEcnProcess>().ReleaseProcess(row.ApplyId);
                if (result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.ECN.1012030", row.DocCode, Convert.ToString(result.Tables[0].Rows[0][0])));
                }
            }
            return ds;
        }

        /// <summary>A copy, as new rows, of a BOM (type 1) or a changed BOM (otherwise).</summary>
        public StandardBomDs BomCopy(int bomId, int type)
        {
            StandardBomDs ds = type == 1 ? BOMExecutor.BFStandardBom_LoadData("LoadById", bomId, this) : LoadBom("LoadById", bomId, false);
            if (ds == null) throw new UFNoDataException();
            return (StandardBomDs)DataObjectReBuilder.CopyAsNewState(ds, ds.StandardBom.TableName, ds.BomParent.TableName, ds.ComponentOption.TableName,
                ds.BomComponents.TableName, ds.ComponentSubstitutes.TableName, ds.ComponentLocs.TableName);
        }

        /// <summary>A copy, as new rows, of a routing (type 1) or a changed routing (otherwise).</summary>
        public PRoutingDs PRoutingCopy(int routingId, int type)
        {
            PRoutingDs ds = type == 1 ? SFExecutor.BFStdPRouting_LoadData("LoadById", routingId, this) : LoadRouting("LoadById", routingId);
            if (ds == null) throw new UFNoDataException();
            return (PRoutingDs)DataObjectReBuilder.CopyAsNewState(ds, ds.Prouting.TableName, ds.ProutingPart.TableName, ds.ProutingDInsp.TableName,
                ds.ProutingDetail.TableName, ds.ProutingDRes.TableName);
        }
    }

    internal static class ConstDef
    {
        /// <summary>The step between the versions of a part's BOMs and routings.</summary>
        public const int VersionIncrement = 10;
    }
}
