/*
 * Wraps CustCareBO for creating, saving and removing care plans and their records, converting
 * between view data and data objects with To. CreateRecord first reads the care plan. It then
 * turns the leaf elements of the condition XML into parameterized equality tests on Customer
 * columns, selects the matching customer codes, and hands one new record per code to a BO built on
 * that care plan.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using SelsaRo.U8.CRM.BO.CustCare;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.CustCare;
using SelsaRo.U8.CRM.ViewDO.CustCare;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>Customer care plans and the customers they reach (records), made from care conditions.</summary>
    public class CustCareBF : BFBase
    {
        public CustCareBasicViewData Create()
        {
            return Try(() => To<CustCareBasicViewData>(Bo<CustCareBO>().Create()));
        }

        public CustCareBasicViewData Save(CustCareBasicViewData care)
        {
            // The caller gets the data the BO's Save returns, converted back, and not its own
            // object.
            return Try(() => To<CustCareBasicViewData>(Bo(new CustCareBO(To<CustCareBasicData>(care))).Save()));
        }

        public void Remove(string oid)
        {
            Try(() => Bo<CustCareBO>().Remove(oid));
        }

        public void RemoveRecord(string oid)
        {
            Try(() => Bo<CustCareBO>().RemoveRecord(oid));
        }

        /// <summary>
        /// The care plan's records made anew: one for each customer that meets the conditions of the
        /// XML (every element named as a Customer column, with a value, is a condition on it).
        /// </summary>
        public void CreateRecord(string conditionXml, string careId)
        {
            Try(() =>
            {
                CustCareBasicData care = (CustCareBasicData)Db.SelectOne(typeof(CustCareBasicData), "SELECT * FROM Crm_CusCare WHERE OID = @p0", careId);
                if (care == null)
                {
                    // A care plan that is not found stops the call before any customer is read.
                    throw new BizException("CustCareHasDel", "U8.CRM.BO.custcarebo.00001");
                }
                // Starting with 1=1 lets every condition be appended as " AND ...". With no
                // conditions, the query selects every customer.
                StringBuilder where = new StringBuilder("1=1");
                ArrayList values = new ArrayList();
                // TOP 0 gives the Customer table's columns without any rows; only XML elements
                // named like one of them become conditions.
                System.Data.DataColumnCollection columns = Db.SelectTable("SELECT TOP 0 * FROM Customer").Columns;
                if (conditionXml != null && conditionXml.Trim().Length > 0)
                {
                    XmlDocument doc = new XmlDocument();
                    // With no XmlResolver, external entities or DTDs named in the document are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.LoadXml(conditionXml);
                    foreach (XmlElement e in doc.SelectNodes("//*[not(*)]"))
                    {
                        // Blank leaves and names that are not Customer columns are ignored. The
                        // column's own name is written in brackets, and each value gets the next
                        // parameter number. For <a><cCusCode> 01 </cCusCode><x/></a>, the where
                        // becomes "1=1 AND [cCusCode] = @p0" with values ["01"].
                        if (e.InnerText.Trim().Length > 0 && columns.Contains(e.LocalName))
                        {
                            where.Append(" AND [").Append(columns[e.LocalName].ColumnName).Append("] = @p").Append(values.Count);
                            values.Add(e.InnerText.Trim());
                        }
                    }
                }
                ArrayList records = new ArrayList();
                foreach (System.Data.DataRow row in Db.SelectTable("SELECT cCusCode FROM Customer WHERE " + where, values.ToArray()).Rows)
                {
                    CustCareRecordData record = new CustCareRecordData();
                    record.CusCareID = careId;
                    record.cCusCode = (string)row[0];
                    records.Add(record);
                }
                // The collected records go to a BO built on the care plan read above.
                Bo(new CustCareBO(care)).CreateRecords(records);
            });
        }
    }
}
