/*
 * A grouping variant of Condition. It reuses Condition's content, flag and deserialization, but
 * serializes as a GroupCondition element built by string formatting. The flag is written with
 * bool's ToString, for example "True", and the content goes through XmlEncodingUtil.Encode.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    #region 分组的条件
    /// <summary>
    /// Condition represents the filter condition or group condition of the query scheme.
    /// </summary>
    [Guid("3B3BB5A6-05CC-43da-9D11-1C1B3CC27B63"),
    ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.GroupCondition"),
    ClassInterface(ClassInterfaceType.AutoDual),
    Serializable]
    public class GroupCondition : Condition
    {
        #region 构造函数
        /// <summary>
        /// Implicitly chains to Condition's parameterless constructor, which gives empty content
        /// and a false flag.
        /// </summary>
        public GroupCondition()
        {
        }
        public GroupCondition(String content, bool beSystemCondition)
            : base(content, beSystemCondition)
        {

        }

        #endregion

        #region 公共方法

        public override string Serialize()
        {
            // For content "a&b" with the flag true, the output is the GroupCondition element with
            // beSystemCondion="True" and text a&amp;b. The inherited Deserialize reads it back,
            // because it uses only the attribute and the inner text, whatever the element name.
            return String.Format("<GroupCondition beSystemCondion=\"{0}\">{1}</GroupCondition>",this.BeSystemCondition, XmlEncodingUtil.Encode(this.Content));
        }

        #endregion
    }
    #endregion
}
