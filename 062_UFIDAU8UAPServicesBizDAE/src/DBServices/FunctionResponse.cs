/*
 * A COM-visible result object for a function request. It keeps the request it answers, plus two
 * collections: one for returned data and one for extra information about how the request was
 * handled. Both collections are created empty in the constructor and exposed read-only, so callers
 * fill them in place.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
    /// <summary>
    /// 功能请求服务反馈接口。
    /// </summary>
    [Guid("B879F98D-E6A5-4a03-A7A0-79A17FD90EB4"),
    ProgId("UFIDA.U8.UAP.Services.BizDAE.DBServices.FunctionResponse"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    Serializable]
    public class FunctionResponse : IFunctionResponse
    {
        private VBHashtable _returnInfos;
        private VBHashtable _extendedInfos;
        private FunctionRequest _request;

        /// <summary>
        /// 获取 返回数据集合
        /// </summary>
        public VBHashtable ReturnInfos
        {
            get { return _returnInfos; }
        }

        /// <summary>
        /// 获取处理异常的信息集合
        /// </summary>
        public VBHashtable ExtendedInfos
        {
            get { return _extendedInfos; }
        }

        /// <summary>
        /// 获取请求对象
        /// </summary>
        public FunctionRequest Request
        {
            get { return _request; }
        }

        /// <summary>
        /// The request is stored exactly as passed, null included. The two collections are never
        /// replaced afterwards, so references taken from the properties stay valid.
        /// </summary>
        public FunctionResponse(FunctionRequest request)
        {
            _request = request;
            _extendedInfos = new VBHashtable();
            _returnInfos = new VBHashtable();
        }
    }
}
