/*
 * Describes one query condition of a report: the key it is looked up by, the field expression, the
 * operand and data type markers, the SQL condition text, and an optional reference to another
 * condition. Every setter stores its value in the field and also under the same-named key in the
 * base indexer. Only Condition alters a value on read; all other getters return the field as
 * stored. ReportInfoViewData.GetItem locates an instance by comparing Key exactly.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

// <summary>
/// 报表数据查询约束条件信息视图数据类
/// </summary>
namespace SelsaRo.U8.CRM.ViewDO.Report
{
	/// <summary>
	/// 报表数据查询约束条件信息视图数据类
	/// </summary>
	[Serializable()]
    public class ReportItemViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 条件值获得方法标识,采用"约束值"等形式标识,自动根据该项取值动态拼接相应查询SQL语句,数值型的查询项目在在该属性内应使用#NY#数字#NY#的形式表示
		/// </summary>
		private string mKey;
		/// <summary>
		/// 要查询的项目
		/// </summary>
		private string mFieldExp;
		/// <summary>
		/// 条件数据类型,作为条件数据动态拼接SQL语句的标识.注意:这里的表示法对FIXED的数据类型无效
		/// </summary>
		private string mOperandType;
		/// <summary>
		/// 查询条件,采用标准SQL表达式表示.当约束数据类型为FIXED时,此语句值可以为汇总条件,如FIXED|合计|(1=0)|CHAR
		/// </summary>
		private string mCondition;
		/// <summary>
		/// 约束值的系统数据类型,作为特殊处理标识使用.FIXED-固定值;CHAR-字符串类型;INTEGER-整数类型;DOUBLE-浮点类型;DATETIME-时间类型;DECIMAL-小数类型(支持W~UFI相关语句);提取出来的值用字符串的形式返回.说明：FIXED允许以在CONDITION中存放固定查询语句的方式替代SQL_FIELD加SQL_CONDITION
		/// </summary>
		private string mDataType;
		/// <summary>
		/// 用于控制其他约束条件的依赖关系:NONE-无依赖关系;BEFORE-依赖优先于自身的约束条件;AFTER-依赖晚于自身的约束条件.对BETWEEN类操作数不生效
		/// </summary>
		private string mReferType;
		/// <summary>
		/// 需要作参照的其他约束条件的标识
		/// </summary>
		private string mReferKey;
		/// <summary>
		/// 约束条件的描述信息
		/// </summary>
		private string mDescription;
		#endregion
		#region 属性
        /// <summary>
        /// 报表数据查询约束条件信息视图数据类
        /// </summary>
        public ReportItemViewData()
        { 
        }
            /// <summary>
            /// 条件值获得方法标识,采用"约束值"等形式标识,自动根据该项取值动态拼接相应查询SQL语句,数值型的查询项目在在该属性内应使用#NY#数字#NY#的形式表示
            /// </summary>
            public string Key
            { 
       			get{ return this.mKey; }
       			set
       			{ 
       				// GetItem matches Key with case-sensitive ordinal equality and without
       				// trimming, so it must be spelled exactly as callers pass it.
       				this.mKey = value;
                    this["Key"] = value;
       			}
            }
            /// <summary>
            /// 要查询的项目
            /// </summary>
            public string FieldExp
            { 
       			get{ return this.mFieldExp; }
       			set
       			{ 
       				this.mFieldExp = value;
                    this["FieldExp"] = value;
       			}
            }
            /// <summary>
            /// 条件数据类型,作为条件数据动态拼接SQL语句的标识.注意:这里的表示法对FIXED的数据类型无效
            /// </summary>
            public string OperandType
            { 
       			get{ return this.mOperandType; }
       			set
       			{ 
       				// OperandType is stored verbatim; nothing here checks it against DataType or
       				// any fixed list.
       				this.mOperandType = value;
                    this["OperandType"] = value;
       			}
            }
            /// <summary>
            /// 查询条件,采用标准SQL表达式表示.当约束数据类型为FIXED时,此语句值可以为汇总条件,如FIXED|合计|(1=0)|CHAR
            /// </summary>
            public string Condition
            { 
       			get{
                    // A null, empty or whitespace-only condition is replaced by "" and that "" is
                    // written back to the field, so callers can append to the result without a
                    // null check. For example, "  " set through the setter is read back as "".
                    if (mCondition == null || mCondition.Trim().Length == 0)
                    {
                        mCondition = "";
                    }
                    return this.mCondition; }
       			set
       			{ 
       				// The setter stores the value untouched, so after setting null the indexer
       				// receives null while the getter returns "".
       				this.mCondition = value;
                    this["Condition"] = value;
       			}
            }
            /// <summary>
            /// 约束值的系统数据类型,作为特殊处理标识使用.FIXED-固定值;CHAR-字符串类型;INTEGER-整数类型;DOUBLE-浮点类型;DATETIME-时间类型;DECIMAL-小数类型(支持W~UFI相关语句);提取出来的值用字符串的形式返回.说明：FIXED允许以在CONDITION中存放固定查询语句的方式替代SQL_FIELD加SQL_CONDITION
            /// </summary>
            public string DataType
            { 
       			get{ return this.mDataType; }
       			set
       			{ 
       				// DataType is a plain string; no check here limits it to the listed markers,
       				// so an unknown value is stored without error.
       				this.mDataType = value;
                    this["DataType"] = value;
       			}
            }
            /// <summary>
            /// 用于控制其他约束条件的依赖关系:NONE-无依赖关系;BEFORE-依赖优先于自身的约束条件;AFTER-依赖晚于自身的约束条件.对BETWEEN类操作数不生效
            /// </summary>
            public string ReferType
            { 
       			get{ return this.mReferType; }
       			set
       			{ 
       				// ReferType is not checked against ReferKey here, so a dependency type can be
       				// set with no ReferKey, and the reverse.
       				this.mReferType = value;
                    this["ReferType"] = value;
       			}
            }
            /// <summary>
            /// 需要作参照的其他约束条件的标识
            /// </summary>
            public string ReferKey
            { 
       			get{ return this.mReferKey; }
       			set
       			{ 
       				// ReferKey is not resolved on assignment; whether it names an existing item's
       				// Key is not checked here.
       				this.mReferKey = value;
                    this["ReferKey"] = value;
       			}
            }
            /// <summary>
            /// 约束条件的描述信息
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
        #endregion
        
    }
}
