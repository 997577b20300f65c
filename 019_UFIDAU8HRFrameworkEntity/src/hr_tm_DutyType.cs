/*
 * Maps string keys onto the inherited Items collection as read-only properties. It is marked
 * serializable. Each getter indexes Items with a literal equal to its name. The keys come in
 * numbered groups: vSumField1 to 3 after bSumTime, vCountField1 to 3 after bCountTime, and two
 * vManHourField keys.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// SerializableAttribute is not inherited and marks only this class. Whether an instance
    /// serializes also depends on EntityManaged and on the EntityItem objects kept in Items.
    /// </summary>
    [Serializable]
    public class hr_tm_DutyType : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem cCode
        {
            get
            {
                return Items["cCode"];
            }
        }

        public EntityItem vName
        {
            get
            {
                return Items["vName"];
            }
        }

        public EntityItem bSumTime
        {
            get
            {
                return Items["bSumTime"];
            }
        }

        public EntityItem vSumField1
        {
            get
            {
                // The numbered keys are independent literals. A fourth would need its own
                // property, and this class does not link any of them to bSumTime.
                return Items["vSumField1"];
            }
        }

        public EntityItem vSumField2
        {
            get
            {
                return Items["vSumField2"];
            }
        }

        public EntityItem vSumField3
        {
            get
            {
                return Items["vSumField3"];
            }
        }

        public EntityItem bCountTime
        {
            get
            {
                return Items["bCountTime"];
            }
        }

        public EntityItem vCountField1
        {
            get
            {
                return Items["vCountField1"];
            }
        }

        public EntityItem vCountField2
        {
            get
            {
                return Items["vCountField2"];
            }
        }

        public EntityItem vCountField3
        {
            get
            {
                return Items["vCountField3"];
            }
        }

        public EntityItem vManHourField
        {
            get
            {
                return Items["vManHourField"];
            }
        }

        public EntityItem vManHourField1
        {
            get
            {
                // vManHourField and vManHourField1 are distinct keys, so reading one never returns
                // the other's entry.
                return Items["vManHourField1"];
            }
        }
	}
}
