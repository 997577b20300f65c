/*
 * Exchanges budget hypothesis data as XML in both directions. Export writes all hypotheses, puts
 * the local hypothesis code rule on the root element as a CodeRule attribute, and builds a
 * two-column preview of codes and names. Import accepts that XML only when its code rule equals
 * the local one, then writes the hypotheses through HypothesisAccess.
 */
using System;
using System.Data;
using System.Xml;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
    public class HypothesisExchange : RulesBase, IDataExchange
    {
        /// <summary>
        /// 预算假设数据交换
        /// </summary>
        /// <param name="objLogin">用户数据类</param>
        /// <param name="objTrans">事务类</param>
        public HypothesisExchange(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        public string GetName()
        {
            return BudgetResMgr.GetResString("Hypothesis.Title");
        }

        public string GetId()
        {
            // Fixed identifier for this exchange.
            return "HypothesisDown";
        }

        public Condition GetCondition()
        {
            // An empty condition: no filter is applied when hypotheses are read.
            return new Condition();
        }

        public DataExchange Export(DataExchange objDataExchange)
        {
            HypothesisAccess objAccess = new HypothesisAccess(GetLoginData(), Transaction);
            XmlDocument xmlDoc = new XmlDocument();
            HypothesisCollection hypCollection = objAccess.GetHypothesiss();
            xmlDoc.LoadXml(hypCollection.GetXml());

            // The content comes from the parameterless Export, which reads the hypotheses again
            // and adds the code rule.
            objDataExchange.ContentValueXML = Export();

            PreviewTable pTable = new PreviewTable();
            pTable.Columns.Add(new PreviewColumn("假设编码"));
            pTable.Columns.Add(new PreviewColumn("假设名称"));
            foreach (Hypothesis objCode in hypCollection)
            {
                PreviewRow row = pTable.NewRow();
                row[0] = objCode.HypCode;
                row[1] = objCode.HypName;
                pTable.Rows.Add(row);
            }
            objDataExchange.PreviewValueXML = pTable.GetXml();
            return objDataExchange;
        }

        public string Export()
        {
            HypothesisAccess objAccess = new HypothesisAccess(GetLoginData(), Transaction);
            XmlDocument xmlDoc = new XmlDocument();
            HypothesisCollection hypCollection = objAccess.GetHypothesiss();
            xmlDoc.LoadXml(hypCollection.GetXml());

            CodeRuleAccess codeAccess = new CodeRuleAccess(GetLoginData(), Transaction);
            // Import compares this attribute with its own code rule, so the exported document must
            // carry it.
            xmlDoc.DocumentElement.SetAttribute("CodeRule", codeAccess.GetCodeRule("Hypothesis").Rule);

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// 导入预算假设数据
        /// </summary>
        public void Import(DataExchange objDataExchange)
        {
            Import(objDataExchange.ContentValueXML);
        }

        /// <summary>
        /// 导入预算假设数据
        /// </summary>
        public void Import(String hypData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the parser from fetching external resources, such as DTDs
            // referenced by the document.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(hypData);
            // Throws a NullReferenceException when the root element has no CodeRule attribute.
            string hypothesisCodeRule = xmlDoc.DocumentElement.Attributes["CodeRule"].Value;
            CodeRuleAccess codeAccess = new CodeRuleAccess(GetLoginData(), Transaction);
            if (hypothesisCodeRule != codeAccess.GetCodeRule("Hypothesis").Rule)
            {
                throw new AppException("本地预算假设编码方案必须与集团下发假设编码方案(" + hypothesisCodeRule + ")相同,才能接收!", 0);
            }

            HypothesisCollection hypCollection = new HypothesisCollection();
            hypCollection.ReadXml(xmlDoc.DocumentElement);

            HypothesisAccess objAccess = new HypothesisAccess(GetLoginData(), Transaction);
            HypothesisCollection localHypCollection = objAccess.GetHypothesiss();
            foreach (Hypothesis objHyp in hypCollection)
            {
                // Hypotheses whose code isn't already stored locally get an empty Stamp, while
                // known ones keep the stamp read from the XML. Every imported hypothesis gets
                // Source 0 before the update.
                if (!localHypCollection.Contains(objHyp.HypCode))
                {
                    objHyp.Stamp = "";
                }
                objHyp.Source = 0;
            }

            objAccess.Update(hypCollection);
        }
    }
}
