/*
 * Checks how a resource id becomes text. ResourceHelper and ResourceService pick the namespace and
 * language file, and ResourceNameSpace loads packages into a cache list it is given. The replace
 * strategies choose which cached package gives way to a new one. LocalService supplies the
 * language when a lookup passes none, a thread setting taking precedence over the process one.
 * Each test first points the service at the shipped resource folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Xml;
using SelsaRo.U8.Framework.Resource;
using Xunit;

namespace Framework.Resource.Tests
{
    public class ResourceLookupTests
    {
        public ResourceLookupTests()
        {
            ResourceFolder.Use();
        }

        [Fact]
        public void ResourceIdResolvesToTheTextOfTheLanguageAskedFor()
        {
            // Language names match regardless of letter case: "en-us" finds the en-US texts.
            Assert.Equal("The usage rate must be greater than {0} and not greater than {1}.", ResourceHelper.GetString("U8.BAS.1020109", "en-us"));
            Assert.Equal("使用率必须大于{0}且不大于{1}。", ResourceHelper.GetString("U8.BAS.1020109", "zh-CN"));
            // a language without its own file falls back to the neutral (zh-CN) texts
            Assert.Equal("没有数据。", ResourceHelper.GetString("SelsaRo.U8.Framework.Exceptions.UFNoDataException", "zh-TW"));
        }

        [Fact]
        public void UnknownIdGivesTheKeyAndAnIdOutsideEveryNamespaceIsLookedUpInU8Other()
        {
            // Through ResourceHelper, an unknown id returns the id itself rather than null.
            Assert.Equal("U8.BAS.NoSuchId", ResourceHelper.GetString("U8.BAS.NoSuchId", "en-US"));
            // An id with no namespace prefix still resolves, from the catch-all namespace.
            Assert.StartsWith("Company: ", ResourceHelper.GetString("UnitTitle", "en-US"));
            // Asked directly, ResourceService gives null for an id under no configured namespace,
            // not the key.
            Assert.Null(ResourceService.Instance.GetString("Nowhere.UnitTitle", "en-US"));
        }

        [Fact]
        public void PackageIsLoadedOnceAndKeptInTheCache()
        {
            var cache = new ArrayList();
            var ns = new ResourceNameSpace(cache);
            ns.ResFileDir = Path.Combine(ResourceFolder.Root, "languages") + "\\";
            var config = new XmlDocument();
            config.Load(Path.Combine(ResourceFolder.Root, ResSrvCommon.RESOURCECONFIGFILE));
            // Builds the namespace's package list from the ResNameSpace element keyed U8 in the
            // resource configuration file.
            ns.CreateResourceDir(config.SelectSingleNode("//ResNameSpace[@Key='U8']"));

            Assert.Equal("The usage rate must be greater than {0} and not greater than {1}.", ns.GetString("U8.BAS.1020109", "en-US"));
            Assert.Equal("使用率必须大于{0}且不大于{1}。", ns.GetString("U8.BAS.1020109", "zh-CN"));
            // The cache may be filled after the lookups return, so the test polls up to 100 times
            // at 20 ms, two seconds in all.
            for (int i = 0; i < 100 && cache.Count == 0; i++) Thread.Sleep(20);

            // Both languages came from the single package string.u8.bas, loaded once. Each
            // GetString counted one access, hence 2.
            var pkg = Assert.IsType<ResourcePackage>(Assert.Single(cache));
            Assert.Equal("string.u8.bas", pkg.ResFileName);
            Assert.True(pkg.IsLoaded);
            Assert.Equal(2, pkg.AccessCount);
        }

        [Fact]
        public void FullCacheGivesWayToTheNewPackageByStrategy()
        {
            var used = new ResourcePackage { ResFileName = "used" };
            var rare = new ResourcePackage { ResFileName = "rare" };
            // AddAccCount gives "used" three accesses and "rare" one.
            used.AddAccCount(); used.AddAccCount(); used.AddAccCount();
            rare.AddAccCount();
            IList cache = new ArrayList { rare, used };
            var next = new ResourcePackage { ResFileName = "next" };
            // AccessCountReplaceStrategy removes the least accessed package, rare with 1 against
            // 3, and appends the new package at the end.
            new AccessCountReplaceStrategy().ResPkgReplace(ref cache, next);
            Assert.Equal(new object[] { used, next }, cache);

            var recent = new ResourcePackage { ResFileName = "recent", AccessTimeLamp = DateTime.Now };
            var old = new ResourcePackage { ResFileName = "old", AccessTimeLamp = DateTime.Now.AddHours(-6) };
            cache = new ArrayList { recent, old };
            // LatestAccessReplaceStrategy removes the package with the oldest AccessTimeLamp, here
            // six hours back, and appends the new one.
            new LatestAccessReplaceStrategy().ResPkgReplace(ref cache, next);
            Assert.Equal(new object[] { recent, next }, cache);
        }

        [Fact]
        public void ThreadLanguageWinsOverTheProcessLanguage()
        {
            // The process language is set first; a thread language set later overrides it only on
            // the thread that set it.
            LocalService.SetProcessLocalID("zh-cn");
            string onOtherThread = null, otherThreadLocale = null, freshThreadLocale = null;
            var t = new Thread(() =>
            {
                // The mixed-case "EN-us" is normalised, and GetLocalID returns "en-US".
                LocalService.SetThreadLocalID("EN-us");
                otherThreadLocale = LocalService.GetLocalID();
                onOtherThread = ResourceHelper.GetString("U8.BAS.1020109");
            });
            t.Start(); t.Join();
            // A thread that set nothing sees the process language, "zh-cn" normalised to "zh-CN".
            var fresh = new Thread(() => freshThreadLocale = LocalService.GetLocalID());
            fresh.Start(); fresh.Join();

            Assert.Equal("en-US", otherThreadLocale);
            Assert.Equal("The usage rate must be greater than {0} and not greater than {1}.", onOtherThread);
            Assert.Equal("zh-CN", freshThreadLocale);
            Assert.Equal("使用率必须大于{0}且不大于{1}。", ResourceHelper.GetString("U8.BAS.1020109"));
        }
    }
}
