/*
 * A serializable, COM-visible class for a way of merging several tables, with only an empty public
 * constructor and no members.
 */
using System;
using System.Runtime.InteropServices;

//Version:2006.07.17.01
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 多表合并（联动）方式
    /// </summary>
    /// 
    [Serializable]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.UnionMergeTable")]
    [System.Runtime.InteropServices.Guid("38C2FFBC-2AE9-4cf8-86EC-E69570C8501D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class UnionMergeTable
    {
        public UnionMergeTable()
        {
        }

    }

}
