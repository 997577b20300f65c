/*
 * Abstract base for a reference to a data source, identified by an alias and a data source id.
 * Setting Alias first raises the cancellable AliasChanging event, then stores the value, then
 * raises AliasChanged with the old value. The IXmlFormatter members are implemented explicitly and
 * hold an owner, an XPath, a list of secondary-development items and a project number. When its
 * own project number is blank, the reference takes the project number from its owner. The
 * serialization methods here are empty defaults, and subclasses such as EntityRef replace them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

//Version:2006.07.17.01
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 数据源引用。
    /// Date:2005-6-25
    /// </summary>
    /// 
    [Serializable]
    [System.Runtime.InteropServices.Guid("60003650-FD10-4b3c-9890-DFDC2366BF3C")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRef")]
    public abstract class DataSourceRef : IXmlFormatter
    {
        #region Event
        /// <summary>
        /// Backing delegate for AliasChanging. The Alias setter invokes it before the value
        /// changes, so any handler can veto the change.
        /// </summary>
        private CancelEventHandler _aliasChanging;

        /// <summary>
        /// Backing delegate for AliasChanged. It is invoked only after a change has actually been
        /// stored.
        /// </summary>
        private EventHandler _aliasChanged;

        public event CancelEventHandler AliasChanging
        {
            // Synchronized accessors lock on the instance. Concurrent subscribe and unsubscribe
            // calls therefore cannot lose a handler while the delegate is being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _aliasChanging += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _aliasChanging -= value; }
        }

        public event EventHandler AliasChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _aliasChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _aliasChanged -= value; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// 取得或设置数据源的别名。
        /// </summary>
        public virtual string Alias
        {
            get { return _alias; }
            set
            {
                // Assigning an equal value does nothing, so setting the same alias twice raises no
                // events.
                if (_alias == value) return;
                if (_aliasChanging != null)
                {
                    // The args carry the proposed alias. If any handler sets Cancel, the alias
                    // keeps its old value and AliasChanged is not raised.
                    PropertyChangingArgs ce = new PropertyChangingArgs(this, value);
                    _aliasChanging(this, ce);
                    if (ce.Cancel) return;
                }
                // The previous alias is kept so that AliasChanged handlers receive it in
                // PropertyChangedArgs.
                string oldValue = this._alias;
                this._alias = value;
                if (_aliasChanged != null)
                {
                    PropertyChangedArgs ce = new PropertyChangedArgs(this, oldValue);
                    _aliasChanged(this, ce);
                }
            }
        }

        /// <summary>
        /// 取得或设置数据源的标志。
        /// </summary>
        public virtual string DataSourceId
        {
            get { return _dataSourceId; }
            set { _dataSourceId = value; }
        }
        #endregion

        #region Fields
        private string _alias;
        private string _dataSourceId;

        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        public DataSourceRef()
            : this("", "")
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="alias">数据源的别名。</param>
        /// <param name="dataSourceId">数据源的标志。</param>
        public DataSourceRef(string alias, string dataSourceId)
        {
            // IncludeSecDevInfo defaults to true, and the item list starts empty but not null.
            _includeSecDevInfo = true;
            _secDevItems = new ArrayList();
            _secDevProjectNo = "";
            _xpath = "";
            // Goes through the Alias setter. No handlers can be attached yet, so no events fire
            // during construction. The default constructor passes "" for both values.
            this.Alias = alias;
            this.DataSourceId = dataSourceId;
        }
        #endregion

        #region 操作
        /// <summary>
        /// 反序列化。
        /// </summary>
        /// <param name="xml">要进行反序列化的 XML。</param>
        public virtual void Deserialize(string xml)
        {
        }

        /// <summary>
        /// 反序列化。
        /// </summary>
        /// <param name="node">要进行反序列化的 XML节点。</param>
        public virtual void Deserialize(System.Xml.XmlNode node)
        {
        }

        /// <summary>
        /// 序列化。
        /// </summary>
        /// <returns>序列化得到XML。</returns>
        public virtual string Serialize()
        {
            // The base class produces no XML; subclasses return their own element.
            return null;
        }
        #endregion

        #region IXmlFormatter 成员
        /// <summary>
        /// Parent formatter. SecDevProjectNo falls back to it when this instance has no project
        /// number of its own.
        /// </summary>
        private IXmlFormatter _owner;

        IXmlFormatter IXmlFormatter.Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        private string _xpath;
        string IXmlFormatter.XPath
        {
            get { return _xpath; }
            set { _xpath = value; }
        }

        ArrayList _secDevItems;
        ArrayList IXmlFormatter.SecDevItems
        {
            get { return _secDevItems; }
            set { _secDevItems = value; }
        }

        string _secDevProjectNo;
        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // A null, empty or whitespace-only local number defers to the owner, which may in
                // turn defer to its own owner. With no owner the result is "". For example, a
                // local value of "  " with an owner holding "P1" returns "P1".
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    if ((this as IXmlFormatter).Owner != null)
                        return (this as IXmlFormatter).Owner.SecDevProjectNo;
                    return "";
                }
                else return _secDevProjectNo;
            }
            set { _secDevProjectNo = value; }
        }

        bool _includeSecDevInfo;
        bool IXmlFormatter.IncludeSecDevInfo
        {
            get { return _includeSecDevInfo; }
            set { _includeSecDevInfo = value; }
        }
        #endregion
    }
}
