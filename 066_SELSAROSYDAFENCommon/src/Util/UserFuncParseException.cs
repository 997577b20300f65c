/*
 * Raised when a formula cannot be parsed; it builds a Chinese message around the formula text and
 * returns it from Message in place of the base message.
 */
using System;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary> 用户自定义函数解析过程异常 </summary>
    public class UserFuncParseException : Exception
    {
        private String err;

        /// <summary> 用户自定义函数解析过程异常 </summary>
        public UserFuncParseException(String func)
        {
            err = "在解析公式" + func + "时出错！";
        }

        public override string Message
        {
            get
            {
                return err;
            }
        }
    }
}
