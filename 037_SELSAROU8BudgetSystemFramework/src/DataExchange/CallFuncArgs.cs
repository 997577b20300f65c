/*
 * Bundles a call described by name: an assembly name, a full class name, constructor arguments, a
 * method name and method arguments. The strings cannot change after construction, but the two
 * arrays are handed back as the same references that were passed in, so changes to their elements
 * show through.
 */
using System;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 调用函数的参数类
    /// </summary>
    [Serializable]
    public class CallFuncArgs
    {
        private string sAssmblyName;
        private string sFullClassName;
        private string sMethodName;
        /// <summary>
        /// Stored as passed, possibly null; GetArgs and GetConstructArgs return this same array
        /// reference.
        /// </summary>
        private object [] objArgs;
        private object[] objConstructArgs;

        /// <summary>
        /// 调用函数的参数类
        /// </summary>
        /// <param name="assmblyName">assmblyName</param>
        /// <param name="fullClassName">fullClassName</param>
        /// <param name="constructArgs">constructArgs</param>
        /// <param name="methodName">methodName</param>
        /// <param name="args">args</param>
        public CallFuncArgs(string assmblyName, string fullClassName, object[] constructArgs, string methodName, object []args)
        {
            // The constructor takes constructArgs before methodName, unlike the order of the
            // fields, so positional callers must follow the signature.
            sAssmblyName = assmblyName;

            sFullClassName = fullClassName;

            sMethodName = methodName;

            objArgs = args;

            objConstructArgs = constructArgs;
        }
        
        /// <summary>
        /// 程序集名
        /// </summary>
        public string AssmblyName
        {
            get
            {
                return sAssmblyName;
            }
        }

        /// <summary>
        /// 类型名
        /// </summary>
        public string FullClassName
        {
            get
            {
                return sFullClassName;
            }
        }
        
        /// <summary>
        /// 方法名
        /// </summary>
        public string MethodName
        {
            get
            {
                return sMethodName;
            }
        }

        /// <summary>
        /// 参数集
        /// </summary>
        /// <returns></returns>
        public object [] GetArgs()
        {
            return objArgs;
        }

        /// <summary>
        /// 构造函数参数集
        /// </summary>
        /// <returns></returns>
        public object[] GetConstructArgs()
        {
            return objConstructArgs;
        }
    }
}
