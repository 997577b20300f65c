/*
 * Holds a report's column definitions and converts them to and from a Base64 string. ToString runs
 * BinaryFormatter over the collection, which calls GetObjectData to pack the columns into one XML
 * string stored under the key "Columns". FromString decodes the Base64 and deserializes through
 * ColumnsBinder, which lands in the private serialization constructor that parses that XML back
 * into Column objects. Add rejects a new column whose mapping name already exists. Add also hooks
 * each accepted column's BeforeShowMapName event, so the shared tree of data-source nodes in Nodes
 * can fill in the mapping's caption before it is shown.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using System.Xml;
    using SelsaRo.U8.Ex.ResourceServer;

    [Serializable]
    public class Columns : CollectionBase, ISerializable, ICloneable
    {
        /// <summary>
        /// Tree of data-source nodes shared with each hooked column's mapping when it is about to
        /// be shown, set through Nodes and passed by reference to clones. It is not written by
        /// GetObjectData, so a deserialized collection starts with it null.
        /// </summary>
        private TreeNode[] _nodes;

        public Columns()
        {
        }

        /// <summary>
        /// Serialization constructor called by BinaryFormatter; it reads back the XML written by
        /// GetObjectData, where an empty or whitespace-only string stands for a collection that had
        /// no columns when saved.
        /// </summary>
        private Columns(SerializationInfo info, StreamingContext context) : this()
        {
            string str = (string) info.GetValue("Columns", typeof(string));
            if (str.Trim() == "")
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(str);
            XmlElement documentElement = document.DocumentElement;
            // Each child element becomes one Column. The attributes read unconditionally below
            // must all be present: for a missing one, Attributes returns null and reading Value
            // throws, and a non-numeric or non-boolean text makes the Convert calls throw.
            foreach (XmlElement element2 in documentElement.ChildNodes)
            {
                Column newValue = new Column();
                newValue.Name = element2.Attributes["Name"].Value;
                string name = element2.Attributes["MapNameName"].Value;
                newValue.MapName = new DataSource(name);
                newValue.Caption = element2.Attributes["Caption"].Value;
                newValue.Type = (ColumnType) Convert.ToInt32(element2.Attributes["Type"].Value);
                newValue.CustomValidate = element2.Attributes["CustomValidate"].Value;
                newValue.bNull = Convert.ToBoolean(element2.Attributes["bNull"].Value);
                newValue.MaxValue = element2.Attributes["MaxValue"].Value;
                newValue.MinValue = element2.Attributes["MinValue"].Value;
                newValue.ReadOnly = Convert.ToBoolean(element2.Attributes["ReadOnly"].Value);
                newValue.RegExpression = element2.Attributes["RegExpression"].Value;
                newValue.Width = Convert.ToInt32(element2.Attributes["Width"].Value);
                newValue.Enabled = Convert.ToBoolean(element2.Attributes["Enabled"].Value);
                // RightToLeft, FormatString and ReferOnly are optional. When RightToLeft is
                // present, bSummary is read with it, and when FormatString is present, Precision
                // must be too. An element without them leaves those properties as the Column
                // constructor set them.
                if (element2.HasAttribute("RightToLeft"))
                {
                    newValue.RightToLeft = Convert.ToBoolean(element2.Attributes["RightToLeft"].Value);
                    newValue.bSummary = Convert.ToBoolean(element2.Attributes["bSummary"].Value);
                }
                if (element2.HasAttribute("FormatString"))
                {
                    newValue.FormatString = element2.Attributes["FormatString"].Value;
                    newValue.Precision = (PrecisionType) Convert.ToInt32(element2.Attributes["Precision"].Value);
                }
                if (element2.HasAttribute("ReferOnly"))
                {
                    newValue.ReferOnly = Convert.ToBoolean(element2.Attributes["ReferOnly"].Value);
                }
                // Adds straight to InnerList rather than through Add, so no duplicate-mapping
                // check runs and no BeforeShowMapName handler is attached to columns loaded this
                // way.
                this.InnerList.Add(newValue);
            }
        }

        /// <summary>
        /// Adding the same instance twice is silently ignored. A different column whose mapping
        /// name equals an existing one after trimming throws with a localized message. Only
        /// accepted columns get the BeforeShowMapName handler.
        /// </summary>
        public void Add(Column c)
        {
            if (!base.InnerList.Contains(c))
            {
                if (this.ColumnOfMappingName(c.MapName.Name) != null)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.BaseDefinition.MapnameCorpt"));
                }
                c.BeforeShowMapName += new EventHandler(this.Column_BeforeShowMapName);
                base.InnerList.Add(c);
            }
        }

        public void Remove(Column c)
        {
            base.InnerList.Remove(c);
        }

        /// <summary>
        /// Each column is copied through Column.Clone and re-added via Add, so the copies are
        /// hooked to the new collection and the duplicate-mapping check runs again. The Nodes array
        /// is shared by reference, not copied.
        /// </summary>
        public object Clone()
        {
            Columns columns = new Columns();
            columns.Nodes = this._nodes;
            for (int i = 0; i < this.Count; i++)
            {
                Column item = this[i].Clone() as Column;
                columns.Add(item);
            }
            return columns;
        }

        /// <summary>
        /// 根据映射名称查找相应的列
        /// </summary>
        public Column ColumnOfMappingName(string mapname)
        {
            // Linear scan in which the first match wins; both sides are trimmed, so " A" and "A"
            // match.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].MapName.Name.Trim() == mapname.Trim())
                {
                    return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// True when any column's Name equals name after trimming both, the same comparison the
        /// string indexer uses.
        /// </summary>
        public bool ContainName(string name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Name.Trim() == name.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reverse of ToString: s must be the Base64 text of a BinaryFormatter stream, and text
        /// that is not Base64 throws FormatException before the stream is built. The binder admits
        /// only the Columns type name.
        /// </summary>
        public static Columns FromString(string s)
        {
            MemoryStream serializationStream = new MemoryStream(Convert.FromBase64String(s));
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new ColumnsBinder();
                return (Columns) formatter.Deserialize(serializationStream);
            }
            catch (SerializationException exception)
            {
                throw exception;
            }
            finally
            {
                serializationStream.Close();
            }
        }

        /// <summary>
        /// Writes all columns as one XML document of Column elements under a Columns root, each
        /// property as a string attribute. Enums go as their integer value and booleans via
        /// bool.ToString, which Convert.ToBoolean reads back in the constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this.Count == 0)
            {
                info.AddValue("Columns", "");
            }
            else
            {
                XmlDocument document = new XmlDocument();
                XmlElement node = document.CreateElement("Columns");
                for (int i = 0; i < this.Count; i++)
                {
                    XmlElement newChild = document.CreateElement("Column");
                    newChild.SetAttribute("Name", this[i].Name);
                    newChild.SetAttribute("MapNameName", this[i].getMapName().Name);
                    newChild.SetAttribute("Caption", this[i].Caption);
                    newChild.SetAttribute("Width", this[i].Width.ToString());
                    newChild.SetAttribute("Type", Convert.ToInt32(this[i].Type).ToString());
                    newChild.SetAttribute("bNull", this[i].bNull.ToString());
                    newChild.SetAttribute("MaxValue", this[i].MaxValue.ToString());
                    newChild.SetAttribute("MinValue", this[i].MinValue.ToString());
                    newChild.SetAttribute("RegExpression", this[i].RegExpression.ToString());
                    newChild.SetAttribute("CustomValidate", this[i].CustomValidate);
                    newChild.SetAttribute("ReadOnly", this[i].ReadOnly.ToString());
                    newChild.SetAttribute("Enabled", this[i].Enabled.ToString());
                    newChild.SetAttribute("RightToLeft", this[i].RightToLeft.ToString());
                    newChild.SetAttribute("bSummary", this[i].bSummary.ToString());
                    newChild.SetAttribute("FormatString", this[i].FormatString);
                    newChild.SetAttribute("Precision", Convert.ToInt32(this[i].Precision).ToString());
                    newChild.SetAttribute("ReferOnly", this[i].ReferOnly.ToString());
                    node.AppendChild(newChild);
                }
                document.AppendChild(node);
                info.AddValue("Columns", document.OuterXml);
            }
        }

        /// <summary>
        /// Depth-first search of tn's descendants, not tn itself, for a node whose Tag is a
        /// DataSource with the same Name. On a hit it copies that node's caption onto mapname and
        /// returns true, which also stops every enclosing loop.
        /// </summary>
        private bool setCaption(TreeNode tn, DataSource mapname)
        {
            bool flag = false;
            for (int i = 0; i < tn.Nodes.Count; i++)
            {
                if ((tn.Nodes[i].Tag != null) && ((tn.Nodes[i].Tag as DataSource).Name == mapname.Name))
                {
                    mapname.Caption = (tn.Nodes[i].Tag as DataSource).Caption;
                    flag = true;
                    break;
                }
                flag = this.setCaption(tn.Nodes[i], mapname);
                if (flag)
                {
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Serializes cs with BinaryFormatter, which calls GetObjectData, and returns the bytes as
        /// Base64, the form FromString expects.
        /// </summary>
        public static string ToString(Columns cs)
        {
            MemoryStream serializationStream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                formatter.Serialize(serializationStream, cs);
                return Convert.ToBase64String(serializationStream.ToArray());
            }
            catch (SerializationException exception)
            {
                throw exception;
            }
            finally
            {
                serializationStream.Close();
            }
        }

        /// <summary>
        /// Handler for a column's BeforeShowMapName, where the sender is the DataSource. It hands
        /// the source the shared node tree, then searches the roots in order and stops at the first
        /// one that supplies a caption. With Nodes null, the source receives null and its caption
        /// is left unchanged.
        /// </summary>
        private void Column_BeforeShowMapName(object sender, EventArgs e)
        {
            DataSource source = sender as DataSource;
            source.Nodes = this._nodes;
            if (this._nodes != null)
            {
                for (int i = 0; i < this._nodes.Length; i++)
                {
                    if (this.setCaption(this._nodes[i], source))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 根据名称查找相应的列
        /// </summary>
        public Column this[string name]
        {
            // Returns null when no name matches; uses the same trimmed comparison as ContainName.
            get
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Name.Trim() == name.Trim())
                    {
                        return this[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// An index outside 0..Count-1 throws from the inner ArrayList.
        /// </summary>
        public Column this[int index]
        {
            get
            {
                return (this.InnerList[index] as Column);
            }
        }

        public TreeNode[] Nodes
        {
            get
            {
                return this._nodes;
            }
            set
            {
                this._nodes = value;
            }
        }

        /// <summary>
        /// Limits what FromString can deserialize to the Columns type itself. The assembly name is
        /// ignored, and any other type name throws SerializationException carrying that name.
        /// </summary>
        private sealed class ColumnsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Columns).FullName)
                {
                    return typeof(Columns);
                }
                throw new SerializationException(typeName);
            }
        }
    }
}
