using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.LoginContext;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using U8Login;

namespace SelsaRo.U8.EX.Common.StaticService
{
    /// <summary>
    /// VB login 组件封装
    /// </summary>
    public partial class VBLoginService
    {
        static Hashtable _Ht = new Hashtable();
        public VBLoginService()
        { 
        
        }


        /// <summary>
        /// 获取VBLogin
        /// </summary>
        /// <returns>VB login</returns>
        public static clsLogin GetVBLogin(CalledContext _calledContext)
        {
            string key = _calledContext.token;
            if (!_Ht.Contains(key))
            {
                _Ht.Add(key, ConstructVBLogin(_calledContext));
            }

            return (clsLogin)(_Ht[key]);
        }

        /// <summary>
        /// 移除VBLogin
        /// </summary>
        public static void RemoveVBLogin(CalledContext _calledContext)
        {
            string key = _calledContext.token;
            if (_Ht.Contains(key))
            {
#if TRACE
                Trace.WriteLine("login cache count " + _Ht.Count.ToString());
#endif
                Trace.WriteLine("VBLoginService.RemoveVBLogin 0");

                object objLogin = _Ht[key];
                clsLogin u8login = objLogin as clsLogin;

                // 调用显许关闭序列化的U8Login对象
                u8login.ShutDown();

                // 释放当前的U8Login对象
                Marshal.ReleaseComObject(objLogin);
                objLogin = null;

                Trace.WriteLine("VBLoginService.RemoveVBLogin 1");

               

                _Ht.Remove(key);
            }
        }
    }
}
