/*
 * Sends adjustment bills from a group down to a member organization and receives them there,
 * through the IDataExchange contract. Export gathers the bills tied to the destination
 * organization and filters them by the local owner organization's AuditAuth flag. It packs headers
 * and detail lines into one XML payload and also fills a preview table and an email message.
 * Import unpacks that payload, rejoins details to headers by bill code, applies each bill locally
 * and writes a new state back on the group bill. Both sides rely on the payload holding headers
 * first and details second.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using System.Xml;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Rules
{
    public class BgRegulateDownExchange : RulesBase, SELSARO.U8.Budget.SystemFramework.DataExchange.IDataExchange
    {
        public BgRegulateDownExchange(SELSARO.U8.Budget.SystemFramework.LoginData objLogin, SELSARO.U8.Budget.SystemFramework.TransactionWrapper tran)
            : base(objLogin, tran)
        {
        }

        #region IDataExchange 成员

        public string GetId()
        {
            return "RegulateDown";
        }
        public string GetName()
        {
            return "调整单下发";
        }

        public SELSARO.U8.Budget.SystemFramework.DataExchange.DataExchange Export(SELSARO.U8.Budget.SystemFramework.DataExchange.DataExchange objDataExchange)
        {
            // The destination organization's code selects which bills are sent; the sending
            // organization's code is used only in the email text below.
            string sendOrganCode = objDataExchange.Condition.DestinationOrgCode;

            RegulatebillCollection retRegulatebillCollection = new RegulatebillCollection();
            // This read runs with a null transaction, outside base.Transaction.
            using (GroupRegulateAccess groupRegulateAccess = new GroupRegulateAccess(GetLoginData(), null))
            {
                retRegulatebillCollection = groupRegulateAccess.GetUpBillAndBillsByUpOrganCode(sendOrganCode);
            }
            RegulatebillCollection regulatebillCollection = new RegulatebillCollection();
            RegulatebillsCollection regulatebillsCollection = new RegulatebillsCollection();
            Organ ownerOrgan = new OrganAccess(this.GetLoginData(), base.Transaction).GetOwnerOrgan();

            foreach (Regulatebill regulatebill in retRegulatebillCollection)
            {
                // When the local owner organization has AuditAuth, every fetched bill is sent.
                // Otherwise a bill is sent only if it has a group bill code and the bill that code
                // points to is in state 7 or 8.
                if (!ownerOrgan.AuditAuth)
                {
                    // A bill without a group bill code has nothing to check against, so it is
                    // skipped.
                    if (regulatebill.GroupBillCode == "")
                        continue;

                    Regulatebill regulatebillDown = new Regulatebill();
                    using (RegulatebillAccess regulatebillAccess = new RegulatebillAccess(this.GetLoginData(), null))
                    {
                        regulatebillDown = regulatebillAccess.GetRegulatebill(regulatebill.GroupBillCode);
                    }
                    if (regulatebillDown.State != 7 &&
                        regulatebillDown.State != 8)
                    {
                        continue;
                    }
                }
                // Each header and its detail lines are added together, so the two collections stay
                // in step.
                regulatebillCollection.Add(regulatebill);
                regulatebillsCollection.Add(regulatebill.Bills);
            }
            // If no bill remains after filtering there is nothing to send, and the framework's
            // application exception key reports it.
            if (regulatebillCollection.Count < 1)
                throw new AppException("Regulate.HasNoGroupBillForDown");
             
            OrganAccess organ = new OrganAccess(GetLoginData(),base.Transaction);

            // Only the first message in the collection is filled, so the framework must supply at
            // least one.
            objDataExchange.MessageCollection[0].EmailTitle = "调整单下发";
            objDataExchange.MessageCollection[0].EmailContent = "<P>下发机构：" + organ.GetOrgan(objDataExchange.Condition.SendOrgCode).OrganName + "<P></P>接收机构：" + organ.GetOrgan(objDataExchange.Condition.DestinationOrgCode).OrganName + "</P>";
            // Import reads the header collection as child 0 and the details as child 1 of Root, so
            // this order must not change.
            string contentValueXml = "<Root>" + regulatebillCollection.GetXml() + regulatebillsCollection.GetXml() + "</Root>";
            objDataExchange.ContentValueXML = contentValueXml;

            // The preview has one row per sent bill: its code, its date in year-month-day form and
            // its version.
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
            // Only the framework's base Condition is returned, because Export selects bills by the
            // destination organization code alone.
            return new SELSARO.U8.Budget.SystemFramework.DataExchange.Condition();
        }

        public void Import(SELSARO.U8.Budget.SystemFramework.DataExchange.DataExchange objDataExchange)
        {
            XmlDocument dom = new XmlDocument();
            // The payload layout follows Export: Root holds the header collection first and the
            // detail collection second.
            dom.LoadXml(objDataExchange.ContentValueXML);

            RegulatebillCollection regulatebillCollection = new RegulatebillCollection();
            RegulatebillsCollection regulatebillsCollection = new RegulatebillsCollection();
            regulatebillCollection.ReadXml(dom.DocumentElement.ChildNodes[0].OuterXml);
            regulatebillsCollection.ReadXml(dom.DocumentElement.ChildNodes[1].OuterXml);
            // Detail lines travel separately and are reattached to their header through the
            // collection's bill-code indexer.
            foreach (Regulatebills regulatebills in regulatebillsCollection)
            {
                regulatebillCollection[regulatebills.BillCode].Bills.Add(regulatebills);
            }

            // errMessage collects one line per bill, whether that bill succeeded or failed.
            string errMessage = "";
            string tempMessage = "";

            using (GroupRegulateAccess access = new GroupRegulateAccess(this.GetLoginData(), base.Transaction))
            {
                foreach (Regulatebill regulatebill in regulatebillCollection)
                {
                    // Each incoming bill code is looked up as a local group bill. An empty code
                    // means the bill no longer exists locally, so it is reported and skipped
                    // without any state change.
                    Regulatebill groupBill = access.GetGroupRegulateBillAndBills(regulatebill.BillCode);
                    if (DataTypeConvert.ConvertToString(groupBill.BillCode) == "")
                    {
                        tempMessage = regulatebill.BillCode + "单据接收不成功，该单据已经被删除！";
                        errMessage = errMessage + tempMessage + "\n";
                        continue;
                    }

                    OrganAccess organAccess = new OrganAccess(this.GetLoginData(), base.Transaction);
                    // Only an owner organization without AuditAuth applies the bill to the member
                    // bills that reference it.
                    if (!organAccess.GetOwnerOrgan().AuditAuth)
                    {
                        RegulatebillCollection groupBills = new RegulatebillCollection();
                        groupBills = access.GetBillCollectionByGroupBillCode(regulatebill.BillCode);
                        // When the incoming state is 3, each referencing bill is turned into
                        // budget data, recalculated when it has rows, and saved. For any other
                        // state, each referencing bill is set to state 4 and audited.
                        if (regulatebill.State == 3)
                        {
                            foreach (Regulatebill bill in groupBills)
                            {
                                BudgetData objBudgetData;
                                BudgetDataText objBudgetDataText;
                                new RegulatebillRules(this.GetLoginData(), base.Transaction).ConvertRegulatebillsToBudgetData(bill, out objBudgetData, out objBudgetDataText);
                                // The calculator is skipped when the first table has no rows, but
                                // the data is still saved.
                                if (objBudgetData.Tables[0].Rows.Count > 0)
                                {
                                    objBudgetData = new SELSARO.U8.Budget.Rules.Calc.BudgetCalculator(this.GetLoginData(), base.Transaction).Calc(objBudgetData);
                                }
                                new MakingAccess(GetLoginData(), base.Transaction).SaveBudgetData(objBudgetData, objBudgetDataText);
                            }
                        }
                        else
                        {
                            foreach (Regulatebill bill in groupBills)
                            {
                                bill.State = 4;
                                new RegulatebillAccess(this.GetLoginData(), base.Transaction).AuditBill(bill);
                            }
                        }
                    }

                    // State 3 maps to 7 and every other state maps to 8 before the group bill is
                    // updated. For example, an incoming 3 is stored as 7 and an incoming 5 as 8.
                    regulatebill.State = (3 == regulatebill.State) ? 7 : 8;
                    access.UpdateGroupRegulateAfterAuditDown(regulatebill);
                    tempMessage = regulatebill.BillCode + "接收成功！";
                    errMessage = errMessage + tempMessage + "\n";
                }

            }
            // Results are returned by throwing, so even a fully successful import ends in an
            // exception whose message is "Reg:" followed by the per-bill lines.
            throw new Exception("Reg:" + errMessage);
        }
        #endregion
    }
}
