/*
 * Drives the customer-value pyramid screen. Initialize seeds the model id, trade dates and CusConi
 * from the incoming result. Load then queries CusValueBF.GetCusValue with an empty condition and
 * publishes the chart XML, a DataView of layer names and customers, and totals. Reload re-queries
 * for a chosen layer, using getCusConiXML to cut the stored condition XML down to that layer's
 * customers. That stored XML is shared state, filled by an earlier Load or Reload on the same
 * instance. ShowHistory only passes ModelOID and CusCode on to the history view.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.UIProcess;
using log4net;
using SelsaRo.U8.CRM.BF.CusValue;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.CusValue;
using System.IO;
using System.Text;
using System.Xml;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.UIP.DataView;
using WC = SelsaRo.U8.CRM.Framework.Entity ;
namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// Row type for the LayerName table; getLayerNames fills only Name, with one instance per
    /// pyramid layer.
    /// </summary>
    class NameTable
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        private string _KeyValue;
        public string KeyValue
        {
            get { return _KeyValue; }
            set { _KeyValue = value; }
        }
    }
    public class CusPyramidShowController : ControllerBase
    {
        /// <summary>
        /// One DataView is reused: Load and InitTaskResult both add their LayerName and CusTable
        /// tables to this same object before placing it in TaskResult.
        /// </summary>
        SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        private string _ModelOID;
        private string _TradeStart;
        private string _TradeEnd;
        private string _CusConi;
        /// <summary>
        /// Layer number parsed in Reload; getCusConiXML compares its text form with each Layer's
        /// layerorder attribute.
        /// </summary>
        private int _Layer;
        /// <summary>
        /// Condition XML returned by the facade. getCusConiXML parses it for any non-zero layer, so
        /// it must hold a CusPyramidcondition document before such a Reload.
        /// </summary>
        private string _CusConiXML;
        private static readonly ILog log = LogManager.GetLogger(typeof(CusPyramidShowController));
        public CusPyramidShowController()
        { }
        /// <summary>
        /// 点击检索按钮的操作
        /// </summary>
        [TaskAttribute("Load")]
        public string Load()
        {
            try
            {
                CusValueBF facade = new CusValueBF(); 
                LoginProductContext.SetContext(facade);
                if (log.IsDebugEnabled)
                {
                    log.Debug("0:" + _ModelOID + ";" + _TradeStart + ";" + _TradeEnd + ";" + _CusConi + "");
                }
                // Load uses the fields set by Initialize rather than task values, and passes an
                // empty condition XML, whereas Reload passes the layer condition built by
                // getCusConiXML.
                CusValueViewReturnData cxmlreturndata = facade.GetCusValue(_ModelOID, _TradeStart, _TradeEnd, _CusConi,"");

                if (log.IsDebugEnabled)
                {
                    log.Debug(cxmlreturndata.xml);
                }
                TaskResult.Add("PyramidXML", cxmlreturndata.xml);

                // Layer names are read from the returned chart XML itself, so the LayerName table
                // follows the pyramid that was actually returned.
                ArrayList nameTableData = this.getLayerNames(cxmlreturndata.xml);
                EntityTable mnt = new EntityTable(nameTableData, typeof(NameTable));
                view.AddTable("LayerName", mnt);
                EntityTable mst = new EntityTable(cxmlreturndata.cusValueViewDatas, typeof(CusValueViewData));
                view.AddTable("CusTable", mst);

                // The facade's condition XML is kept so a later Reload can drill into one of its
                // layers.
                _CusConiXML = cxmlreturndata.cusconditionxml;
                if (log.IsDebugEnabled)
                {
                    log.Debug(_CusConiXML);
                }
                TaskResult.Add("DataView", view);
                // cusCount is added here as returned, while InitTaskResult adds it as a string.
                TaskResult.Add("cusCount", cxmlreturndata.cusCount);
                TaskResult.Add("proFitAll", cxmlreturndata.proFitAll.ToString());
            }
            catch (BizException e)
            {
                log.Debug(e.Message + "\n" + e.StackTrace);
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug(ex.Message + "\n" + ex.StackTrace);
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");                
                log.Debug("CusPyramidShowController.load");
            }

            return "OK";
        }
        /// <summary>
        /// 显示历史记录
        /// </summary>
        [TaskAttribute("ShowHistory")]
        public string ShowHistory()
        {
            try
            {
                // Both values are passed through unchanged under the keys that
                // CusPyramidHistoryController.Initialize reads; no data is loaded here.
                TaskResult.Add("ModelOID",  task["ModelOID"]);
                TaskResult.Add("CusCode", task["CusCode"]);
                 
                if (log.IsDebugEnabled)
                {
                    log.Debug("Start:");
                }
            }
            catch (BizException e)
            {
                log.Debug(e.Message + "\n" + e.StackTrace);
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug(ex.Message + "\n" + ex.StackTrace);
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
                
                log.Debug("CusPyramidShowController.ShowHistory");
            }

            if (log.IsDebugEnabled)
            {
                log.Debug("End:" );
            }
            return "OK";
        }
        /// <summary>
        /// 重新加载数据，主要是针对层级的下钻和上卷。
        /// </summary>
        [TaskAttribute("ReLoad")]
        public string Reload()
        {
            try
            {
                // Reload takes its parameters from the task and overwrites the values Initialize
                // stored.
                _ModelOID = (string)task["ModelOID"];
                _TradeStart = (string)task["TradeDateStart"];
                _TradeEnd = (string)task["TradeDateEnd"];
                _CusConi = (string)task["CusConi"]; 
                if (log.IsDebugEnabled)
                {
                    log.Debug((string)task["Layer"]);
                }
                // int.Parse throws on a null or non-numeric Layer; the general handler below
                // catches it and reports it as a BizException.
                _Layer = int.Parse((string)task["Layer"]);


                // This must run before the facade call. Example: Layer "2" yields a condition
                // holding only the customers listed under the Layer whose layerorder is "2", while
                // Layer 0 reuses the stored XML unchanged.
                _CusConiXML = getCusConiXML(_Layer);
                if (log.IsDebugEnabled)
                {
                    log.Debug("ModelOID: " + _ModelOID + "\nLayer:" + _Layer.ToString());
                }

                CusValueBF facade = new CusValueBF();
                LoginProductContext.SetContext(facade); 
                
                if (log.IsDebugEnabled)
                {
                    log.Debug("0:" + _ModelOID + ";" + _TradeStart + ";" + _TradeEnd + ";" + _CusConi + _CusConiXML);
                }

                CusValueViewReturnData dsPyramid = facade.GetCusValue(_ModelOID, _TradeStart, _TradeEnd, _CusConi, _CusConiXML);
                // InitTaskResult returns true on every path, so the newly returned condition XML
                // always replaces the stored one here.
                if (this.InitTaskResult(dsPyramid))
                {
                    _CusConiXML = dsPyramid.cusconditionxml;
                }
            }
            catch (BizException e)
            {
                log.Debug(e.Message + "\n" + e.StackTrace);
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug(ex.Message + "\n" + ex.StackTrace);
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
                
                log.Debug("CusPyramidShowController.load");
            }
            return "OK";
        }
        /// <summary>
        /// 初始化Task
        /// </summary>
        /// <param name="result">Task结果</param>
        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            _ModelOID = (string)result["ModelOID"];
            _TradeStart = (string)result["TradeDateStart"];
            _TradeEnd = (string)result["TradeDateEnd"];
            _CusConi = (string)result["CusConi"];
        }
        /// <summary>
        /// 获取条件的XML条件字符串
        /// </summary>
        /// <param name="layer">当前的层数</param>
        /// <returns>XML条件字符串</returns>
        private string getCusConiXML(int layer)
        {
            // Layer 0 returns the stored condition as is, without parsing it.
            if (layer == 0)
                return _CusConiXML;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(_CusConiXML);
                XmlNodeList nodes = doc.SelectNodes("/CusPyramidcondition/Layers/Layer");
                // The filtered condition is written to a new temporary file and read back in, and
                // the file is deleted once it has been read.
                string filePath = Path.GetTempFileName();
                XmlTextWriter xml = new XmlTextWriter(filePath, Encoding.UTF8);
                xml.Formatting = Formatting.Indented;
                xml.WriteStartDocument();
                xml.WriteStartElement("CusPyramidcondition");
                xml.WriteAttributeString("name", "U8.CRM.UIP.cuspyramidshowcontroller.00051");
                xml.WriteStartElement("Layers");
                xml.WriteStartElement("Layer");
                // The single output Layer element carries _Layer rather than the layer argument;
                // the two hold the same value when called from Reload.
                xml.WriteAttributeString("layerorder", _Layer.ToString());
                // Each Layer whose layerorder equals the current layer contributes its Customer
                // descendants, copied with only code and order. If no Layer matches, the output
                // Layer stays empty.
                foreach (XmlNode node in nodes)
                {
                    // A Layer without layerorder, or a Customer without code or order, makes
                    // SelectSingleNode return null, and the .Value access then throws.
                    if (node.SelectSingleNode("@layerorder").Value == _Layer.ToString())
                    {
                        XmlNodeList cusnodes = node.SelectNodes(".//Customer");
                        foreach (XmlNode cus in cusnodes)
                        {
                            xml.WriteStartElement("Customer");
                            xml.WriteAttributeString("code", cus.SelectSingleNode("@code").Value);
                            xml.WriteAttributeString("order", cus.SelectSingleNode("@order").Value);
                            xml.WriteEndElement();
                        }
                    }
                }
                // The three end calls close Layer, Layers and CusPyramidcondition, in that order.
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndDocument();
                // Closing flushes and releases the file so it can be loaded back below.
                xml.Close();
                XmlDocument filedoc = new XmlDocument();
                filedoc.XmlResolver = null;
                filedoc.Load(filePath);
                File.Delete(filePath);
                // OuterXml of the root element leaves out the XML declaration written by
                // WriteStartDocument, so the returned string starts at CusPyramidcondition.
                XmlNode filenodes = filedoc.SelectSingleNode("descendant::CusPyramidcondition");
                return filenodes.OuterXml;
            }
            catch (Exception e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(e.Message + "\n" + e.StackTrace);
                }
                // The error is logged only when debug logging is on, then rethrown to Reload's
                // handlers.
                throw e;
            }
        }
        private bool InitTaskResult(CusValueViewReturnData cvvdo)
        {
            try
            {
                // Anything already in TaskResult is cleared before the new entries are added.
                TaskResult.Clear();
                if (log.IsDebugEnabled)
                {
                    log.Debug(cvvdo.xml);
                }
                TaskResult.Add("PyramidXML", cvvdo.xml);

                ArrayList nameTableData = this.getLayerNames(cvvdo.xml);
                EntityTable mnt = new EntityTable(nameTableData, typeof(NameTable));
                view.AddTable("LayerName", mnt);
                EntityTable mst = new EntityTable(cvvdo.cusValueViewDatas, typeof(CusValueViewData));
                view.AddTable("CusTable", mst);

                TaskResult.Add("DataView", view);
                TaskResult.Add("cusCount", cvvdo.cusCount.ToString());
                TaskResult.Add("proFitAll", cvvdo.proFitAll.ToString());
                // isCount is added only on this Reload path; Load does not set it.
                TaskResult.Add("isCount", cvvdo.isCount.ToString());

            }
            catch (BizException e)
            {
                log.Debug(e.Message + "\n" + e.StackTrace);
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug(ex.Message + "\n" + ex.StackTrace);
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");               
                log.Debug("CusPyramidShowController.load");
            }
            // Returns true whether or not an exception was caught above.
            return true;
        }
        private ArrayList getLayerNames(string xmlPyramid)
        {
            try
            {
                ArrayList list = new ArrayList();
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlPyramid);
                // Each Layer's name attribute is taken in document order, giving one NameTable per
                // layer. XML without such layers yields an empty list, while invalid XML makes
                // LoadXml throw and the exception is rethrown to the caller.
                XmlNodeList xmlNodes = doc.SelectNodes("/Chart/Picture/Pyramids/Pyramid/Layer/@name");
                foreach (XmlNode xmlNode in xmlNodes)
                {
                    NameTable nt = new NameTable();
                    nt.Name = xmlNode.Value;
                    list.Add(nt);
                }
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
