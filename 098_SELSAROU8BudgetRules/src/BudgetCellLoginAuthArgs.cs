/*
 * Adds an XmlDocument slot to the inherited permission-check arguments; the property stores and
 * hands back the same reference with no copying or validation.
 */
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 现金流量权限ARG
    /// </summary>
    public class BudgetCellLoginAuthArgs : DataAuthMethodEventArgs
    {
        private System.Xml.XmlDocument xmldom;

        /// <summary>
        /// 现金流量表数据
        /// </summary>
        public System.Xml.XmlDocument XmlDom
        {
            get { return xmldom; }
            set { xmldom = value; }
        }
    }
}
