using System;
using System.Collections;
using System.Xml;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{	
	/// <summary>
	/// A Function instance is the supper class of query function and persist
    /// function.Any functions can be defined by developer are inherited from 
    /// Function.
	/// </summary>
	[Serializable]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.Function")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("7B754840-9630-4ed5-9085-C5D9178C0A0F")]
	public class Function:IXmlFormatter
	{
		#region "私有成员变量"
		private string _name;
        private string _description;
        private string _descriptionCN;
        private string _descriptionTW;
        private string _descriptionUS;
		internal BusinessObject _businessObject;
        private ParameterCollection _parameters;
        private DataProcessSettingCollection _dataProcesses;
        private string _xpath;
        protected FunctionTypeEnum _type;
        private ArrayList _secDevItems;
        private string _secDevProjectNo;
        private bool _includeSecDevInfo;
        #endregion

        #region "公共属性"
        /// <summary>
        /// Gets or sets the name of this function.
        /// </summary>
        public string Name
		{
            get {return _name;}
            set {_name=value;}
        }

        /// <summary>
        /// Gets a readonly property or function indicating the business object that the function is belonged to.
        /// </summary>
        public BusinessObject BusinessObject
        {
            get { return _businessObject; }
        }

        /// <summary>
        /// Gets or sets the description of this function.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the simple chinese description of this function.
        /// </summary>
        public string DescriptionCN
        {
            get 
            {
                // An empty simplified-Chinese description falls back to Description. If
                // Description is also empty, the stored CN value, which may be null, is returned.
                if (_descriptionCN == null || _descriptionCN == "")
                {
                    if (_description != "")
                        return _description;
                }
                return _descriptionCN; 
            }
            set { _descriptionCN = value; }
        }

        /// <summary>
        /// Gets or sets the traditional chinese description of this function.
        /// </summary>
        public string DescriptionTW
        {
            get { return _descriptionTW; }
            set { _descriptionTW = value; }
        }

        /// <summary>
        /// Gets or sets the american description of this function.
        /// </summary>
        public string DescriptionUS
        {
            get { return _descriptionUS; }
            set { _descriptionUS = value; }
        }

        /// <summary>
        /// Gets a read-only property or function that returns the parameter 
        /// collection of this function.
        /// </summary>
        public ParameterCollection Parameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// Get the function's data-process collection.
        /// </summary>
        public DataProcessSettingCollection ProcessSettings
        {
            get { return _dataProcesses; }
        }

	    /// <summary>
        /// Gets a readonly property or function that indicates the type of this function.
        /// </summary>
        public FunctionTypeEnum Type
        {
            get { return _type; }
        }


        #endregion

        #region "内部成员"
	    /// <summary>
        /// implement the interface.
        /// </summary>
        IXmlFormatter IXmlFormatter.Owner
        {
            get { return this.BusinessObject; }
            // The owner comes only from _businessObject, which is internal, so setting it through
            // the interface always throws.
            set {throw new NotSupportedException("Error Function Owner.Set invoke! ");}
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
	    string IXmlFormatter.XPath
        {
            get { return _xpath; }
            set { _xpath = value;}
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        ArrayList IXmlFormatter.SecDevItems
        {
            get { return _secDevItems; }
            set { _secDevItems = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        string IXmlFormatter.SecDevProjectNo
        {
            get 
            { 
                // A blank project number is inherited from the owning business object. If there is
                // no owner, the result is "" rather than null.
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    if ((this as IXmlFormatter).Owner != null)
                        return (this as IXmlFormatter).Owner.SecDevProjectNo;
                    else
                        return "";
                }

                return _secDevProjectNo;
            }
            set {_secDevProjectNo = value;}
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        bool IXmlFormatter.IncludeSecDevInfo
        {
            get { return _includeSecDevInfo; }
            set { _includeSecDevInfo = value; }
        }
	    #endregion

        #region "公共构造函数"

        /// <summary>
        /// Create a function.
        /// </summary>
        public Function()
            : this("", "")
        {
        }

        /// <summary>
        /// Create a function.
        /// </summary>
        public Function(string name, string description)
        {
            // Defaults: secondary-development info is included, the project number and XPath are
            // empty, there is no business object, and the type is Query.
            _includeSecDevInfo = true;
            _secDevItems = new ArrayList();
            _secDevProjectNo = "";
            _xpath = "";
            this.Name = name;
            this.Description = description;
            this._businessObject = null;
            // The collections are given this function as their owner, so items added to them can
            // refer back to it.
            this._parameters = new ParameterCollection(this);
            this._dataProcesses = new DataProcessSettingCollection(this);
            this._type = FunctionTypeEnum.Query;
        }
        #endregion

        #region "公共方法"
        /// <summary>
        /// Deserialize current function instance from a xml string.
        /// </summary>
        /// <param name="xml"></param>
        public virtual void Deserialize(string xml)
        {
        }

        /// <summary>
        /// Deserialize .
        /// </summary>
        /// <param name="node"></param>
        public virtual void Deserialize(XmlNode node)
        {

        }

        /// <summary>
        /// Serialize the function instance to a xml string.
        /// </summary>
        /// <returns></returns>
        public virtual string Serialize()
        {
            // The base class serializes to null, and callers must be ready for that unless a
            // subclass overrides this.
            return null;
        }
        #endregion
	}
}
