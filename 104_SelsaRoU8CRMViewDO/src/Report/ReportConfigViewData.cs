/*
 * Describes one stored report definition: an identifier, a name, a description, the fetch
 * configuration text and a row-version byte array. Each setter writes its private field and then
 * the base indexer under a key equal to the property name. Each getter returns the field
 * unchanged.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;
// <summary>
/// 报表配置视图数据类
/// </summary>
namespace  SelsaRo.U8.CRM.ViewDO.Report
{
	/// <summary>
	/// 报表配置视图数据类
	/// </summary>
	[Serializable()]
    public class ReportConfigViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 报表标识
		/// </summary>
		private string mOID;
		/// <summary>
		/// 报表名称
		/// </summary>
		private string mName;
		/// <summary>
		/// 报表描述
		/// </summary>
		private string mDescription;
		/// <summary>
		/// 报表取数配置，采用标准XML格式
		/// </summary>
		private string mConfigText;
		/// <summary>
        /// 时间戳
		/// </summary>
		private byte[] mufts;
		#endregion
		#region 属性
            /// <summary>
            /// 报表标识
            /// </summary>
            public string OID
            { 
       			get{ return this.mOID; }
       			set
       			{ 
       				// The identifier is stored as given; a null or duplicate value is not rejected
       				// here.
       				this.mOID = value;
                    this["OID"] = value;
       			}
            }
            /// <summary>
            /// 报表名称
            /// </summary>
            public string Name
            { 
       			get{ return this.mName; }
       			set
       			{ 
       				this.mName = value;
                    this["Name"] = value;
       			}
            }
            /// <summary>
            /// 报表描述
            /// </summary>
            public string Description
            { 
       			get{ return this.mDescription; }
       			set
       			{ 
       				this.mDescription = value;
                    this["Description"] = value;
       			}
            }
            /// <summary>
            /// 报表取数配置，采用标准XML格式
            /// </summary>
            public string ConfigText
            { 
       			get{ return this.mConfigText; }
       			set
       			{ 
       				// ConfigText is kept as a raw string; nothing here parses it or checks that it
       				// is well-formed XML, so malformed text is stored without error.
       				this.mConfigText = value;
                    this["ConfigText"] = value;
       			}
            }
            /// <summary>
            /// 时间戳
            /// </summary>
            public byte[] ufts
            { 
       			get{ return this.mufts; }
       			set
       			{ 
       				// The byte array is held by reference, so changing the caller's array
       				// afterwards changes what the getter returns.
       				this.mufts = value;
                    this["ufts"] = value;
       			}
            }

        #endregion
    }
}
