/*
 * Turns activity and activity type requests into calls on ActiveBO and ActiveTypeBO. Incoming view
 * data is copied into a data object and set as the business object's OperData, then saved or
 * removed; saved data is copied back into view data. Every public call runs inside Try, so a
 * failure becomes an entry in context.warnings and the caller gets null instead of an exception.
 * New, opportunity-based and copied activities all start from GetDefaultData.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.Actives;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.Actives;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.ViewDO.Actives;

namespace SelsaRo.U8.CRM.BF.Actives
{
    /// <summary>Activities (schedules, visits) and their types: new, copied, saved and removed.</summary>
    public class ActiveBF : BFBase
    {
        /// <summary>
        /// The header, items and alerts are copied member by member. A null data object gives a
        /// null view, not an empty one.
        /// </summary>
        internal static ActiveViewData ToView(ActiveData data)
        {
            if (data == null)
            {
                return null;
            }
            ActiveViewData view = new ActiveViewData();
            view.Header = To<ActiveHeaderViewData>(data.Header);
            view.Items = ToList<ActiveItemViewData>(data.Items);
            view.Alerts = ToList<ActiveAlertViewData>(data.Alerts);
            return view;
        }

        /// <summary>
        /// Unlike ToView, this also copies RemovedItem and RemovedAlert, so the dropped rows reach
        /// the business object.
        /// </summary>
        internal static ActiveData ToData(ActiveViewData view)
        {
            ActiveData data = new ActiveData();
            data.Header = To<ActiveHeaderData>(view.Header);
            data.Items = ToList<ActiveItemData>(view.Items);
            data.Alerts = ToList<ActiveAlertData>(view.Alerts);
            data.RemovedItem = ToList<ActiveItemData>(view.RemovedItem);
            data.RemovedAlert = ToList<ActiveAlertData>(view.RemovedAlert);
            return data;
        }

        /// <summary>
        /// Each call builds a new ActiveBO in this facade's context, holding the view as converted
        /// by ToData.
        /// </summary>
        private ActiveBO Active(ActiveViewData view)
        {
            ActiveBO bo = Bo<ActiveBO>();
            bo.OperData = ToData(view);
            return bo;
        }

        /// <summary>A new activity of the source (voucher type) with the signed-in person's defaults.</summary>
        public ActiveViewData GetDefaultViewData(string source)
        {
            return Try(() =>
            {
                ActiveViewData view = ToView(Bo<ActiveBO>().GetDefaultData());
                // The caller's voucher type is written into the view after conversion.
                view.Header.cSource = source;
                return view;
            });
        }

        /// <summary>A new activity for an opportunity: its customer, contact and opportunity filled in.</summary>
        public ActiveViewData CreateViewDataByOppt(string oppId)
        {
            return Try(() =>
            {
                ActiveData data = Bo<ActiveBO>().GetDefaultData();
                // The opportunity is loaded by id through its persist class in the signed-in
                // account. Its OID, customer code and contact then fill the default header.
                SelsaRo.U8.CRM.DO.Oppt.OpptHeaderData oppt = new SelsaRo.U8.CRM.Persist.Oppt.OpptPersist(context.calledContext).LoadByID(oppId);
                data.Header.cOpptOID = oppt.OID;
                data.Header.cCustCode = oppt.cCusCode;
                data.Header.cContactOID = oppt.ContactID;
                return ToView(data);
            });
        }

        /// <summary>A copy of the activity as a new one (no key, new creator and dates).</summary>
        public ActiveViewData CopyActViewData(ActiveViewData view)
        {
            return Try(() =>
            {
                ActiveData defaults = Bo<ActiveBO>().GetDefaultData();
                ActiveData copy = ToData(view);
                // Clearing OID, ufts and cActCode leaves the copy without a key. The creator and
                // creation date are taken from a fresh default record, and every item and alert
                // loses its OID as well.
                copy.Header.OID = null;
                copy.Header.ufts = null;
                copy.Header.cActCode = null;
                copy.Header.cCreator = defaults.Header.cCreator;
                copy.Header.dCreatDate = defaults.Header.dCreatDate;
                foreach (ActiveItemData item in copy.Items) item.OID = null;
                foreach (ActiveAlertData alert in copy.Alerts) alert.OID = null;
                return ToView(copy);
            });
        }

        public ActiveViewData InsertNewActive(ActiveViewData view)
        {
            // Insert and update are the same call: the saved data from Save comes back converted
            // to a view.
            return Try(() => ToView(Active(view).Save()));
        }

        public ActiveViewData UpdateActive(ActiveViewData view)
        {
            return Try(() => ToView(Active(view).Save()));
        }

        public void DeleteActive(ActiveViewData view)
        {
            Try(() => Active(view).DeleteActive());
        }

        /// <summary>Whether the user may work on the activity (its customer, persons, opportunity); the refusals go to the warnings.</summary>
        public void ValidActiveAuthor(string oid, string source)
        {
            Try(() =>
            {
                // The activity is reloaded by oid and source through a query facade that shares
                // this context, so the check runs on stored values.
                ActiveViewData view = new ActiveQuery { context = context }.QueryActiveByOID(oid, source);
                MessageErrors errors = Active(view).ActiveAuthor();
                // All refusals are thrown as one BizException, which Try turns into a warning; no
                // refusals means no warning.
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }
            });
        }

        private ActiveTypeBO ActiveType(ActiveTypeViewData view)
        {
            ActiveTypeBO bo = Bo<ActiveTypeBO>();
            bo.OperData = To<ActiveTypeData>(view);
            return bo;
        }

        public ActiveTypeViewData InsertActiveType(ActiveTypeViewData view)
        {
            return Try(() => To<ActiveTypeViewData>(ActiveType(view).Save()));
        }

        public ActiveTypeViewData UpdateActiveType(ActiveTypeViewData view)
        {
            return Try(() => To<ActiveTypeViewData>(ActiveType(view).Save()));
        }

        public void DeleteActiveType(ActiveTypeViewData view)
        {
            Try(() => ActiveType(view).DeleteActiveType());
        }

        /// <summary>Refuses (in the warnings) an activity type code another type (not oid) has.</summary>
        public void ValidActTypeCodeDuplicate(string oid, string code)
        {
            Try(() => Unique("cActTypeCode", oid, code, "U8.CRM.BO.activetypebo.00122"));
        }

        /// <summary>Refuses (in the warnings) an activity type name another type (not oid) has.</summary>
        public void ValidActTypeNameDuplicate(string oid, string name)
        {
            Try(() => Unique("cActTypeName", oid, name, "U8.CRM.BO.activetypebo.00124"));
        }

        private void Unique(string column, string oid, string value, string message)
        {
            // Counts the types holding the value whose OID differs from oid; a null oid becomes
            // '', so a new type is checked against every type. For example, editing type A with a
            // code only A has gives a count of 0 and passes. The same code on another type gives 1
            // and throws cActTypeCodeDuplicate.
            if (Convert.ToInt32(Db.SelectValue("SELECT COUNT(*) FROM Crm_acttype WHERE " + column + " = @p0 AND OID <> ISNULL(@p1, '')", value, oid)) > 0)
            {
                throw new BizException(column + "Duplicate", message, value);
            }
        }
    }
}
