/*
 * Wraps one component option row as a business item whose properties read and write columns of the
 * same name; DrawDeptCode and WhCode are also resolved to department and warehouse reference
 * items. The __CheckProperty* methods, one per checked field, validate the new value where needed
 * and return event args naming the change with its old value, or null. The Set* and Reset* methods
 * write values through _SetPropertyValue, while the property setters use _SetProperty.
 */
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BR;


namespace SelsaRo.U8.BO.BE
{
	/// <summary>
	/// ComponentOption的业务实体类。
	/// 此对象是一个主要的业务对象。
	/// </summary>
	public class ComponentOption : BusinessRowItem
	{
        #region 构造函数
        public ComponentOption(string name, DataRow aComponentOptionRow)
            : base(name, aComponentOptionRow)
        { 	
        }
        #endregion

        #region 成员属性
        /// <summary>
        /// 版本号版本选项ID:若选项组已选版本,则为版本选项ID.
        /// 若选项组只关联一个选项,则为选项组的默认选项ID(选项继承的结果).
        /// </summary>
        public int OptionsId
        {
            get
            {
                return (int)_GetPropertyValue("OptionsId");
            }
        }

        /// <summary>
        /// 零件在工序上的偏置时间,取工序的供应偏置时间,单位为分钟
        /// </summary>
        public int Offset
        {
            get
            {
                // The column is unboxed as short and widened to int, so it must hold a short; a
                // boxed value of another type fails the unboxing cast.
                return (short)_GetPropertyValue("Offset");
            }
            set
            {
                _SetProperty("Offset", value);
            }
        }

        /// <summary>
        /// 生产类型
        /// </summary>
        public EnumWIPType WIPType
        {
            get
            {
                // WIPType is stored as a byte: the getter unboxes the byte before converting to
                // the enum, and the setter converts back to byte; MutexRule below works the same
                // way.
                return (EnumWIPType)(byte)_GetPropertyValue("WIPType");
            }
            set
            {
                _SetProperty("WIPType", (byte)value);
            }
        }
        /// <summary>
        /// 计划系数
        /// </summary>
        public decimal PlanFactor
        {
            get
            {
                return (decimal)_GetPropertyValue("PlanFactor");
            }
            set
            {
                _SetProperty("PlanFactor", value);
            }
        }

        public bool AccuCostFlag
        {
            get
            {
                return (bool)_GetPropertyValue("AccuCostFlag");
            }
            set
            {
                _SetProperty("AccuCostFlag", value);
            }
        }

        public bool OptionalFlag
        {
            get
            {
                return (bool)_GetPropertyValue("OptionalFlag");
            }
            set
            {
                _SetProperty("OptionalFlag", value);
                // Clearing OptionalFlag also writes MutexRule as the raw byte 2, through
                // _SetPropertyValue rather than the MutexRule setter.
                if (!value)
                {
                    _SetPropertyValue("MutexRule", (byte)2);
                }
            }
        }

        public EnumMutexRule MutexRule
        {
            get
            {
                return (EnumMutexRule)(byte)_GetPropertyValue("MutexRule");
            }
            set
            {
                _SetProperty("MutexRule", (byte)value);
            }
        }

        public string DrawDeptCode
        {
            get
            {
                return (string)_GetPropertyValue("DrawDeptCode");
            }
            set
            {
                _SetProperty("DrawDeptCode", value);
            }
        }
        public DepartmentRefItem Department
        {
            get
            {
                // A null DrawDeptCode gives null without a lookup; otherwise the department is
                // fetched by code from the shared DepartmentRef instance.
                if (_DataSource.IsNull("DrawDeptCode"))
                    return null;
                else
                    return DepartmentRef.Instance[DrawDeptCode];
            }
        }
        public WarehouseRefItem Warehouse
        {
            get
            {
                // Same pattern for WhCode against WarehouseRef.
                if (_DataSource.IsNull("WhCode"))
                    return null;
                else
                    return WarehouseRef.Instance[WhCode];
            }
        }
        public string WhCode
        {
            get
            {
                return (string)_GetPropertyValue("WhCode");
            }
            set
            {
                _SetProperty("WhCode", value);
            }
        }
        #endregion

        #region 属性变化相关函数
        #region CheckerProperty

        protected ItemChangeEventArgs __CheckPropertyWIPType(object oldVal, object newVal) 
        {
            // The WIPType, PlanFactor, AccuCostFlag and OptionalFlag checks validate nothing; each
            // only reports the change under the field's own name with the old value.
            ItemChangeEventArgs eventArgs = new ItemChangeEventArgs("WIPType");
            eventArgs.OldData["WIPType"] = oldVal;
            return eventArgs;
        }
        protected ItemChangeEventArgs __CheckPropertyPlanFactor(object oldVal, object newVal) 
        {
            ItemChangeEventArgs eventArgs = new ItemChangeEventArgs("PlanFactor");
            eventArgs.OldData["PlanFactor"] = oldVal;
            return eventArgs;
        }
        


        protected ItemChangeEventArgs __CheckPropertyAccuCostFlag(object oldVal, object newVal) 
        {
            ItemChangeEventArgs eventArgs = new ItemChangeEventArgs("AccuCostFlag");
            eventArgs.OldData["AccuCostFlag"] = oldVal;
            return eventArgs;
        }
        
        protected ItemChangeEventArgs __CheckPropertyOptionalFlag(object oldVal, object newVal) 
        {
            ItemChangeEventArgs eventArgs = new ItemChangeEventArgs("OptionalFlag");
            eventArgs.OldData["OptionalFlag"] = oldVal;
            return eventArgs;
        }

        protected ItemChangeEventArgs __CheckPropertyDrawDeptCode(object oldVal, object newVal)
        {
            // The department code is validated against the reference data, and no event args are
            // returned for this change.
            BRReferenceBEChecker.DepartmentCheck(this.DrawDeptCode);

            return null;
        }
        protected ItemChangeEventArgs __CheckPropertyWhCode(object oldVal, object newVal)
        {
            // The warehouse code is validated first, so an invalid code throws before any event
            // args are built.
            BRReferenceBEChecker.WarehouseCheck(this.WhCode);
            
            ItemChangeEventArgs eventArgs = new ItemChangeEventArgs("WhCode");
            eventArgs.OldData["WhCode"] = oldVal;
            return eventArgs;

        }

        /// <summary>
        /// No checks apply to an option row as a whole.
        /// </summary>
        protected override void _CheckCoherence()
        { 
        }
        #endregion

        #region WriteProperty

        public void SetWIPType(EnumWIPType value)
        {
            _SetPropertyValue("WIPType", value);
        }
        public void SetAccuCostFlag(bool value)
        {
            _SetPropertyValue("AccuCostFlag", value); 
        }
        public void SetOptionalFlag(bool value)
        {
            _SetPropertyValue("OptionalFlag", value); 
        }

        public void ResetPlanFactor()
        {
            // PlanFactor goes back to 100, written directly with _SetPropertyValue.
            _SetPropertyValue("PlanFactor", 100); 
        }
        #endregion
        #endregion
	}
}
