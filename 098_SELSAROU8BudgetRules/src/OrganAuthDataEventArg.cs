/*
 * Permission-check arguments for organizations: the Organ being checked, an XmlNode from the
 * organization relationship data and an untyped dictionary of organizations, all kept as plain
 * references. OrganDataAuthRule consumes the same Organ and XmlNode pair.
 */
using System.Collections.Generic;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 组织权限参数
    /// </summary>
    public class OrganAuthDataEventArg : DataAuthMethodEventArgs
    {
        private Organ currentorgan;
        /// <summary>
        /// 当前组织
        /// </summary>
        public Organ CurrentOrgan
        {
            get { return currentorgan; }
            set { this.currentorgan = value; }
        }

        private System.Xml.XmlNode currentnode;

        /// <summary>
        /// 组织关系档
        /// </summary>
        public System.Xml.XmlNode CurrentNode
        {
            get { return currentnode; }
            set { this.currentnode = value; }
        }

        private System.Collections.IDictionary organcollection;

        /// <summary>
        /// 组织集合
        /// </summary>
        public System.Collections.IDictionary OrganCollection
        {
            get { return organcollection; }
            set { organcollection = value; }
        }
    }
}
