/*
 * Holds the shared IXmlFormatter state found in the other element classes: an owner link, an XPath
 * string, a list of secondary-development items, a project number and an include flag. The project
 * number getter falls back to the owner's value when its own value is blank. Because each owner
 * does the same, a chain of owners resolves to the nearest non-blank number, or "" at the top.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{	
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.MulitLanguageInfo")]
	[Guid("D11CDB3C-78E0-47bd-8800-DF575F4F1834")]
	[Serializable]
	public class MulitLanguageInfo : IXmlFormatter
	{
				private string _xpath;
		private ArrayList _secDevItems;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		
		/// <summary>
		/// Starts with an empty XPath and project number, an empty item list and IncludeSecDevInfo
		/// on. Until a project number is assigned, the getter defers to the owner.
		/// </summary>
		public MulitLanguageInfo()            
		{
			_includeSecDevInfo = true;
			_secDevItems = new ArrayList();
			_secDevProjectNo = "";
			_xpath = "";
		}

        #region IXmlFormatter Members

        /// <summary>
        /// Parent formatter. It is reached through the interface's Owner and is the fallback source
        /// for SecDevProjectNo.
        /// </summary>
        private IXmlFormatter _owner;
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

        ArrayList IXmlFormatter.SecDevItems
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
            // Null, empty and whitespace-only values all count as unset; for example "  " trims to
            // "". In that case the owner's number is returned, or "" when there is no owner.
            get
            {
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    //the owner is null N/A.
                    if (((IXmlFormatter)this).Owner != null)
                    {
                        return ((IXmlFormatter)this).Owner.SecDevProjectNo;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return _secDevProjectNo;
                }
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

        public void Deserialize(string xml)
        {

        }

        public void Deserialize(XmlNode node)
        {


        }


        public string Serialize()
        {
            return null;
        }

        #endregion
        
    }
}
