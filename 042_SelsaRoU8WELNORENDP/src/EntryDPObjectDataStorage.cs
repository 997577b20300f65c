/*
 * Holds one process-wide last-in-first-out stack of entry data, so nested calls can save their
 * arguments and get them back in reverse order. The single instance is created together with the
 * class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 保存进入DPObject时参数的存储器，以支持UIP的嵌套调用
    /// </summary>
    internal sealed class EntryDPObjectDataStorage
    {
        private Stack __entryDPData;
        private EntryDPObjectDataStorage()
        {
            __entryDPData = new Stack();
        }

        public static EntryDPObjectDataStorage Instance
        {
            get
            {
                return __singleton;
            }
        }

        public bool HasData
        {
            get
            {
                // Check this before PopUp to avoid the exception on an empty stack.
                return (__entryDPData.Count > 0);
            }
        }

        public void Push(object data)
        {
            __entryDPData.Push(data);
        }

        public object PopUp()
        {
            try
            {
                return __entryDPData.Pop();
            }
            catch (InvalidOperationException ex)
            {
                // An empty stack is reported as the framework's runtime exception, with the
                // original exception kept as the inner exception.
                throw new UFRunTimeException("There is not any data in EntryDPObjectDataStorage!", ex);
            }
        }

        #region Singleton实现
        /// <summary>
        /// 单一实例
        /// </summary>
        private static readonly EntryDPObjectDataStorage __singleton =
            new EntryDPObjectDataStorage();
        #endregion
    }


}
