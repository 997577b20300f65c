/*
 * Reports adjustment bills from a member organization up to the group and receives them there,
 * through the IDataExchange contract. GetCondition supplies a BgRegulateUpCondition, and its bill
 * codes drive Export. Export loads each group bill with its details and packs them into an XML
 * payload, along with a preview table and an email message. Import unpacks the payload, rejoins
 * details to headers by bill code and inserts each bill locally, replacing an existing copy only
 * when that copy is in state 1 or 2.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
    public class BgRegulateUpExchange : RulesBase, SELSARO.U8.Budget.SystemFramework.DataExchange.IDataExchange
    {
        public BgRegulateUpExchange(SELSARO.U8.Budget.SystemFramework.LoginData objLogin, SELSARO.U8.Budget.SystemFramework.TransactionWrapper tran)
            : base(objLogin, tran)
        {
        }
        #region IDataExchange 成员

        public string GetId()
        {
            return "RegulateUp";
        }
        public string GetName()
        {
            return "调整单上报";
        }

        public SELSARO.U8.Budget.SystemFramework.DataExchange.DataExchange Export(SELSARO.U8.Budget.SystemFramework.DataExchange.DataExchange objDataExchange)
        {
            // The cast requires the condition created by GetCondition; a plain base Condition
            // would fail here.
            BgRegulateUpCondition condition = (BgRegulateUpCondition)objDataExchange.Condition;

            System.Collections.ArrayList upBillCodes = condition.UpBillCodes;
            RegulatebillCollection regulatebillCollection = new RegulatebillCollection();
            RegulatebillsCollection regulatebillsCollection = new RegulatebillsCollection();
            using (GroupRegulateAccess groupRegulateAccess = new GroupRegulateAccess(this.GetLoginData(), null))
            {
                // Each code is fetched in list order with a null transaction, so these reads run
                // outside base.Transaction.
                for (int i = 0; i < upBillCodes.Count; i++)
                {
                    String billCode;
                    billCode = upBillCodes[i].ToString();
                    Regulatebill regulatebill = groupRegulateAccess.GetGroupRegulateBillAndBills(billCode);
                    regulatebillCollection.Add(regulatebill);
                    regulatebillsCollection.Add(regulatebill.Bills);
                }
            }
            // Export needs at least one header and at least one detail entry; otherwise it raises
            // the application exception key for nothing to report.
            if ((regulatebillCollection.Count < 1) || (regulatebillsCollection.Count < 1))
                throw new AppException("Regulate.HasNoGroupBillForUp");

            OrganAccess organ = new OrganAccess(GetLoginData(),base.Transaction);
            objDataExchange.MessageCollection[0].EmailTitle = "调整单上报";
            objDataExchange.MessageCollection[0].EmailContent = "<P>上报机构：" + organ.GetOrgan(objDataExchange.Condition.SendOrgCode).OrganName + "</P><P>接收机构：" + organ.GetOrgan(objDataExchange.Condition.DestinationOrgCode).OrganName + "</P>";
            
            // Headers come first and details second inside Root, matching the child indexes that
            // Import reads.
            string contentValueXml = "<Root>" + regulatebillCollection.GetXml() + regulatebillsCollection.GetXml() + "</Root>";
            objDataExchange.ContentValueXML = contentValueXml;

            PreviewTable table = new PreviewTable();
            table.Columns.Add(new PreviewColumn("调整编号"));
            table.Columns.Add(new PreviewColumn("调整日期"));
            table.Columns.Add(new PreviewColumn("版本"));
            foreach (Regulatebill regulatebill in regulatebillCollection)
            {
                PreviewRow row = table.NewRow();
                row[0] = regulatebill.BillCode;
                row[1] = regulatebill.RegulateDate.ToString("yyyy-MM-dd");
                row[2] = regulatebill.VersionCode;

                table.Rows.Add(row);
            } 
            objDataExchange.PreviewValueXML = table.GetXml();
            return objDataExchange;
        }

        public SELSARO.U8.Budget.SystemFramework.DataExchange.Condition GetCondition()
        {
            // Export casts its condition to this type, so callers must obtain the condition here.
            return new BgRegulateUpCondition();
        }

        public void Import(SELSARO.U8.Budget.SystemFramework.DataExchange.DataExchange objDataExchange)
        {
            XmlDocument dom = new XmlDocument();
            dom.LoadXml(objDataExchange.ContentValueXML);

            RegulatebillCollection regulatebillCollection = new RegulatebillCollection();
            RegulatebillsCollection regulatebillsCollection = new RegulatebillsCollection();
            regulatebillCollection.ReadXml(dom.DocumentElement.ChildNodes[0].OuterXml);
            regulatebillsCollection.ReadXml(dom.DocumentElement.ChildNodes[1].OuterXml);
            foreach (Regulatebills regulatebills in regulatebillsCollection)
            {
                // Detail lines are reattached to their header through the collection's bill-code
                // indexer.
                regulatebillCollection[regulatebills.BillCode].Bills.Add(regulatebills);
            }
            using (RegulatebillAccess access = new RegulatebillAccess(this.GetLoginData(), base.Transaction))
            {
                foreach (Regulatebill regulatebill in regulatebillCollection)
                {
                    // Every received bill is stored with State and Type set to 1, whatever values
                    // it carried.
                    regulatebill.State = 1;
                    regulatebill.Type = 1;
                    Regulatebill tempRegulatebill = access.GetRegulatebill(regulatebill.BillCode);
                    // A new code is inserted. An existing bill in state 1 or 2 is deleted by code
                    // and stamp and then reinserted. An existing bill in any other state is left
                    // unchanged, and the incoming copy is dropped without notice.
                    if (tempRegulatebill == null)
                        access.InsertUpBillAsRegulatebill(regulatebill);
                    else if (tempRegulatebill.State == 1 || tempRegulatebill.State == 2)
                    {
                        access.DeleteBillByBillCodeAndStamp(tempRegulatebill.BillCode, tempRegulatebill.Stamp);
                        access.InsertUpBillAsRegulatebill(regulatebill);
                    }
                }
            }
        }
        #endregion
    }
}
