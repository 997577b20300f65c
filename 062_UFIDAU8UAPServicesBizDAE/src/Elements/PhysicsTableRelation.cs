/*
 * Records a column-level link from TableName.ColumnName to ReferenceTableName.ReferenceColumnName
 * under an ID, with an optional RelationCustomSetting, and round-trips it through a Relation XML
 * element. Deserialize overwrites only the attributes that are present and hands each
 * CustomSetting child element to the existing setting object. Serialize writes the five attributes
 * and nests the custom setting only when it is enabled. The explicit IXmlFormatter members carry
 * the node's xpath, a list of secondary items, an include flag, and a project number that falls
 * back to the owner's when blank.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 物理表关系
    /// </summary>
    [Serializable]
    [Guid("7550ABEA-A874-4fdf-A671-B51647C13735"),ClassInterface(ClassInterfaceType.AutoDual),
     ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.PhysicsTableRelation")]
    public class PhysicsTableRelation : IXmlFormatter
    {
        private string _id;
        private string _tableName;
        private string _columnName;
        private string _referenceTableName;
        private string _referenceColumnName;

        /// <summary>
        /// Created once by the constructor and exposed read-only, so callers change it in place
        /// rather than replace it.
        /// </summary>
        private RelationCustomSetting _customSetting;

        private string _xpath;  // 这个属性表示表示该对象的配置信息所对应的XML节点的定位信息

        private ArrayList _secDevItems;

        private string _secDevProjectNo;
        private bool _includeSecDevInfo;
        private IXmlFormatter _owner;

        /// <summary>
        ///  缺省标识
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }


        /// <summary>
        ///  来源表名称
        /// </summary>
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }


        /// <summary>
        ///  来源字段名称
        /// </summary>
        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }


        /// <summary>
        ///  目的表名称
        /// </summary>
        public string ReferenceTableName
        {
            get { return _referenceTableName; }
            set { _referenceTableName = value; }
        }


        /// <summary>
        ///  目的字段名称
        /// </summary>
        public string ReferenceColumnName
        {
            get { return _referenceColumnName; }
            set { _referenceColumnName = value; }
        }

        /// <summary>
        /// 获取 the custom setting
        /// </summary>
        public RelationCustomSetting CustomSetting
        {
            get { return _customSetting; }
        }

        IXmlFormatter IXmlFormatter.Owner
        {
            get
            {
                return _owner;
            }
            set
            {
                _owner = value;
            }
        }

        string IXmlFormatter.XPath
        {
            get
            {
                return _xpath;
            }
            set
            {
                _xpath = value;
            }
        }


        System.Collections.ArrayList IXmlFormatter.SecDevItems
        {
            get
            {
                return _secDevItems;
            }
            set
            {
                _secDevItems = value;
            }
        }

        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // Null, empty or whitespace-only counts as unset and defers to the owner; for
                // example, "" with an owner reporting "P1" gives "P1", and with no owner gives "".
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    if (((IXmlFormatter)this).Owner != null)
                    {
                        return (((IXmlFormatter)this).Owner).SecDevProjectNo;
                    }
                    else
                    {
                        return "";
                    }
                }

                return _secDevProjectNo;
            }
            set
            {
                _secDevProjectNo = value;
            }
        }

        bool IXmlFormatter.IncludeSecDevInfo
        {
            get
            {
                return _includeSecDevInfo;
            }
            set
            {
                _includeSecDevInfo = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PhysicsTableRelation() : this("", "", "", "", "") { }


        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="id">缺省标识</param>
        /// <param name="tableName">来源表</param>
        /// <param name="columnName">来源字段</param>
        /// <param name="referenceTableName">目的表</param> 
        /// <param name="referenceColumnName">目的字段</param>
        public PhysicsTableRelation(string id, string tableName, string columnName, string referenceTableName, string referenceColumnName)
        {
            // Every instance, including one made by the parameterless constructor, starts with an
            // empty project number, a blank xpath and an empty list, so a fresh relation has none
            // of these fields null.
            _includeSecDevInfo = true;
            _secDevItems = new ArrayList();
            _secDevProjectNo = "";
            _xpath = "";

            ID = id;
            TableName = tableName;
            ColumnName = columnName;
            ReferenceTableName = referenceTableName;
            ReferenceColumnName = referenceColumnName;


            // The setting always exists, so Serialize and Deserialize use CustomSetting without
            // null checks; starting it disabled makes a fresh relation serialize as a self-closing
            // element.
            _customSetting = new RelationCustomSetting();
            _customSetting.Enable = false;
        }

        /// <summary>
        ///Deserialize the string of xml
        /// </summary>
        /// <param name="xml">xml string</param>
        public void Deserialize(string xml)
        {
            // The root element of the parsed string is treated as the Relation node.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XmlElement xe = xmlDoc.DocumentElement;
            Deserialize(xe);
        }

        /// <summary>
        ///Deserialize the xml node
        /// </summary>
        /// <param name="node">xml node</param>
        public void Deserialize(XmlNode node)
        {
            // Each attribute is optional and a missing one leaves the current value, so
            // deserializing into a populated object merges instead of resetting.
            if (node.Attributes["id"] != null)
            {
                ID = node.Attributes["id"].Value;
            }
            if (node.Attributes["table"] != null)
            {
                TableName = node.Attributes["table"].Value;
            }

            if (node.Attributes["column"] != null)
            {
                ColumnName = node.Attributes["column"].Value;
            }
            if (node.Attributes["referenceTable"] != null)
            {
                ReferenceTableName = node.Attributes["referenceTable"].Value;
            }
            if (node.Attributes["referenceColumn"] != null)
            {
                ReferenceColumnName = node.Attributes["referenceColumn"].Value;
            }



            foreach (XmlNode xn in node.ChildNodes)
            {
                // The XmlElement check and the exact, case-sensitive name match skip text,
                // comments and other children; several CustomSetting elements would each be passed
                // to the same object in document order.
                if (xn.Name == "CustomSetting" && xn is XmlElement)
                {
                    CustomSetting.Deserialize(xn);
                }
            }

        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <returns>serialized xml string</returns>
        public string Serialize()
        {
            // Values go in exactly as they are; for example, ID r1, table A, column x,
            // referenceTable B and referenceColumn y give <Relation id="r1" table="A" column="x"
            // referenceTable="B" referenceColumn="y" before the ending is added.
            string ret = String.Format(@"<Relation id=""{0}"" table=""{1}"" column=""{2}"" referenceTable=""{3}"" referenceColumn=""{4}""", ID, TableName, ColumnName, ReferenceTableName, ReferenceColumnName);
            // A disabled setting closes the element at once and its contents are not written; an
            // enabled one is embedded between the open and close tags.
            if (!CustomSetting.Enable)
            {
                // Both forms end with CRLF, so relations serialized one after another land on
                // separate lines.
                ret += @"/>" + "\r\n";
            }
            else
            {
                ret += String.Format(@">{0}</Relation>" + "\r\n", CustomSetting.Serialize());
            }
            
            return ret;
        }
    }
}
