/*
 * Provides the two ITargetHelper strategies the dispatcher chooses between. RealBFHelper splits a
 * dotted action name into assembly, class and method, caching the split in a dictionary shared by
 * all threads under a lock, and creates the instance through ClassFactory. WELNORENEntranceHelper
 * targets a per-thread BFEntrance, calls WELNORENInvoke, and adds the action name and run side as
 * InvokeInfo.
 */
using System;
using System.Collections.Generic;

using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.BF;

namespace SelsaRo.U8.WELNOREN.BFDispatcher.BFTarget
{
    class RealBFHelper : ITargetHelper
    {

        /// <summary>
        /// Keyed by the full action name, so one class reached through different method names gets
        /// separate entries.
        /// </summary>
        private static Dictionary<string, AssemblyClassPair> m_TypeDefCache = new Dictionary<string, AssemblyClassPair>();


        private class AssemblyClassPair
        {
            public string AssemblyName ;
            public string ClassName ;

            public AssemblyClassPair(string aAssemblyName, string aClassName)
            {
                AssemblyName = aAssemblyName;
                ClassName = aClassName;
            }
        }

        public object GetTargetInstance(IClientActionBase aAction)
        {
            AssemblyClassPair lClassInfo ;
            lock (m_TypeDefCache)
            {
            if (m_TypeDefCache.ContainsKey(aAction.ActionName))
            {
                lClassInfo = m_TypeDefCache[aAction.ActionName] ;
            }
            else
            {
                string lAssemblyName, lClassName;
                string[] lActionList = aAction.ActionName.Split(".".ToCharArray());
                // Example: "A.B.C.D.E.F" gives assembly "A.B.C.D", class "A.B.C.D.E" and method
                // "F"; "A.B.C.D.E.F.G" gives class "A.B.C.D.E.F". Names with fewer than six parts
                // are rejected before anything is cached.
                if (lActionList.Length < 6)
                {
                    throw new ApplicationException("Invoke Failure , Action Name [ " + aAction.ActionName + " ] is Invalid !");
                }

                lAssemblyName = lActionList[0] + "." + lActionList[1] + "." + lActionList[2] + "." + lActionList[3]; ;
                lClassName = lAssemblyName;

                for (int i = 4; i < lActionList.Length - 1; i++)
                {
                    lClassName = lClassName + "." + lActionList[i];

                }

                lClassInfo = new AssemblyClassPair(lAssemblyName, lClassName);

                m_TypeDefCache[aAction.ActionName] = lClassInfo;
            }
            }
            
            // Runs outside the lock and on every call, so each call gets a new instance; only the
            // name split is cached.
            return ClassFactory.Instance.Create(lClassInfo.AssemblyName, lClassInfo.ClassName );
        }

        public string GetInvokeMethodName(IClientActionBase aAction)
        {
            string[] lActionList = aAction.ActionName.Split(".".ToCharArray());
            // Has no length check of its own and relies on GetTargetInstance having rejected short
            // names first.
            return lActionList[lActionList.Length - 1];
        }

        public IParameterBase ProcessInvokeParameters(IParameterBase aPara, IClientActionBase aAction)
        {
            return aPara;
        }
    }

    class WELNORENEntranceHelper : ITargetHelper
    {
        /// <summary>
        /// One BFEntrance per thread, created on first use there and reused afterwards.
        /// </summary>
        [ThreadStatic ]
        private static object m_bfEntrance ;

        public object GetTargetInstance(SelsaRo.U8.Framework.Common.IClientActionBase aAction)
        {
            if( m_bfEntrance == null )
            {
                m_bfEntrance = new SelsaRo.U8.WELNOREN.BF.BFEntrance() ;
            }
            return m_bfEntrance;
        }

        public string GetInvokeMethodName( SelsaRo.U8.Framework.Common.IClientActionBase aAction )
        {
            return "WELNORENInvoke" ;
        }

        public SelsaRo.U8.Framework.Common.IParameterBase ProcessInvokeParameters( SelsaRo.U8.Framework.Common.IParameterBase aPara , SelsaRo.U8.Framework.Common.IClientActionBase aAction )
        {
            Dictionary<string, string> lDict = new Dictionary<string, string>();
            lDict.Add( "ActionName" , aAction.ActionName );
            lDict.Add( "RunPort" , UserContextGetter.IsRunAtServer ? "Server" : "Client" );

            // WELNORENInvoke receives only the parameter object, so the action name and run side
            // travel inside it.
            aPara.Add( "InvokeInfo" , lDict ) ;
            return aPara ;
        }
    }
}
