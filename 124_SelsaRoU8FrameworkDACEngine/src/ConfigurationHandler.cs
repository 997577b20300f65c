/*
 * Turns SQL-framework XML text into an SQLUnitSchema that holds control and command parameter
 * metadata, with a cache keyed by the text in front of it. Parse loads the text and reads the
 * root's FrameworkType. It then sends the root's first child to the persist or query handler, and
 * both pass that element's children to ProcessParametersElement. That method routes
 * ControlParameters and CommandParameters blocks to the two per-parameter readers, which fill the
 * schema's maps. The constructor loads an XSD into _xsc from a folder chosen by a registry lookup.
 * The schema object and the cache are the only state the steps share.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using SelsaRo.U8.Framework.DAC.Engine;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.Framework.Log;

namespace SelsaRo.U8.Framework.DAC.Engine
{
   
    /// <summary>
    /// SQL框架模式处理程序<br />
    /// <list type="具有以下职责">
    /// <item><term>加载SQL元数据XSD</term></item>
    /// <item><term>根据SQL元数据解释得到SQLUnitSchema对象<see cref="SelsaRo.U8.Framework.DAC.Engine.SQLUnitSchema"/></term></item>
    /// </list>
    /// </summary>
    /// <version>1.0.0.0 2005-09-26</version>
    /// <date>
    /// <v1.0.0.0>2005-09-23</v1.0.0.0>
    /// </date>
    
    internal class ConfigurationHandler
    {
        #region Fields (2)

        /// <summary>
        /// Holds the XSD loaded by the constructor under the target namespace given there; the
        /// collection reads the file when it is added, so a missing or unreadable XSD makes
        /// construction throw.
        /// </summary>
        private XmlSchemaCollection _xsc = new XmlSchemaCollection();

        /// <summary>
        /// Type's string form is its full name, so this is the namespace-qualified class name plus
        /// a dot, e.g. SelsaRo.U8.Framework.DAC.Engine.ConfigurationHandler., and a method name is
        /// appended to it to name a log source.
        /// </summary>
        private string fullTypeName = typeof(ConfigurationHandler) + ".";

        #endregion Fields 

        #region Constructors (1)

        /// <summary>
        /// Chooses where the XSD is read from: with no install path it falls back to the Windows
        /// system directory, otherwise it uses the install folder's Framework subfolder, so an
        /// install path P gives P\Framework\SQLSchema.xsd.
        /// </summary>
        internal ConfigurationHandler()
        {
            // IsNullOrEmpty covers both results of the lookup: an empty string when the key is
            // absent, and null when the key exists but has no default value.
            if (string.IsNullOrEmpty(GetU8InstallPath()))
                _xsc.Add("http://tempuri.org/SQLSchema.xsd", Environment.SystemDirectory + "\\SQLSchema.xsd");
            else
                _xsc.Add("http://tempuri.org/SQLSchema.xsd", Path.Combine(GetU8InstallPath(), "Framework\\SQLSchema.xsd"));
        }

        #endregion Constructors 

        /// <summary>
        /// Opens a fixed key under HKEY_LOCAL_MACHINE read-only and reads its unnamed default
        /// value. The result starts as an empty string, so a missing key returns that. A present
        /// key with no default value returns null, and a default value that is not a string makes
        /// the cast throw InvalidCastException.
        /// </summary>
        private string GetU8InstallPath()
        {
            string installPath = string.Empty;
            Microsoft.Win32.RegistryKey root = Microsoft.Win32.Registry.LocalMachine;
            string subKey = @"Software\SelsaRo\WF\V8.700\Install\CurrentInstPath";
            Microsoft.Win32.RegistryKey sub = root.OpenSubKey(subKey,false);
            if (sub != null)
            {
                installPath = (string)sub.GetValue("");                
            }
            return installPath;
        }

        #region Methods (7)

        /// <summary>
        /// Returns the schema for one SQL-framework XML text. On a cache hit it returns a Clone of
        /// the cached entry. On a miss it parses the text, caches a Clone and returns the freshly
        /// built instance, so the cached object is never the one handed out. The checks are
        /// Debug.Assert calls, compiled only into DEBUG builds. In other builds a missing
        /// FrameworkType or SQLType attribute shows up as a NullReferenceException from the
        /// attribute lookup.
        /// </summary>
        internal SQLUnitSchema Parse(string sqlSchemaText)
        {
            SQLUnitSchema sqlUnitSchema = null;
            if (!Cacher.SQLUnitSchemaCache.Contains(sqlSchemaText))
            {
                string methodName = string.Format("{0}.{1}", GetType().ToString(), "Parse");
                System.Diagnostics.Debug.Assert(sqlSchemaText != "", methodName, "Schema for a specified SQL should not be null while call intrudes 'Parse' method.");
                XmlDocument d = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the text
                // refers to.
                d.XmlResolver = null;
                d.LoadXml(sqlSchemaText);
                XmlElement root = d.DocumentElement;
                System.Diagnostics.Debug.Assert(root != null, methodName, "Schema for a specified SQL is not set properly.");
                System.Diagnostics.Debug.Assert(root.LocalName == "SQLFramework", methodName, "'SQLFramework' element is expected to form correct SQLFramework xml file format.");
                // Upper-casing makes the match case-insensitive, so "persist" and "Persist" both
                // become PERSIST; any value other than PERSIST takes the query branch below.
                string frameworkType = root.Attributes["FrameworkType"].Value.ToUpper();
                System.Diagnostics.Debug.Assert(frameworkType == FrameworkUnitType.PERSIST.ToString() || frameworkType == FrameworkUnitType.QUERY.ToString(), methodName, string.Format("Unrecognized value: {0}, of 'FrameworkType' attribute within 'SQLFramework' element. Either \"PERSIST\" or \"QUERY\" is only permitted.", frameworkType));

                sqlUnitSchema = new SQLUnitSchema();
                // Only the first child node is read, so one root carries one SQL element; a
                // comment or other non-element node in that position makes ele null.
                XmlElement ele = root.ChildNodes[0] as XmlElement;
                if (frameworkType == FrameworkUnitType.PERSIST.ToString())
                {
                    ProcessPersistSQLElement(ele, sqlUnitSchema);
                }
                else
                {
                    ProcessQuerySQLElement(ele, sqlUnitSchema);
                }
                #region 将文本/元数据集对写入缓冲
                // Checked again because the text may have been cached since the first check;
                // together with the empty catch, a failed cache insert never fails the parse, and
                // the built schema is still returned.
                if (!Cacher.SQLUnitSchemaCache.Contains(sqlSchemaText))
                {
                    try
                    {
                        Cacher.SQLUnitSchemaCache.Add(sqlSchemaText, sqlUnitSchema.Clone() as SQLUnitSchema);
                    }
                    catch (Exception)
                    { }
                }
                #endregion
            }
            else
            { 
                SQLUnitSchema retrievedSQLUnitSchema = Cacher.SQLUnitSchemaCache[sqlSchemaText] as SQLUnitSchema;
                return retrievedSQLUnitSchema.Clone() as SQLUnitSchema;
            }

            return sqlUnitSchema;
        }

        /// <summary>
        /// Builds one CommandParameterMetadata per CommandParameter node. Attribute names are
        /// matched exactly and unknown ones are ignored. Boolean and numeric attributes go through
        /// Convert; a failed conversion is logged when error logging is on and rethrown as a
        /// DACException that wraps the original exception. A Name already present in the map is not
        /// added again, so the first node with a given Name keeps its entry.
        /// </summary>
        private void ProcessCommandParameterElement(XmlNodeList commandParameterNodeList, SQLUnitSchema sqlUnitSchema)
        {
            U8Log u8Log = new U8Log(fullTypeName + "ProcessControlParameterElement");
            string methodName = string.Format("{0}.{1}:", GetType().ToString(), "ProcessCommandParameterElement");
            System.Diagnostics.Debug.Assert(commandParameterNodeList.Count >= 1, methodName, "'CommandParameter' element is expected to appear at least once.");
            CommandParameterMetadata cmdParaMetadata = null;
            string attrValue, typeName, defaultValue = null;
            foreach (XmlNode commandParameterNode in commandParameterNodeList)
            {
                // A fresh metadata object and reset locals for each node keep one parameter's Type
                // or Default text from carrying over into the next.
                cmdParaMetadata = new CommandParameterMetadata();
                attrValue = "";
                typeName = "";
                defaultValue = "";
                foreach (XmlAttribute attr in commandParameterNode.Attributes)
                {
                    attrValue = attr.Value;
                    switch (attr.Name)
                    {
                        case "Default":
                            // Records that a default exists; the text is kept in defaultValue
                            // and converted to the parameter's type once all attributes are read.
                            cmdParaMetadata.Default = new object();
                            defaultValue = attrValue;
                            break;
                        case "Description":
                            cmdParaMetadata.Description = attrValue;
                            break;
                        case "Direction":
                            cmdParaMetadata.Direction = DACHandler.CaptureParameterDirection(attrValue);
                            break;
                        case "isNullable":
                            try
                            {
                                // Convert.ToBoolean accepts only true/false text in any case, so
                                // "True" works while "1" or "yes" throws FormatException.
                                cmdParaMetadata.IsNullable = Convert.ToBoolean(attrValue);
                            }
                            catch (Exception exp)
                            {
                                if (u8Log.IsErrorEnabled)
                                {
                                    u8Log.Error(exp.Message);
                                    u8Log.Error(exp.StackTrace);
                                }
                                throw new DACException(exp.Message, exp);
                            }
                            break;
                        case "Name":
                            cmdParaMetadata.Name = attrValue;
                            break;
                        case "Precision":
                            try
                            {
                                // Precision and Scale must fit a byte, 0 to 255: "300" throws
                                // OverflowException and "x" throws FormatException, and both
                                // become DACException.
                                cmdParaMetadata.Precision = Convert.ToByte(attrValue);
                            }
                            catch (Exception exp)
                            {
                                if (u8Log.IsErrorEnabled)
                                {
                                    u8Log.Error(exp.Message);
                                    u8Log.Error(exp.StackTrace);
                                }
                                throw new DACException(exp.Message, exp);
                            }
                            break;
                        case "Scale":
                            try
                            {
                                cmdParaMetadata.Scale = Convert.ToByte(attrValue);
                            }
                            catch (Exception exp)
                            {
                                if (u8Log.IsErrorEnabled)
                                {
                                    u8Log.Error(exp.Message);
                                    u8Log.Error(exp.StackTrace);
                                }
                                throw new DACException(exp.Message, exp);
                            }
                            break;
                        case "Size":
                            try
                            {
                                // Size is an Int32: "4000" converts, while "4k" throws
                                // FormatException.
                                cmdParaMetadata.Size = Convert.ToInt32(attrValue);
                            }
                            catch (Exception exp)
                            {
                                if (u8Log.IsErrorEnabled)
                                {
                                    u8Log.Error(exp.Message);
                                    u8Log.Error(exp.StackTrace);
                                }
                                throw new DACException(exp.Message, exp);
                            }
                            break;
                        case "SourceColumn":
                            cmdParaMetadata.SourceColumn = attrValue;
                            break;
                        case "SourceVersion":
                            cmdParaMetadata.SourceVersion = DACHandler.CaptureDataRowVersion(attrValue);
                            break;
                        case "Type":
                            // The type text is also kept because the default conversion after the
                            // loop needs it; a node with no Type attribute leaves typeName empty.
                            DACHandler.FillTypeOfCommandParameterMetadata(cmdParaMetadata, attrValue);
                            typeName = attrValue;
                            break;
                        default:
                            break;
                    }
                    System.Diagnostics.Debug.Assert(cmdParaMetadata.Name != "", methodName, "Name is indispensable for a valid CommandParameter.");
                    if (!sqlUnitSchema.CommandParameterMetadataMap.ContainsKey(cmdParaMetadata.Name))
                    {
                        sqlUnitSchema.CommandParameterMetadataMap.Add(cmdParaMetadata.Name, cmdParaMetadata);
                    }
                }
                // Nodes without a Default attribute skip the conversion and keep a null Default.
                if (cmdParaMetadata.Default != null)
                {
                    new DACHandler().FillDefaultOfCommandParameterMetadata(typeName, defaultValue, cmdParaMetadata);
                }
            }
        }

        /// <summary>
        /// Builds one ControlParameterMetadata per ControlParameter node from its Name, Type,
        /// Default, Category and Description attributes and ignores any others. Unlike the command
        /// reader, typeName and defaultValue start as null, and the default is filled for every
        /// node whether or not it has a Default attribute. The map receives a clone rather than the
        /// working object.
        /// </summary>
        private void ProcessControlParameterElement(XmlNodeList controlParameterNodeList, SQLUnitSchema sqlUnitSchema)
        {
            U8Log u8Log = new U8Log(fullTypeName + "ProcessControlParameterElement");
            string methodName = string.Format("{0}.{1}", GetType().ToString(), "ProcessControlParameterElement");
            System.Diagnostics.Debug.Assert((controlParameterNodeList.Count >= 1), methodName, "'ControlParameter' element is expected to appear at least once.");
            ControlParameterMetadata cntrlParaMetadata = null;
            string attrValue, typeName, defaultValue = null;
            foreach (XmlNode controlParameterNode in controlParameterNodeList)
            {
                cntrlParaMetadata = new ControlParameterMetadata();
                attrValue = "";
                typeName = null;
                defaultValue = null;
                foreach (XmlAttribute attr in controlParameterNode.Attributes)
                {
                    attrValue = attr.Value;
                    switch (attr.Name)
                    {
                        case "Name":
                            cntrlParaMetadata.Name = attrValue;
                            break;
                        case "Type":
                            DACHandler.FillTypeOfControlParameterMetadata(cntrlParaMetadata, attrValue);
                            typeName = attrValue;
                            break;
                        case "Default":
                            cntrlParaMetadata.Default = new object();
                            defaultValue = attrValue;
                            break;
                        case "Category":
                            cntrlParaMetadata.Category = attrValue;
                            break;
                        case "Description":
                            cntrlParaMetadata.Description = attrValue;
                            break;
                    }
                }
                // Runs once all attributes of the node are read, so the default is computed with
                // its Type and Default.
                new DACHandler().FillDefaultOfControlParameterMetadata(typeName, defaultValue, cntrlParaMetadata);
                System.Diagnostics.Debug.Assert(cntrlParaMetadata.Name != "" && cntrlParaMetadata.Type != null, methodName, "Name and Type is indispensable for a valid ControlParameter.");
                // Adds one clone per node; a Name given by two nodes throws on the duplicate key.
                sqlUnitSchema.ControlParameterMetadataMap.Add(cntrlParaMetadata.Name, cntrlParaMetadata.Clone() as ControlParameterMetadata);
            }
        }

        /// <summary>
        /// Routes each child of a SQL element by local name: ControlParameters blocks go to the
        /// control reader and CommandParameters blocks to the command reader, each with the block's
        /// children. Other names are skipped. A block kind may appear more than once, and every
        /// block writes into the same schema.
        /// </summary>
        private void ProcessParametersElement(XmlNodeList parametersNodeList, SQLUnitSchema sqlUnitSchema)
        {
            foreach (XmlNode parametersNode in parametersNodeList)
            { 
                XmlElement parametersEle = parametersNode as XmlElement;
                if (parametersEle.LocalName == "ControlParameters")
                {
                    XmlNodeList controlNodeList = parametersEle.ChildNodes;
                    ProcessControlParameterElement(controlNodeList, sqlUnitSchema);
                }
                else if (parametersEle.LocalName == "CommandParameters")
                {
                    XmlNodeList commandNodeList = parametersEle.ChildNodes;
                    ProcessCommandParameterElement(commandNodeList, sqlUnitSchema);
                }
            }
        }

        /// <summary>
        /// Lower-casing lets any casing of DELETE, INSERT or UPDATE pass the check; the value is
        /// used only for the check and is not stored in the schema.
        /// </summary>
        private void ProcessPersistSQLElement(XmlElement sqlElement, SQLUnitSchema sqlUnitSchema)
        {
            string methodName = string.Format("{0}.{1}", GetType().ToString(), "ProcessPersistSQLElement");
            string sqlType = sqlElement.Attributes["SQLType"].Value.ToLower();
            System.Diagnostics.Debug.Assert(sqlType == "delete" || sqlType == "insert" || sqlType == "update", methodName, string.Format("Unrecognized value: {0}, of 'SQLType' attribute within 'SQLFramework' element. Only \"DELETE\", \"INSERT\" or \"UPDATE\" is permitted.", sqlType));
            ProcessParametersElement(sqlElement.ChildNodes, sqlUnitSchema);
        }

        /// <summary>
        /// Same walk as the persist case; the only difference is that select is the expected
        /// SQLType.
        /// </summary>
        private void ProcessQuerySQLElement(XmlElement sqlElement, SQLUnitSchema sqlUnitSchema)
        {
            string methodName = string.Format("{0}.{1}", GetType().ToString(), "ProcessQuerySQLElement");
            string sqlType = sqlElement.Attributes["SQLType"].Value.ToLower();
            System.Diagnostics.Debug.Assert(sqlType == "select", methodName, string.Format("Unrecognized value: {0}, of 'SQLType' attribute within 'SQLFramework' element. Only \"SELECT\" is permitted.", sqlType));
            ProcessParametersElement(sqlElement.ChildNodes, sqlUnitSchema);
        }

        /// <summary>
        /// Has the ValidationEventHandler signature and turns every report, warning or error, into
        /// a DACException whose message starts with a new line and a tab, so the first report stops
        /// validation.
        /// </summary>
        private void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            throw new DACException(string.Format("\r\n\tValidation error: {0}", args.Message));
        }

        #endregion Methods 
    }
}
