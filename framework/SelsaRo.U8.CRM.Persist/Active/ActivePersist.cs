/*
 * Stores activities and activity types with the base class's Insert, Update, Load and Delete
 * helpers, each row keyed by OID. InsertHeader, InsertActiveType and UpdateActiveType read the row
 * back after writing it, so callers get the stored row rather than the object they passed. Object
 * mappings and alerts are inserted as lists, each list inside one InTransaction call. Deleting an
 * activity removes its mappings and alerts before the header, all inside one InTransaction call.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Actives;
using SelsaRo.U8.CRM.ViewDO.Actives;

namespace SelsaRo.U8.CRM.Persist.Active
{
    /// <summary>
    /// Activities: the header (Crm_Activities), the objects it concerns (crm_active_object_mapping,
    /// by caom_ActiveOID), its alerts (crm_activealert, by ActID); and the activity types (Crm_acttype).
    /// </summary>
    public class ActivePersist : PersistBase
    {
        public ActivePersist(CalledContext context)
            : base(context)
        {
        }

        public ActiveHeaderData InsertHeader(ActiveHeaderData header)
        {
            Insert(header, "Crm_Activities");
            // Returns the row read back from Crm_Activities by the header's OID rather than the
            // passed object, so the OID must be set by the time Insert returns.
            return (ActiveHeaderData)Load(typeof(ActiveHeaderData), "Crm_Activities", "OID", header.OID);
        }

        public void UpdateActiveHeader(ActiveHeaderData header)
        {
            Update(header, "Crm_Activities", "OID", header.OID);
        }

        /// <summary>The stored header with its display names, before it is changed; null when there is none.</summary>
        public ActiveHeaderViewData QueryHeaderByOID(string oid)
        {
            return (ActiveHeaderViewData)Load(typeof(ActiveHeaderViewData), "Crm_Activities", "OID", oid);
        }

        public void InsertActiveItems(ArrayList items)
        {
            // Inserts run one at a time in list order; each element must be an ActiveItemData or
            // the foreach cast throws, and an empty list inserts nothing.
            InTransaction(() => { foreach (ActiveItemData item in items) Insert(item, "crm_active_object_mapping"); });
        }

        public void InsertActiveAlerts(ArrayList alerts)
        {
            InTransaction(() => { foreach (ActiveAlertData alert in alerts) Insert(alert, "crm_activealert"); });
        }

        public void DeleteActiveItemByFK(string activeOid)
        {
            Delete("crm_active_object_mapping", "caom_ActiveOID", activeOid);
        }

        public void DeleteActiveAlertByFK(string activeOid)
        {
            Delete("crm_activealert", "ActID", activeOid);
        }

        /// <summary>Removes the activity with its objects and alerts.</summary>
        public void DeleteActive(ActiveData data)
        {
            string oid = data.Header.OID;
            // The OID is read before the lambda runs, and child rows go first: mappings and alerts
            // are deleted before the Crm_Activities row, so none is left pointing at a removed
            // activity.
            InTransaction(() =>
            {
                DeleteActiveItemByFK(oid);
                DeleteActiveAlertByFK(oid);
                Delete("Crm_Activities", "OID", oid);
            });
        }

        public ActiveTypeData InsertActiveType(ActiveTypeData type)
        {
            Insert(type, "Crm_acttype");
            return (ActiveTypeData)Load(typeof(ActiveTypeData), "Crm_acttype", "OID", type.OID);
        }

        public ActiveTypeData UpdateActiveType(ActiveTypeData type)
        {
            Update(type, "Crm_acttype", "OID", type.OID);
            // Unlike UpdateActiveHeader, this reads the type back after updating it and returns
            // that copy.
            return (ActiveTypeData)Load(typeof(ActiveTypeData), "Crm_acttype", "OID", type.OID);
        }

        public void DeleteActiveType(ActiveTypeData type)
        {
            Delete("Crm_acttype", "OID", type.OID);
        }
    }
}
