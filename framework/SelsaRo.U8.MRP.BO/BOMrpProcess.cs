using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.MPS.BO;
using SelsaRo.U8.MRP.DAC;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MRP.BO
{
    /// <summary>
    /// The plan runs of a plan project: MRP (by low-level code, over the demands the run collects),
    /// BRP (over the orders a user selects) and SRP (reorder points), each in the steps of 021's
    /// process commands, and the refresh of the online orders of all projects.
    /// </summary>
    public class BOMrpProcess : BOMpsObject
    {
        /// <summary>
        /// The MRP (or MPS) run of the project: clears its last run, collects its stock and demands,
        /// matches supply to demand level by level down the BOMs, and generates its planned orders.
        /// </summary>
        public void MrpProcess(int projectId, EnumPlanType mpsFlag)
        {
            DACMrpProcess dac = _DAC<DACMrpProcess>();
            DateTime procDate = dac.GetProcDate(projectId);
            dac.MrpCreateTempTable();
            dac.MrpClearData(projectId);
            dac.CalLowLevelCode(projectId);
            dac.GetCurrentStock(projectId, 0);
            dac.MrpGetInventoryAttribute(projectId);
            dac.MrpDataCollection(procDate, projectId);
            int maxLlc = dac.MrpGetMaxLLC();
            for (int llc = 0; llc <= maxLlc; llc++)
            {
                dac.MrpMatchData(llc, procDate, projectId);
                dac.GenerateComponentDemand(llc, (byte)mpsFlag, projectId, projectId);
            }
            dac.MrpGenSupply(procDate, projectId);
            dac.MrpSaveToSupply(procDate, projectId);
            dac.GenerateNetDemand(procDate, projectId, 0);
            dac.UpdNetDemandFlagByProject(projectId);
        }

        /// <summary>The BRP run over the selected orders (ds: SoType, SoDId) for the MPS and MRP projects of paras.</summary>
        public void BrpProcess(DataSet orders, Hashtable paras)
        {
            DACMrpProcess dac = _DAC<DACMrpProcess>();
            int mpsProjectId = (int)paras["mpsProjectId"];
            int mrpProjectId = (int)paras["mrpProjectId"];
            dac.MrpCreateTempTable();
            dac.BrpGetDemand(orders, true);
            dac.BrpClearData(mpsProjectId, mrpProjectId);
            int maxLlc = dac.GetBrpProcPart(mpsProjectId, mrpProjectId);
            for (int llc = 0; llc <= maxLlc; llc++)
            {
                dac.BrpGenSupply(llc, mpsProjectId, mrpProjectId);
            }
            dac.BrpGenNetDemand(paras);
        }

        /// <summary>The SRP run: the reorder points and orders of ds, for the MRP project (and the MPS one, or 0).</summary>
        public void SrpProcess(DataSet orders, int mpsProjectId, int mrpProjectId)
        {
            DACMrpProcess dac = _DAC<DACMrpProcess>();
            dac.SrpCreateTempTable();
            dac.BrpGetDemand(orders, false);
            dac.GetSrpTempPart((byte)EnumPlanType.MRP, mrpProjectId);
            dac.GetSrpCurrentStock(mpsProjectId, mrpProjectId);
            dac.SrpDataCollectrion(mpsProjectId, mrpProjectId);
            int maxLlc = dac.MrpGetMaxLLC();
            for (int llc = 0; llc <= maxLlc; llc++)
            {
                dac.GetSrpAtpData(llc);
            }
            dac.SrpAtpProcess(mpsProjectId, mrpProjectId);
            dac.SrpGenSupply(mpsProjectId, mrpProjectId);
            dac.SrpGenNetDemand(mpsProjectId, mrpProjectId);
        }

        /// <summary>Brings the online orders of every plan project up to date with the business documents.</summary>
        public void RefreshOnlineOrder()
        {
            DACMrpProcess dac = _DAC<DACMrpProcess>();
            dac.RefreshCreateTempTable();
            dac.BusDataRefresh(false);
            DataTable projects = new DataTable();
            dac.GetProjects(projects);
            foreach (DataRow project in projects.Rows)
            {
                dac.Refresh(Convert.ToInt32(project[0]));
            }
            dac.UpdNetDemandFlag();
            dac.RefreshDropTempTable();
        }
    }

    /// <summary>The order lists of the BRP and MRP calculation screens.</summary>
    public class BOBrpProcess : BOMpsObject
    {
        public DataSet MQ04002GetSODs(Hashtable paras)
        {
            DataSet ds = new DataSet();
            _DAC<DACBrpProcess>().MQ04002GetSODs(ds, paras);
            return ds;
        }

        public bool IsExistMPSInInventory() { return _DAC<DACBrpProcess>().IsExistMPSInInventory(); }

        public bool IsExistMRPInInventory() { return _DAC<DACBrpProcess>().IsExistMRPInInventory(); }

        public DataSet MQ04010GetSODs(Hashtable paras)
        {
            DataSet ds = new DataSet();
            _DAC<DACMrp>().MQ04010GetSODs(ds, paras);
            return ds;
        }
    }
}
