/*
 * Describes plug-in assemblies read from an interfaces XML element. PlugInItem holds one assembly
 * entry: type, order index, name, file, class, product id and assembly name. PlugIn groups these
 * entries under voucher, list and facad arrays. PlugInItem orders by Index through IComparable, so
 * an array of entries can be sorted with Array.Sort into execution order. QualifiedName joins the
 * class and assembly names for type lookup.
 */
using System;
using System.Xml.Serialization;
using UFIDA.U8.UAP.Services.BizDAE.Elements;


namespace UFIDA.U8.UAP.Voucher.Elements
{
    [XmlRoot(ElementName="assembly",IsNullable=true, Namespace="")]
    public class PlugInItem : IComparable
    {
        private string type;//插件类型:list?and voucher card
        private int index;
        private string name;
        private string assembly;
        private string className;
        private string projectid;
        private string assemblyname;

        [XmlAttribute("type")]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 执行顺序
        /// </summary>
        [XmlAttribute("index")]
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        [XmlAttribute("name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// dll文件名
        /// </summary>
        [XmlAttribute("assembly")]
        public string Assembly
        {
            get { return assembly; }
            set { assembly = value; }
        }
        /// <summary>
        /// 类型名
        /// </summary>
        [XmlAttribute("class")]
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }
        /// <summary>
        /// 产品标识
        /// </summary>
        [XmlAttribute("projectid")]
        public string Projectid
        {
            get { return projectid; }
            set { projectid = value; }
        }
        [XmlIgnore]
        public string QualifiedName
        {
            // Built from assemblyname, not from the assembly (file name) attribute. Class "A.B"
            // with assemblyname "Lib" gives "A.B,Lib", the form Type.GetType accepts. A missing
            // part leaves that side empty, such as "A.B,".
            get { return className + "," + assemblyname; }
        }
        /// <summary>
        /// 程序集名
        /// </summary>
        [XmlAttribute("assemblyname")]
        public string AseemblyName
        {
            get { return assemblyname; }
            set { assemblyname = value; }
        }

        #region IComparable 成员
        public int CompareTo(object obj)
        {
            // Only an exact PlugInItem is accepted; a subclass or any other type throws
            // ApplicationException. Equal indexes compare as 0, so their relative order after an
            // Array.Sort is not fixed.
            if (obj.GetType() == typeof(PlugInItem))
            {
                PlugInItem item = (PlugInItem)obj;
                return index.CompareTo(item.index);
            }
            else
                throw new ApplicationException("类型不一致,其中一个是PlugInItem类型,一个为" + obj.GetType().ToString());
        }
        #endregion
    }

    [XmlRoot( ElementName="interfaces", IsNullable=true, Namespace="" )]
    public class PlugIn
    {
        private PlugInItem[] voucherPlugins;
        private PlugInItem[] listPlugins;
        private PlugInItem[] serverPlugins;
        /// <summary>
        /// Each list is its own XML element (voucher, list or facad) with one assembly child per
        /// entry. An absent element leaves that array null.
        /// </summary>
        [XmlArray("voucher"), XmlArrayItem("assembly")]
        public PlugInItem[] VoucherPlugins
        {
            get { return voucherPlugins; }
            set { voucherPlugins = value; }
        }

        [XmlArray("list"), XmlArrayItem("assembly")]
        public PlugInItem[] ListPlugins
        {
            get { return listPlugins; }
            set { listPlugins = value; }
        }
        [XmlArray( "facad")]
        [XmlArrayItem("assembly")]
        public PlugInItem[] ServerPlugins
        {
            get { return serverPlugins; }
            set { serverPlugins = value; }
        }
    }
}
