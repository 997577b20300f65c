/*
 * Adapts InterfaceInfo for a COM object. The project and class names become editable in the grid,
 * where the base marks them read-only, and the full name is derived from them as a dotted pair
 * instead of being stored. AssemblySelectEditor checks for this type and skips its dialog, so
 * these two names are entered by hand.
 */
using System.ComponentModel;
using UFIDA.U8.UAP.Attributes;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// COM接口定义
    /// </summary>
    public class ComInterfaceInfo : InterfaceInfo
    {
        /// <summary>
        /// 重载工程名称属性，且只读状态改回来
        /// </summary>
        [DisplayText("工程名")]
        [ReadOnly(false)]
        [Description("COM组件名称。")]
        public override string AssemblyName
        {
            get
            {
                return base.AssemblyName;
            }
            set
            {
                base.AssemblyName = value;
            }
        }

        /// <summary>
        /// 重载 类名，且只读状态改回来
        /// </summary>
        [Description("COM对象的类型名。")]
        [ReadOnly(false)]
        public override string ClassName
        {
            get
            {
                return base.ClassName;
            }
            set
            {
                base.ClassName = value;
            }
        }

        /// <summary>
        /// 重载 ProgID ID,不允许修改
        /// </summary>
        [Browsable(false)]
        public override string AssemblyFullName
        {
            get
            {
                // Built on each read: for example, AssemblyName "Proj" and ClassName "Cls" give
                // "Proj.Cls". The setter discards its value, so XML cloning or deserialization
                // cannot overwrite it.
                return string.Format("{0}.{1}", this.AssemblyName, this.ClassName);
            }
            set
            {
            }
        }

        /// <summary>
        /// 重载ToString()
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("工程名:{0};类名:{1}", this.AssemblyName, this.ClassName);
        }
    }
}
