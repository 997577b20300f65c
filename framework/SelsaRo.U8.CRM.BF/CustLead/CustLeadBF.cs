/*
 * Turns CustLeadViewData into CustLeadData and back (header, items and removed items) and passes
 * it to CustLeadBO through OperData, which Lead sets before each save or delete. A copy takes a
 * converted lead and overwrites its keys and creator fields with those of the BO's default data.
 * The duplicate checks count other Crm_Lead rows with the same value and throw a BizException when
 * there are any.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.CustLead;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.CustLead;
using SelsaRo.U8.CRM.ViewDO.CustLead;

namespace SelsaRo.U8.CRM.BF.CustLead
{
    /// <summary>Customer leads: new, copied, saved, removed; their codes and subjects unique; who may work on them.</summary>
    public class CustLeadBF : BFBase
    {
        internal static CustLeadViewData ToView(CustLeadData data)
        {
            // A null lead gives a null view, so a BO result of null reaches the screen as null.
            if (data == null)
            {
                return null;
            }
            CustLeadViewData view = new CustLeadViewData();
            view.Header = To<CustLeadHeadViewData>(data.Header);
            view.Items.AddRange(ToList<CustLeadItemViewData>(data.Items));
            return view;
        }

        internal static CustLeadData ToData(CustLeadViewData view)
        {
            // view and view.Header are used without a null check; RemovedList is carried into the
            // data object beside Items.
            CustLeadData data = new CustLeadData();
            data.Header = To<CustLeadHeadData>(view.Header);
            data.Items = ToList<CustLeadItemData>(view.Items);
            data.RemovedList = ToList<CustLeadItemData>(view.RemovedList);
            return data;
        }

        private CustLeadBO Lead(CustLeadViewData view)
        {
            // Each call gets a fresh BO from Bo with the converted lead as OperData, which Save
            // and DeleteCustLead then work on.
            CustLeadBO bo = Bo<CustLeadBO>();
            bo.OperData = ToData(view);
            return bo;
        }

        public CustLeadViewData GetDefaultViewData()
        {
            return Try(() => ToView(Bo<CustLeadBO>().GetDefaultData()));
        }

        /// <summary>A copy of the lead as a new one (no key or code, the current user as creator).</summary>
        public CustLeadViewData CopyLeadViewData(CustLeadViewData view)
        {
            return Try(() =>
            {
                // The default data is fetched only for its new lead code, creator and creation
                // date.
                CustLeadData defaults = Bo<CustLeadBO>().GetDefaultData();
                CustLeadData copy = ToData(view);
                // Clearing OID and ufts leaves the copy without a stored row. bLeadAffirm starts
                // false whatever the source had.
                copy.Header.OID = null;
                copy.Header.ufts = null;
                copy.Header.cLeadCode = defaults.Header.cLeadCode;
                copy.Header.cCreator = defaults.Header.cCreator;
                copy.Header.dCreatDate = defaults.Header.dCreatDate;
                copy.Header.bLeadAffirm = false;
                foreach (CustLeadItemData item in copy.Items)
                {
                    // Items lose their own OID and their link to the source lead.
                    item.OID = null;
                    item.LeadID = null;
                }
                return ToView(copy);
            });
        }

        public CustLeadViewData InsertCustLead(CustLeadViewData view)
        {
            // Insert and update both go through Save, and the BO's returned data is converted back
            // for the screen.
            return Try(() => ToView(Lead(view).Save()));
        }

        public CustLeadViewData UpdateCustLead(CustLeadViewData view)
        {
            return Try(() => ToView(Lead(view).Save()));
        }

        public void DeleteCustLead(CustLeadViewData view)
        {
            Try(() => Lead(view).DeleteCustLead());
        }

        /// <summary>Whether the user may work on the lead; the refusal goes to the warnings.</summary>
        public void ValidCustLeadAuthor(string oid)
        {
            Try(() =>
            {
                CustLeadBO bo = Bo<CustLeadBO>();
                // Only the header is loaded; the items stay those of a new CustLeadData.
                bo.OperData = new CustLeadData();
                bo.OperData.Header = (CustLeadHeadData)Db.SelectOne(typeof(CustLeadHeadData), "SELECT * FROM Crm_Lead WHERE OID = @p0", oid);
                if (bo.OperData.Header == null)
                {
                    throw new BizException("CustLeadNotExist", "U8.CRM.BO.custleadbo.00001");
                }
                // Any errors from CustomerLeadAuthor become one BizException.
                MessageErrors errors = bo.CustomerLeadAuthor();
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }
            });
        }

        /// <summary>Refuses (in the warnings) a lead code another lead (not oid) has.</summary>
        public void ValidCodeDuplicate(string oid, string code)
        {
            Try(() => Unique("cLeadCode", oid, code));
        }

        /// <summary>Refuses (in the warnings) a lead subject another lead (not oid) has.</summary>
        public void ValidSubjectDuplicate(string oid, string subject)
        {
            Try(() => Unique("cLeadSubject", oid, subject));
        }

        private void Unique(string column, string oid, string value)
        {
            // column is one of the two names the callers pass and is written into the text, while
            // value and oid are parameters. A null oid (a lead not yet saved) compares with '', so
            // every row holding the value counts. A stored lead coded L1 and a new lead with code
            // L1 give a count of 1, while editing that stored lead excludes its own OID and gives
            // 0.
            if (Convert.ToInt32(Db.SelectValue("SELECT COUNT(*) FROM Crm_Lead WHERE " + column + " = @p0 AND OID <> ISNULL(@p1, '')", value, oid)) > 0)
            {
                // The error name and message key are built from the column, for example
                // cLeadCodeDuplicate and U8.CRM.BO.custleadbo.cLeadCode, with the value passed
                // along.
                throw new BizException(column + "Duplicate", "U8.CRM.BO.custleadbo." + column, value);
            }
        }
    }
}
