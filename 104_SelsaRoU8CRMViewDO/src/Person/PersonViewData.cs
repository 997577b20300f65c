/*
 * Carries one staff member's data: the person and department codes and names, credit and discount
 * settings, contact details and a shared row-version byte array. Every property keeps its value in
 * a private field. In the same setter it also stores the value in the base EntityObject indexer,
 * under a key spelled like the property name. Getters read only the private field and never
 * consult the indexer.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace  SelsaRo.U8.CRM.ViewDO.Person
{
	/// <summary>
	/// 职员视图数据类
	/// </summary>
	[Serializable()]
    public class PersonViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 部门名称
		/// </summary>
		private string mcDepName;
		/// <summary>
		/// 人员编码
		/// </summary>
		private string mcPersonCode;
		/// <summary>
		/// 人员名称
		/// </summary>
		private string mcPersonName;
		/// <summary>
		/// 所属部门
		/// </summary>
		private string mcDepCode;
		/// <summary>
		/// 人员属性
		/// </summary>
		private string mcPersonProp;
		/// <summary>
		/// 信用额度
		/// </summary>
		private double mfCreditQuantity;
		/// <summary>
		/// 信用期
		/// </summary>
		private int miCreDate;
		/// <summary>
		/// 信用等级
		/// </summary>
		private string mcCreGrade;
		/// <summary>
		/// 信用最低等级比例
		/// </summary>
		private double miLowRate;
		/// <summary>
		/// 优惠等级
		/// </summary>
		private string mcOfferGrade;
		/// <summary>
		/// 优惠最高等级比例
		/// </summary>
		private double miOfferRate;
		/// <summary>
        /// 公共时间戳
		/// </summary>
		private byte[] mpubufts;
        /// <summary>
        /// 邮件地址
        /// </summary>
        private string mcPersonEmail;
        /// <summary>
        /// 联系电话
        /// </summary>
        private string mcPersonPhone;
        #endregion	
        #region 属性
            /// <summary>
            /// 部门名称
            /// </summary>
            public string cDepName
            { 
       			get{ return this.mcDepName; }
       			set
       			{ 
       				this.mcDepName = value;
                    // The key string is typed by hand, so renaming the property does not rename
                    // the key it is stored under.
                    this["cDepName"] = value;
       			}
            }
            /// <summary>
            /// 人员编码
            /// </summary>
            public string cPersonCode
            { 
       			get{ return this.mcPersonCode; }
       			set
       			{ 
       				this.mcPersonCode = value;
                    // Person and department codes are stored as given, with no trimming and no
                    // lookup against any department list; null is kept as null.
                    this["cPersonCode"] = value;
       			}
            }
            /// <summary>
            /// 人员名称
            /// </summary>
            public string cPersonName
            { 
       			get{ return this.mcPersonName; }
       			set
       			{ 
       				this.mcPersonName = value;
                    this["cPersonName"] = value;
       			}
            }
            /// <summary>
            /// 所属部门
            /// </summary>
            public string cDepCode
            { 
       			get{ return this.mcDepCode; }
       			set
       			{ 
       				this.mcDepCode = value;
                    this["cDepCode"] = value;
       			}
            }
            /// <summary>
            /// 人员属性
            /// </summary>
            public string cPersonProp
            { 
       			get{ return this.mcPersonProp; }
       			set
       			{ 
       				this.mcPersonProp = value;
                    this["cPersonProp"] = value;
       			}
            }
            /// <summary>
            /// 信用额度
            /// </summary>
            public double fCreditQuantity
            { 
       			get{ return this.mfCreditQuantity; }
       			set
       			{ 
       				this.mfCreditQuantity = value;
                    // fCreditQuantity is a double, so a value such as 0.1 is held in binary
                    // floating point, unlike the decimal amounts used by the pipeline entities.
                    this["fCreditQuantity"] = value;
       			}
            }
            /// <summary>
            /// 信用期
            /// </summary>
            public int iCreDate
            { 
       			get{ return this.miCreDate; }
       			set
       			{ 
       				this.miCreDate = value;
                    // Stored as an int with no range check; zero or a negative value is kept
                    // exactly as given.
                    this["iCreDate"] = value;
       			}
            }
            /// <summary>
            /// 信用等级
            /// </summary>
            public string cCreGrade
            { 
       			get{ return this.mcCreGrade; }
       			set
       			{ 
       				this.mcCreGrade = value;
                    this["cCreGrade"] = value;
       			}
            }
            /// <summary>
            /// 信用最低等级比例
            /// </summary>
            public double iLowRate
            { 
       			get{ return this.miLowRate; }
       			set
       			{ 
       				this.miLowRate = value;
                    // Despite the i prefix, iLowRate and iOfferRate are doubles, so a ratio such
                    // as 0.85 keeps its fraction instead of being truncated.
                    this["iLowRate"] = value;
       			}
            }
            /// <summary>
            /// 优惠等级
            /// </summary>
            public string cOfferGrade
            { 
       			get{ return this.mcOfferGrade; }
       			set
       			{ 
       				this.mcOfferGrade = value;
                    this["cOfferGrade"] = value;
       			}
            }
            /// <summary>
            /// 优惠最高等级比例
            /// </summary>
            public double iOfferRate
            { 
       			get{ return this.miOfferRate; }
       			set
       			{ 
       				this.miOfferRate = value;
                    this["iOfferRate"] = value;
       			}
            }
            /// <summary>
            /// 公共时间戳
            /// </summary>
            public byte[] pubufts
            { 
       			get{ return this.mpubufts; }
       			set
       			{ 
       				// The array reference itself is assigned to the field, not a copy, so later
       				// changes to the caller's array are visible through the getter.
       				this.mpubufts = value;
                    this["pubufts"] = value;
       			}
            }
            
            /// <summary>
            /// 邮件地址
            /// </summary>
            public string cPersonEmail
            {
                get { return this.mcPersonEmail; }
                set
                {
                    this.mcPersonEmail = value;
                    // Email and phone are free strings; no format check is made on them here.
                    this["cPersonEmail"] = value;
                }
            }

            /// <summary>
            /// 联系电话
            /// </summary>
            public string cPersonPhone
            {
                get { return this.mcPersonPhone; }
                set
                {
                    this.mcPersonPhone = value;
                    this["cPersonPhone"] = value;
                }
            }
        
        #endregion
    }
}
