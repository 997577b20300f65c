using System;
using System.Resources;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using SelsaRo.U8.BAS.UIP;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 通用导出入口：
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("E89B5271-4D11-4af3-9CDD-97D4AD8A03FC")]
    public class GeneralExport : BaseDTFAPI, IExport
    {

        #region IExport 成员
        private IExport m_impl;
        /// <summary>
        /// Creating the implementation checks the session token, so a constructor failure is logged
        /// and then propagated to the COM caller.
        /// </summary>
        public GeneralExport()
            : base()
        {
            try
            {
                m_impl = new GeneralExportImpl();
            }
            catch (Exception e)
            {
                Utils.TraceWriteException(e, "GeneralExport Constructor!");
                throw e;
            }
        }
        public string Export(EnumDocType DocType, string filterCondition)
        {
            // All work is delegated to the internal implementation, which keeps the COM surface
            // limited to IExport.
            return m_impl.Export(DocType, filterCondition);
        }

        public string GetErrors()
        {
            return m_impl.GetErrors();
        }

        #endregion
    }
}
