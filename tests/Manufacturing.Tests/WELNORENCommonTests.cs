/*
 * Tests shared manufacturing helpers: conversion between portal module codes and subsystem names,
 * the refresh observer that passes broadcasts on to attached caches, and the executor's
 * system-date lookups for each session. The date test swaps PeriodDates into ClassFactory's
 * private type table in place of the BFSystem facade. It also places a server-side context in the
 * call context, then asks for dates for two callers with different tokens. Its finally block
 * restores the facade entry and frees the slot.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using Xunit;

namespace Manufacturing.Tests
{
    public class WELNORENCommonTests
    {
        [Fact]
        public void PortalModuleCodesAndModuleNamesConvert()
        {
            // UIPController loads "SelsaRo.U8." + module + ".UIP" for the portal's module code
            Assert.Equal("SF", BizModuleNamingConvertor.ConvertToWELNORENBizModuleName("FC"));
            Assert.Equal("MPS", BizModuleNamingConvertor.ConvertToWELNORENBizModuleName("MP"));
            // MParameters keys its permission flags by the portal code of a subsystem name
            Assert.Equal("FC", BizModuleNamingConvertor.ConvertToPortalBizModuleName("SFC"));
            Assert.Equal("BO", BizModuleNamingConvertor.ConvertToPortalBizModuleName("BOM"));
            Assert.Equal("CP", BizModuleNamingConvertor.ConvertToPortalBizModuleName("CRP"));
            // A code with no mapping comes back as it is given: "XY" stays "XY".
            Assert.Equal("XY", BizModuleNamingConvertor.ConvertToPortalBizModuleName("XY"));
        }

        /// <summary>
        /// Counts the broadcasts it receives; both refresh kinds add to Reloads.
        /// </summary>
        class Cache : IRefreshDomain
        {
            public int Reloads, Clears;
            public void RefreshUserContext() { Reloads++; }
            public void RefreshDataBaseData() { Reloads++; }
            public void ClearData() { Clears++; }
        }

        [Fact]
        public void ObserverPassesRefreshesOnToTheAttachedCaches()
        {
            Cache first = new Cache(), second = new Cache();
            RefreshDomainObserver.Instance.Attach("test.first", first);
            RefreshDomainObserver.Instance.Attach("test.second", second);
            try
            {
                RefreshDomainObserver.Instance.RefreshUserContext();
                // With second detached between the two broadcasts, first gets both (1 reload, 1
                // clear), and second gets the refresh but not ClearData.
                RefreshDomainObserver.Instance.Detach("test.second");
                RefreshDomainObserver.Instance.ClearData();

                Assert.Equal(1, first.Reloads);
                Assert.Equal(1, first.Clears);
                Assert.Equal(0, second.Clears);
                Assert.Null(RefreshDomainObserver.Instance.GetDomain("test.second"));
            }
            finally
            {
                // The observer is a process-wide singleton, so both test names are detached even
                // when an assertion fails.
                RefreshDomainObserver.Instance.Detach("test.first");
                RefreshDomainObserver.Instance.Detach("test.second");
            }
        }
    

        /// <summary>The account's date facade, answering with the period of the session that asks.</summary>
        public class PeriodDates
        {
            public Context context { get; set; }
            public IServiceReturn GetMinSystemDate(IQueryParameterBase param) { return Day(1); }
            public IServiceReturn GetMaxSystemDate(IQueryParameterBase param) { return Day(28); }

            private IServiceReturn Day(int day)
            {
                IServiceReturn r = new ServiceReturn();
                // Month 1 for token "period-1", month 2 for any other token; the day is 1 for the
                // minimum and 28 for the maximum, so period-1 spans 2024-01-01 to 2024-01-28.
                r.Datas.DataObject = new DateTime(2024, context.calledContext.token == "period-1" ? 1 : 2, day);
                return r;
            }
        }

        private class Caller : IContextContainer
        {
            public Context context { get; set; }
            public Caller(string token) { context = new Context { calledContext = new CalledContext { token = token } }; }
        }

        [Fact]
        public void EachSignInSessionGetsTheDateRangeOfItsOwnPeriod()
        {
            // ClassFactory's private Hashtable maps "assembly|type" keys to the types it creates;
            // an entry written here changes what the executor gets.
            Hashtable types = (Hashtable)typeof(ClassFactory).GetField("types", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ClassFactory.Instance);
            const string facade = "SelsaRo.U8.WELNORENCommon.BF|SelsaRo.U8.WELNORENCommon.BF.BFSystem";
            // The current entry is kept so it can be restored; it is null when there was none.
            object real = types[facade];
            types[facade] = typeof(PeriodDates);
            // UserContextGetter reads the context from this slot.
            CallContext.LogicalSetData(UserContextGetter.SlotName, new Context()); // runs on the server side
            try
            {
                // Two tokens asked in turn give two ranges, so one session's range never answers
                // for another.
                Assert.Equal(new DateTime(2024, 1, 1), WELNORENCommonExecutor.BFSystem_GetMinSystemDate(new Caller("period-1")));
                Assert.Equal(new DateTime(2024, 1, 28), WELNORENCommonExecutor.BFSystem_GetMaxSystemDate(new Caller("period-1")));
                Assert.Equal(new DateTime(2024, 2, 1), WELNORENCommonExecutor.BFSystem_GetMinSystemDate(new Caller("period-2")));
                Assert.Equal(new DateTime(2024, 2, 28), WELNORENCommonExecutor.BFSystem_GetMaxSystemDate(new Caller("period-2")));
            }
            finally
            {
                CallContext.FreeNamedDataSlot(UserContextGetter.SlotName);
                // Puts back the original type, or removes the key when the table had no entry
                // before.
                if (real == null) types.Remove(facade); else types[facade] = real;
            }
        }
    }
}
