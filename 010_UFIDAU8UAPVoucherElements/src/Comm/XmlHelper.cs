/*
 * Reads and updates voucher template XML. This covers attributes of item, table and voucher nodes,
 * values found under the data/voucher path, the ispublish flag, and embedded toolbar and approval
 * fragments. GetXmlNodeAttribute is the shared reader that most other methods go through. Its
 * first form throws VoucherException for a missing attribute, except ispublish, which reads as
 * "0"; the second form lets the caller choose between throwing and returning null. Writers such as
 * SetAttributeValue and SetIspublish create a missing attribute from the owning XmlDocument before
 * assigning it. SerialObject turns a serializable object into an XML string without the default
 * xsi/xsd namespace declarations.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
namespace UFIDA.U8.UAP.Voucher.Elements.Comm
{
   public class XmlHelper
    {
        public XmlHelper()
        { 
        
        }

        public static string GetXmlNodeAttribute(XmlNode node,string name)
        {
            // A null node gives null rather than an exception, so lookups whose XPath found
            // nothing pass null through to the caller.
            if( node==null)
                return null;
            if( node.Attributes[name] !=null )
               return node.Attributes[name].Value;

            //为保证升级之后的兼容性，发布标志不存在时，直接返回"0"
            if (name == "ispublish")
                return "0";
            // Any other missing attribute is an error. An attribute that is present with an empty
            // value returns "" and does not throw.
            throw new VoucherException("XmlHelper", "GetXmlNodeAttribute","47", ExceptionTypeEnum.Xml, "read parameter " + name + " error"); 
        }

        /// <summary>
        /// 读取StrName的属性值 当 IsThrowExcepton为true时，属性值为空则抛异常
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <param name="IsThrowExcepton"></param>
        /// <returns></returns>
        public static string GetXmlNodeAttribute(XmlNode node, string name,bool IsThrowExcepton)
        {
            if (node == null)
                return null;
            if (node.Attributes[name] != null )
                return node.Attributes[name].Value;
            else
            {
                // With IsThrowExcepton false, a missing attribute returns null, the same result as
                // a null node.
                if(IsThrowExcepton) 
                  throw new VoucherException("XmlHelper", "GetXmlNodeAttribute", "47", ExceptionTypeEnum.Xml, "read parameter " + name + " error");
                return null;
            }
        }


        public static string GetTableName(XmlNode node)
        {
            try
            {
                if (node == null)
                    return null;
                // An item node carries its own tablename. Any other node is searched for its first
                // item descendant in document order; for a table element, that is the first item
                // inside it.
                if (node.Name == "item") { 
                    return XmlHelper.GetXmlNodeAttribute(node, "tablename");
                }

                XmlNode itemNode = node.SelectSingleNode("descendant::item");
                if (itemNode != null)
                    return XmlHelper.GetXmlNodeAttribute(itemNode, "tablename");

                return null;
            }
            catch (Exception e)
            {
                // Errors from the lookups are rewrapped here with code 92, keeping only the
                // message. This includes the VoucherException raised for an item without
                // tablename.
                throw new VoucherException("XmlHelper", "GetTableName", "92", ExceptionTypeEnum.Xml, e.Message);
            }
        }

        public static string GetTableName(XmlDocument xmlDoc, string FieldName)
        {
            // FieldName is placed between double quotes in the XPath, so it must not itself
            // contain a double quote. When no item matches, GetTableName receives null and returns
            // null.
            XmlNode nodeTemp = xmlDoc.SelectSingleNode("descendant::item[@fieldname=\"" + FieldName + "\"]");

            return XmlHelper.GetTableName(nodeTemp);

        }

        public static void DeleteNode(XmlDocument xmlDoc,string Condition)
        {
            // Condition is an XPath expression. Each matching node is detached from its own parent
            // together with its subtree.
            XmlNodeList nodes = xmlDoc.SelectNodes(Condition);
            if (nodes.Count > 0)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode parent = nodes[i].ParentNode;
                    parent.RemoveChild(nodes[i]);
                }
            }

        }

        public static void SetAttributeValue(XmlNode node,XmlDocument xmlDoc,string attrName, string attrValue)
        {
            //先判断 属性attrName 是否 存在，不存在则先创建属性，再进行赋值
            if( node.Attributes[attrName]==null){
                // The attribute must be created by the document that owns node, because
                // XmlAttributeCollection.Append rejects an attribute from another document.
                XmlAttribute attr = xmlDoc.CreateAttribute(attrName);

                node.Attributes.Append(attr);
                
            }

            node.Attributes[attrName].Value = attrValue ;

        }


        /// <summary>
        /// 获取卡片编号
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static string GetVoucherCardNumber(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
                return null;
            // descendant::data/voucher takes the first voucher child of any data element. If there
            // is none, GetXmlNodeAttribute receives null and this method returns null; a voucher
            // without cardnumber throws instead.
            XmlNode voucherNode = xmlDoc.SelectSingleNode("descendant::data/voucher");
            return XmlHelper.GetXmlNodeAttribute(voucherNode, "cardnumber");
        }


        /// <summary>
        /// 获取单据名称
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static string GetVoucherName(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
                return null;
            XmlNode voucherNode = xmlDoc.SelectSingleNode("descendant::data/voucher");
            // Same lookup as GetVoucherCardNumber, but reads ccardname.
            return XmlHelper.GetXmlNodeAttribute(voucherNode, "ccardname");
        }


        /// <summary>
        /// 是否已发布
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static bool IsPublish(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
                throw new VoucherException("XmlHelper", "IsPublish", "节点为空，不能读取发布标志");
            XmlNode voucherNode = xmlDoc.SelectSingleNode("descendant::data/voucher");
            try
            {
                // Only the exact text "1" gives true. A missing ispublish reads as "0" and a
                // missing voucher node yields null, so both give false, and any exception is also
                // turned into false.
                string ss = XmlHelper.GetXmlNodeAttribute(voucherNode, "ispublish");
                return ss == "1" ? true : false;
            }
            catch{
                return false;
            }
            
        }


        /// <summary>
        /// 判断属性节点是否发布
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static bool IsPublish(XmlNode node)
        {
            if (node == null)
                throw new VoucherException("XmlHelper", "IsPublish", "节点为空，不能读取发布标志");

            try
            {
                // Same rule as the document overload: "1" is true, and a missing flag or any
                // exception is false.
                string ss = XmlHelper.GetXmlNodeAttribute(node, "ispublish");
                return ss == "1" ? true : false;
            }
            catch{
                return false;
            }
        }

        /// <summary>
        /// 获取单据模版ID
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static string GetVoucherTemplateID(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
                return null; ;
            // The template element must be a direct child of voucher. A missing template gives
            // null, while a template without vt_id throws.
            XmlNode voucherNode = xmlDoc.SelectSingleNode("descendant::data/voucher/template");
            return XmlHelper.GetXmlNodeAttribute(voucherNode, "vt_id");

        }

        /// <summary>
        /// 获取数据库字段类型
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static UFIDA.U8.UAP.Services.BizDAE.Elements.DataTypeEnum GetPhicTableFieldType(XmlNode node)
        {
            // The voucheritemtype attribute is read as an integer. A missing attribute reads as 0
            // and is cast to the enum the same way.
            VoucherItemTypeEnum type = AttributeHelper.GetVoucherItemType(node);
            switch (type)
            {
                case VoucherItemTypeEnum.VoucherNo:
                    return DataTypeEnum.String;
                case VoucherItemTypeEnum.ApproveDate:
                    return DataTypeEnum.DateTime;
                case VoucherItemTypeEnum.ApproveMan:
                    return DataTypeEnum.String;
                case VoucherItemTypeEnum.ArchiveName:
                    return DataTypeEnum.String;
                case VoucherItemTypeEnum.BasicProperty:
                    return DataTypeEnum.Object;
                case VoucherItemTypeEnum.Bianary:
                    return DataTypeEnum.Array;
                case VoucherItemTypeEnum.CheckBox:
                    return DataTypeEnum.Boolean;
                case VoucherItemTypeEnum.DateTime:
                    return DataTypeEnum.DateTime;
                case VoucherItemTypeEnum.EnumType:
                    return DataTypeEnum.String;
                case VoucherItemTypeEnum.Float:
                    return DataTypeEnum.Double;
                case VoucherItemTypeEnum.Guid:
                    return DataTypeEnum.Guid;
                case VoucherItemTypeEnum.Int:
                    return DataTypeEnum.Int32;
                case VoucherItemTypeEnum.LongDateTime:
                    return DataTypeEnum.DateTime;
                case VoucherItemTypeEnum.MakeDate:
                    return DataTypeEnum.DateTime; ;
                case VoucherItemTypeEnum.ModifyDate:
                    return DataTypeEnum.DateTime ;
                case VoucherItemTypeEnum.Money:
                    return DataTypeEnum.Double;
                case VoucherItemTypeEnum.Numbers:
                    return DataTypeEnum.Int32;
                case VoucherItemTypeEnum.OldRefProperty:
                    return DataTypeEnum.Object;
                case VoucherItemTypeEnum.PositiveFloat:
                    return DataTypeEnum.Double;
                case VoucherItemTypeEnum.PositiveInt:
                    return DataTypeEnum.Int32;
                case VoucherItemTypeEnum.Price:
                    return DataTypeEnum.Double;
                case VoucherItemTypeEnum.RefProperty:
                    return DataTypeEnum.Object;
                case VoucherItemTypeEnum.RichText:
                    return DataTypeEnum.String;
                case VoucherItemTypeEnum.String:
                    return DataTypeEnum.String;
                case VoucherItemTypeEnum.VoucherMaker:
                    return DataTypeEnum.String;
                default:
                    // Any item type not listed above, including numbers with no named member, maps
                    // to Object.
                    return DataTypeEnum.Object ;
            }
        }

        /// <summary>
        /// 获取字段名称
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static string GetFieldName(XmlNode node)
        {
            // Throws VoucherException when the node has no fieldname attribute; a null node gives
            // null.
            return XmlHelper.GetXmlNodeAttribute(node, "fieldname");
        }

        /// <summary>
        /// 根据条件清除属性
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="Condition"></param>
        public static void ClearXmlNodeAttr(XmlDocument xmlDoc, string Condition)
        {
            XmlNodeList allNodes = xmlDoc.SelectNodes(Condition);
            if (allNodes.Count > 0)
            {
                for (int i = 0; i < allNodes.Count; i++)
                {
                    for (int j = 0; j < allNodes[i].Attributes.Count; j++)
                    {
                        // Values are set to empty strings but the attributes stay on the nodes, so
                        // later lookups find them and return "" instead of throwing.
                        allNodes[i].Attributes[j].Value = "";
                    }
                }
            }
        }


        /// <summary>
        /// 获取多语信息
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList GetLanguages(XmlDocument xmlDoc)
        {
            // The path picks each texts element that is the first texts child of its item.
            // SelectSingleNode returns the first of these in document order, so the languages come
            // from the first such item in the document.
            XmlNode nodeTableFirst = xmlDoc.SelectSingleNode("//data/voucher/table/item/texts[position()=1]");
            if (nodeTableFirst == null)
                throw new ApplicationException("没有多语信息");
            XmlNodeList allTextNode = nodeTableFirst.SelectNodes("text");
            if (allTextNode.Count == 0)
                throw new ApplicationException("没有多语信息");
            System.Collections.ArrayList lanList = new System.Collections.ArrayList();
            foreach (XmlNode node in allTextNode)
            {
                // Each text child must carry languageid, or GetXmlNodeAttribute throws. The list
                // keeps document order and may hold duplicates.
                lanList.Add(XmlHelper.GetXmlNodeAttribute(node, "languageid"));
            }
            return lanList;
        }

        /// <summary>
        /// 序列化业务对象
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="type"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string SerialObject(object dr, Type type, Encoding encoding){
            // A null encoding falls back to UTF-8, and the same encoding is used both to write the
            // stream and to read it back.
            Encoding tempEncoding = Encoding.UTF8;
            if (encoding != null)
                tempEncoding = encoding;

            // The removal only happens when this text matches the serializer's namespace
            // declarations exactly, including order and spacing. It is replaced by one space so
            // the element name and any following attributes stay separated.
            string strReplace = @"xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""";
            XmlSerializer xmlserial = new XmlSerializer(type);
            MemoryStream ms = new MemoryStream();

            Console.WriteLine("ms.CanRead= " + ms.CanRead.ToString());
            Console.WriteLine("ms.CanWrite= " + ms.CanWrite.ToString());

            using (StreamWriter sr = new StreamWriter(ms, tempEncoding))
            {
                xmlserial.Serialize(sr, dr);
                Console.WriteLine("ms.len=" + ms.Length);
                // Rewinding to the start lets the reader return the whole serialized text. Reading
                // must happen inside the writer's using block, because disposing the writer also
                // closes the stream.
                ms.Position = 0;
                using (TextReader sw = new StreamReader(ms, tempEncoding))
                {
                    return sw.ReadToEnd().Replace(strReplace, " ");
                }
            }
        }

        /// <summary>
        /// 获取菜单栏XML
        /// </summary>
        /// <param name="xmlDoc">xml实例</param>
        /// <returns></returns>
        public static string GetToolbar(XmlDocument xmlDoc)
        {
            XmlDocument headerDoc = new XmlDocument();

            XmlNode toolBarNode = xmlDoc.SelectSingleNode("descendant::data/voucher/toolbar");

            // Returns the whole toolbar element including its own tag, or null when the voucher
            // has no toolbar child.
            if (toolBarNode != null)
                return toolBarNode.OuterXml;

            return null;
        }

        /// <summary>
        /// 获取得rebarXMl信息
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static string GetRebarXml(XmlDocument xmlDoc) {
            if (xmlDoc == null)
                return null;
            try
            {
                //为了兼容 配置了菜单的xml
                XmlNode rebarNode = xmlDoc.SelectSingleNode("descendant::data/voucher/toolbar");
                // There is no null check here as in GetToolbar. A missing toolbar raises an
                // exception when OuterXml is read, and the catch turns it into a VoucherException.
                return rebarNode.OuterXml; 
            }
            catch (Exception e) {
                throw new VoucherException("XmlHelper", "GetRebarXml","读取rebar出错！"+ e.Message);
            }
        }

        /// <summary>
        /// 获取审批信息XML
        /// </summary>
        /// <param name="xmlDoc">xml实例</param>
        /// <returns></returns>
        public static string GetApproveXml(System.Xml.XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
                return null;
            try
            {
                XmlNode approveNode = xmlDoc.SelectSingleNode("descendant::EAObjectRule");
                // EAObjectRule is searched anywhere in the document. If it is absent the result is
                // an empty string, while a null document gives null.
                return approveNode == null ? "" : approveNode.OuterXml;
            }
            catch (Exception e)
            {
              throw new VoucherException("XmlHelper", "GetApproveXml","读取审批信息出错！"+ e.Message);
            }
        }

        private static void BeforeSaveXmlDoc(XmlDocument xmlDoc) {

            // If the first-subtable table has no item children, its ispublish is reset to "0".
            // That table must then already carry an ispublish attribute.
            XmlNodeList mastTableNodes = xmlDoc.SelectNodes(@"descendant::table[@isfirstsubtable=""1""]/item");
            if( mastTableNodes.Count==0 ){
                XmlNode masterTableNode =xmlDoc.SelectSingleNode(@"descendant::table[@isfirstsubtable=""1""]");
                if (masterTableNode != null) {
                    masterTableNode.Attributes["ispublish"].Value = "0";
                }
            }
            #region 主表
            // The enum's numeric value is used because voucheritemtype is stored as an integer, so
            // the XPath matches attributes written as that number.
            int itemtype = System.Convert.ToInt32(VoucherItemTypeEnum.BasicProperty);
            XmlNodeList mastNode = xmlDoc.SelectNodes(@"descendant::item[@voucheritemtype=""" + itemtype.ToString() + @"""]");
            foreach (XmlNode node in mastNode)
            {
                
                // Copies the current entity id, reference object and primary key into
                // "pre"-prefixed attributes, keeping the values as they were before saving. Each
                // source attribute must exist, or GetXmlNodeAttribute throws.
                XmlHelper.SetAttributeValue(node, xmlDoc, "preentityid", XmlHelper.GetXmlNodeAttribute(node, "entityid"));
                XmlHelper.SetAttributeValue(node, xmlDoc, "prerefobject", XmlHelper.GetXmlNodeAttribute(node, "refobject"));
                XmlHelper.SetAttributeValue(node, xmlDoc, "preentityprimarykey", XmlHelper.GetXmlNodeAttribute(node, "entityprimarykey"));
            }
            #endregion
            #region 参照
            int refItemType = System.Convert.ToInt32(VoucherItemTypeEnum.RefProperty);
            XmlNodeList refNodeList = xmlDoc.SelectNodes(@"descendant::item[@voucheritemtype=""" + refItemType.ToString() + @"""]");
            foreach (XmlNode node in refNodeList)
            {
                
                // Reference items keep four values: entity id, reference object, return field name
                // and referred item.
                XmlHelper.SetAttributeValue(node, xmlDoc, "preentityid", XmlHelper.GetXmlNodeAttribute(node, "entityid"));
                XmlHelper.SetAttributeValue(node, xmlDoc, "prerefobject", XmlHelper.GetXmlNodeAttribute(node, "refobject"));
                XmlHelper.SetAttributeValue(node, xmlDoc, "prereferreturnfieldname", XmlHelper.GetXmlNodeAttribute(node, "referreturnfieldname"));
                XmlHelper.SetAttributeValue(node, xmlDoc, "prereferitem", XmlHelper.GetXmlNodeAttribute(node, "referitem"));
               
            }
            #endregion


        }

        public static void SetIspublish(XmlNode node,XmlDocument xmlDoc,bool IsPublish) {
            try {
                // Text, comment and other nodes without attributes are skipped here but still
                // recursed into below. An existing ispublish is overwritten, and a missing one is
                // created from xmlDoc.
                if (node != null && node.Attributes != null && (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Document || node.NodeType == XmlNodeType.Entity)) {
                    if (node.Attributes["ispublish"] != null) {
                        if (IsPublish)
                            node.Attributes["ispublish"].Value = "1";
                        else
                            node.Attributes["ispublish"].Value = "0";
                    }
                    else {
                        XmlAttribute attr = xmlDoc.CreateAttribute("ispublish");
                        if (IsPublish)
                            attr.Value = "1";
                        else
                            attr.Value = "0";
                        node.Attributes.Append(attr);
                    }
                }
            }
            catch (Exception e) {
                // The message reads node.Name, so node is expected to be non-null when an error
                // reaches this point.
                throw new VoucherException("XmlHelper", "ResetPublishState", false, "设置xml状态出错！node=" + node.Name + e.Message);
            }
            if (node.ChildNodes.Count == 0)
                return;

            // The walk is depth-first over every child. For voucher > table > item, all three
            // elements end up with ispublish set to the same "1" or "0".
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                SetIspublish(node.ChildNodes[i], xmlDoc, IsPublish);
            }
        }
    }
}
