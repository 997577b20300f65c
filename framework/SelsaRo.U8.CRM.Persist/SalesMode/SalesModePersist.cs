/*
 * Reads and writes sales modes and their phases through the PersistBase helpers, keyed by OID; a
 * mode's phases link to it by SalesModeID, which both the whole-mode removal and the single-phase
 * lookup go through.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.SalesMode;
using SelsaRo.U8.CRM.ViewDO.SalesMode;

namespace SelsaRo.U8.CRM.Persist.SalesMode
{
    /// <summary>Sales modes (Crm_SalesMode) and their phases (Crm_SalesPhase, by SalesModeID).</summary>
    public class SalesModePersist : PersistBase
    {
        public SalesModePersist(CalledContext context)
            : base(context)
        {
        }

        public void InsertSalesModule(SalesModeHeaderData header)
        {
            Insert(header, "Crm_SalesMode");
        }

        public void UpdateSalesModule(SalesModeHeaderData header)
        {
            // Every saved column but OID is set, so members left empty on the header overwrite
            // what the row held.
            Update(header, "Crm_SalesMode", "OID", header.OID);
        }

        public void InsertSalesPhase(SalesPhaseData phase)
        {
            Insert(phase, "Crm_SalesPhase");
        }

        public void UpdateSalesPhase(SalesPhaseData phase)
        {
            Update(phase, "Crm_SalesPhase", "OID", phase.OID);
        }

        public void DeleteSalesPhase(SalesPhaseData phase)
        {
            Delete("Crm_SalesPhase", "OID", phase.OID);
        }

        /// <summary>Removes the mode with its phases.</summary>
        public void DeleteSalesModule(SalesModeData mode)
        {
            // Phases go first, in one transaction with the mode, so a failure in either delete
            // leaves the mode and its phases in place.
            InTransaction(() =>
            {
                Delete("Crm_SalesPhase", "SalesModeID", mode.Header.OID);
                Delete("Crm_SalesMode", "OID", mode.Header.OID);
            });
        }

        /// <summary>Keeps one default mode: when none is marked default, the first one (by code) becomes it.</summary>
        public void UpdateDefaultSaleMode()
        {
            // Nothing changes while any row is marked: with none marked and codes A01 and B02, A01
            // becomes default; with no modes the subquery gives NULL and no row is updated.
            Execute("IF NOT EXISTS (SELECT 1 FROM Crm_SalesMode WHERE bDefaultMode = 1) " +
                "UPDATE Crm_SalesMode SET bDefaultMode = 1 WHERE OID = (SELECT TOP 1 OID FROM Crm_SalesMode ORDER BY cSalModeCode)");
        }

        /// <summary>The mode with only the phase asked for (Header and one Details row); null when the mode is not there.</summary>
        public SalesModeViewData GetCurPhase(string modeId, string phaseId)
        {
            SalesModeHeaderViewData header = (SalesModeHeaderViewData)Load(typeof(SalesModeHeaderViewData), "Crm_SalesMode", "OID", modeId);
            if (header == null)
            {
                return null;
            }
            SalesModeViewData mode = new SalesModeViewData();
            mode.Header = header;
            // Filtering by the mode as well means a phase of another mode gives no Details row; an
            // unknown phase leaves Details empty but the header still comes back.
            DataTable phase = Query("SELECT * FROM Crm_SalesPhase WHERE SalesModeID = @p0 AND OID = @p1", modeId, phaseId);
            foreach (object row in EntityBroker.PopulateEntityList(typeof(SalesPhaseViewData), phase))
            {
                mode.Details.Add(row);
            }
            return mode;
        }
    }
}
