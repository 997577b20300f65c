/*
 * Chooses the target helper by run side: the server gets RealBFHelper, which instantiates the
 * class named in the action, and the client gets WELNORENEntranceHelper, which goes through
 * BFEntrance. Each helper is created lazily and kept per thread.
 */
using System;

namespace SelsaRo.U8.WELNOREN.BFDispatcher.BFTarget
{
    class TargetProviderFactory
    {
        [ThreadStatic ]
        private static ITargetHelper m_welnorenEntranceProvider  ;

        [ThreadStatic]
        private static ITargetHelper m_realBFProvider ;

        private TargetProviderFactory()
        {

        }

        public static ITargetHelper GetTargetProvider()
        {
            if (U8.Framework.ContextSrv.UserContextGetter.IsRunAtServer)
            {
                if (m_realBFProvider == null)
                {
                    m_realBFProvider = new RealBFHelper();
                }
                return m_realBFProvider;
            }
            else
            {
                if (m_welnorenEntranceProvider == null)
                {
                    m_welnorenEntranceProvider = new WELNORENEntranceHelper();
                }
                return m_welnorenEntranceProvider;
            }
        }
    }
}
