/*
 * A serializable, COM-visible class for a combined join rule between tables, with only an empty
 * public constructor and no members.
 */
using System;
using System.Runtime.InteropServices;

//Version:2006.07.17.01
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 数据表组合关联
    /// </summary>
    /// 
    [Serializable]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.JoinMergeRule")]
    [System.Runtime.InteropServices.Guid("0CA14668-FC90-4052-8A41-3ED2C2DDBA86")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class JoinMergeRule
    {
        public JoinMergeRule()
        {
        }
    }
}
