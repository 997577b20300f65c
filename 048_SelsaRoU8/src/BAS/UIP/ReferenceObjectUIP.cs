/*
 * Exposes cache control to COM callers through a fixed Guid and ProgId. RefreshContext reloads the
 * client user context, refreshes the domain observer's user context, and then fires a "Relogin"
 * application event. The clear methods drop either every cached reference and data buffer or a
 * single reference cache found through internalRefObjConvert. When a type is not mapped, the typed
 * Clear and Remove do nothing.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.BAS.UIP
{
    /// <summary>
    ///引用对象供UIP调用接口
    /// </summary>
    [Guid("53C6D679-0A5A-4f24-B269-0C86299CC869")]
    [ProgId("SelsaRo.U8.BAS.UIP.ReferenceObjectUIP")]
    public class ReferenceObjectUIP : IReferenceObjectUIP, IReferenceObject
    {
        #region IReferenceObject

        /// <summary>
        /// 清除客户端上下文信息
        /// </summary>
        public void RefreshContext()
        {
            // The context and observer are refreshed before the event fires, so handlers of
            // "Relogin" see the new context.
            Trace.WriteLine("ReferenceObjectUIP.RefreshContext Start.");
            ClientUserContext.Instance.RefreshContext();
            RefreshDomainObserver.Instance.RefreshUserContext();
            //通知UI代理刷新
            SelsaRo.U8.WELNOREN.WELNORENApp.Instance.AppEvents.FireEvent("Relogin");
            Trace.WriteLine("ReferenceObjectUIP.RefreshContext End.");
        }

        /// <summary>
        /// 清除所有维护的缓存(数据+引用)
        /// </summary>
        public void Clear()
        {
            Trace.WriteLine("ReferenceObjectUIP.Clear Start.");
            __ClearBuffers();
            Trace.WriteLine("ReferenceObjectUIP.Clear End.");
        }

        #endregion IReferenceObject
        #region IReferenceObjectUIP 成员

        /// <summary>
        /// Explicit implementation for IReferenceObjectUIP callers; it performs the same full clear
        /// as the public Clear, without the trace lines.
        /// </summary>
        void IReferenceObjectUIP.Clear()
        {
            __ClearBuffers();
        }

        /// <summary>
        /// 通过类型判断，清除相对应的引用
        /// </summary>
        /// <param name="referenceObjectType">类型</param>
        void IReferenceObjectUIP.Clear(Type referenceObjectType)
        {
            // The match is made on the simple type name, so any type with a matching Name selects
            // the cache.
            BASReferenceObject ret = internalRefObjConvert.GetReferenceObject(referenceObjectType);

            if (ret != null)
            {
                ret.Clear();
            }
        }

        #endregion

        /// <summary>
        /// 清除所有数据和引用
        /// </summary>
        private void __ClearBuffers()
        {
            // Observer data is cleared first, then every reference object through the static
            // ClearAll.
            RefreshDomainObserver.Instance.ClearData();
            BASReferenceObject.ClearAll();
        }

        #region IReferenceObjectUIP 成员


        public void Clear(EnumBASRefType enumRefType)
        {
            BASReferenceObject ret = internalRefObjConvert.GetReferenceObject(enumRefType);

            if (ret != null)
            {
                ret.Clear();
            }
        }

        /// <summary>
        /// The keys go to the cache's Remove as one array; an unmapped kind removes nothing.
        /// </summary>
        public void Remove(EnumBASRefType enumRefType, params Object[] itemKeys)
        {
            BASReferenceObject ret = internalRefObjConvert.GetReferenceObject(enumRefType);

            if (ret != null)
            {
                ret.Remove(itemKeys);
            }
        }

        #endregion
    }

    /// <summary>
    /// ReferenceObjectUIP 的接口
    /// </summary>
    [Guid("97CF0F5B-62CD-45e4-830B-A6974F112217"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IReferenceObject
    {
        /// <summary>
        /// 清除所有维护的缓存(数据+引用)
        /// </summary>
        [DispId(0)]
        void Clear();
        /// <summary>
        /// 清除客户端上下文信息
        /// </summary>
        [DispId(1)]
        void RefreshContext();
    }
}
