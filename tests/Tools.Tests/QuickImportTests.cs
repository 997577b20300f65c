/*
 * Drives the quick import tool through reflection on its non-public MDIMain and clsImport types,
 * against a copy of its install folder made for each test and named by MDIMain's static
 * g_InstallPath. Import adds menus to the default strategy XML, signs in, and opens the tool the
 * way a portal does, while a timer closes the final message box; results are then read from
 * data.xml and from the import log database. Other tests call the text reader and the strategy
 * reader directly. Because the path is static, the constructor and Import both set it, and Dispose
 * deletes the copy.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.QuickImport;
using Xunit;

namespace Tools.Tests
{
    /// <summary>
    /// The quick import (112) over a copy of its install folder. No account database runs here, so every record comes
    /// back not imported, with the error of the connection that the sign-in names.
    /// </summary>
    public class QuickImportTests : IDisposable
    {
        /// <summary>
        /// MDIMain isn't public, so it is looked up by name in the assembly that defines
        /// DataImport, and its static members are reached by reflection.
        /// </summary>
        private static readonly Type MDIMain = typeof(DataImport).Assembly.GetType("SelsaRo.U8.Framework.QuickImport.MDIMain");
        private readonly string install;

        public QuickImportTests()
        {
            // xUnit creates a new instance for each test, so each test gets its own copy, named
            // with a GUID.
            install = Path.Combine(Path.GetTempPath(), "quickimport" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickImport");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the source folder, subfolders included.
                string target = install + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // g_InstallPath is static, so the tool uses this copy until something sets the field
            // again.
            MDIMain.GetField("g_InstallPath").SetValue(null, install);
        }

        public void Dispose()
        {
            Directory.Delete(install, true);
        }

        private string InstallFile(string path)
        {
            return Path.Combine(install, path);
        }

        private static XmlDocument ReadStrategy(bool withParameter)
        {
            return (XmlDocument)MDIMain.GetMethod("ReadStrategy").Invoke(null, new object[] { withParameter });
        }

        private static U8Login.clsLoginClass SignIn()
        {
            clsLogin login = new clsLogin();
            // Signs in with fixed values. The login info and token are stored statically in
            // Cryptography, and a clsLoginClass is then built from the same token.
            login.login("AA", "demo", "", "127.0.0.1", "2026-01-05", "(default)@999", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
            U8Login.clsLoginClass vbLogin = new U8Login.clsLoginClass();
            vbLogin.ConstructLogin(login.userToken);
            return vbLogin;
        }

        /// <summary>
        /// Runs the current strategy from the import menu item (AA010202) as the portal opens it, with the import options
        /// of its start; its closing question (whether to show the log) is closed unanswered.
        /// </summary>
        private void Import(params string[] menus)
        {
            XmlDocument strategy = new XmlDocument();
            strategy.Load(InstallFile("ImportStrategy/DefaultImportStrategy.xml"));
            foreach (string menu in menus)
            {
                // Each menu string reads class|id|name|filename. The new menu goes under the class
                // with that id; if no class matches, SelectSingleNode returns null and the append
                // throws.
                string[] parts = menu.Split('|');
                XmlElement item = strategy.CreateElement("menu");
                item.SetAttribute("id", parts[1]);
                item.SetAttribute("name", parts[2]);
                item.SetAttribute("filename", parts[3]);
                strategy.SelectSingleNode("//class[@id='" + parts[0] + "']").AppendChild(item);
            }
            // Saved back into the copy so the tool reads the added menus.
            strategy.Save(InstallFile("ImportStrategy/DefaultImportStrategy.xml"));
            using (Form portal = new Form { IsMdiContainer = true })
            using (Timer answer = new Timer { Interval = 200 })
            {
                // Every 200 ms on the UI thread, closes the first open message box form, which
                // ends the tool's closing question.
                answer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "MessageBoxForm") { f.Close(); break; }
                };
                answer.Start();
                Type menuClass = typeof(DataImport).Assembly.GetType("SelsaRo.U8.Framework.QuickImport.clsImport");
                // true allows the non-public constructor.
                object tool = Activator.CreateInstance(menuClass, true);
                // the menu class's first use points the install path at the program's folder (here the runner's)
                MDIMain.GetField("g_InstallPath").SetValue(null, install);
                // Reset after the path points back at the copy, so the log is taken from there.
                UserStrategy.ResetLogPath();
                // Passes the MDI portal, the signed-in login and menu id AA010202. ShowForm must
                // return true.
                Assert.True((bool)menuClass.GetMethod("ShowForm").Invoke(tool, new object[] { portal, SignIn(), "AA010202", "" }));
            }
        }

        /// <summary>The import log of the install folder (the tests' own copy).</summary>
        private DataTable Log()
        {
            // OpenLog returns an open connection to the copy's log. The using block closes it once
            // the rows are loaded into the DataTable.
            using (IDbConnection conn = (IDbConnection)MDIMain.GetMethod("OpenLog").Invoke(null, null))
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = "select * from log order by 编号";
                DataTable table = new DataTable();
                table.Load(cmd.ExecuteReader());
                return table;
            }
        }

        [Fact]
        public void ImportsTextFileUpToTheAccountDatabase()
        {
            string data = InstallFile("department.txt");
            // The blank line is skipped: only records 01 and 02 reach data.xml, and both fail
            // because no account database answers.
            File.WriteAllLines(data, new[] { "code,name", "01,财务部", "", "02,销售部" });
            Import("basic|department|部门档案|" + data);

            XmlDocument sent = new XmlDocument();
            sent.Load(InstallFile("data.xml"));
            Assert.Equal("department", sent.DocumentElement.GetAttribute("roottag"));
            Assert.Equal("add", sent.DocumentElement.GetAttribute("proc"));
            Assert.Equal(new[] { "01", "02" }, sent.SelectNodes("//department/code").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("财务部", sent.SelectSingleNode("//department/name").InnerText);

            DataRow row = Log().Rows.Cast<DataRow>().Single();
            Assert.Equal("department", row["type"]);
            Assert.Equal("部门档案", row["name"]);
            Assert.Equal(0, Convert.ToInt32(row["succeeded"]));
            Assert.Equal(2, Convert.ToInt32(row["failed"]));
            Assert.Equal("add", row["ImportType"]);
            Assert.Equal(0, Convert.ToInt32(row["DeleteTag"]));
            // The log keeps a copy of the input with a failure reason column. It has the header
            // with the reason title, each record followed by its reason, and the blank line kept,
            // four lines in all.
            string[] copy = File.ReadAllLines((string)row["filename"]);
            Assert.Equal("code,name,导入失败原因", copy[0]);
            Assert.StartsWith("01,财务部,", copy[1]);
            Assert.True(copy[1].Length > "01,财务部,".Length);
            Assert.Equal("", copy[2]);
            Assert.Equal(4, copy.Length);
        }

        [Fact]
        public void UnitGroupWorkbookImportsTheGroupsThenTheUnitsOfTheirSheet()
        {
            string data = InstallFile("unitgroup.xls");
            IWorkbook book = new HSSFWorkbook();
            // The unit on the second sheet belongs to group 01 on the first.
            Sheet(book, "unitgroup", new[] { "code", "name" }, new[] { "01", "重量" }, new[] { "02", "长度" });
            Sheet(book, "unit", new[] { "code", "name", "group" }, new[] { "0101", "千克", "01" });
            using (FileStream file = File.Create(data))
                book.Write(file);
            Import("stock|unitgroup|计量单位组|" + data);

            DataRow[] rows = Log().Rows.Cast<DataRow>().ToArray();
            // Two log rows in order: the unitgroup pass fails its 2 groups, then the unit pass
            // fails its 1 unit.
            Assert.Equal(new object[] { "unitgroup", "unit" }, rows.Select(r => r["type"]));
            Assert.Equal(new[] { 2, 1 }, rows.Select(r => Convert.ToInt32(r["failed"])));
            // the second pass reads the unit sheet of the same workbook, and its log copy has the units' results
            XmlDocument sent = new XmlDocument();
            sent.Load(InstallFile("data.xml"));
            Assert.Equal("千克", sent.SelectSingleNode("/ufinterface/unit/name").InnerText);
            // The unit pass's copy puts the reason in column 3, after the three data columns, and
            // the unit row's reason is not empty.
            using (FileStream file = File.OpenRead((string)rows[1]["filename"]))
            {
                ISheet unit = WorkbookFactory.Create(file).GetSheet("unit");
                Assert.Equal("导入失败原因", unit.GetRow(0).GetCell(3).StringCellValue);
                Assert.NotEqual("", unit.GetRow(1).GetCell(3).StringCellValue);
            }
        }

        /// <summary>
        /// Writes each string array as one sheet row, with cells from column 0.
        /// </summary>
        private static void Sheet(IWorkbook book, string name, params string[][] rows)
        {
            ISheet sheet = book.CreateSheet(name);
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                    row.CreateCell(c).SetCellValue(rows[r][c]);
            }
        }

        [Fact]
        public void TextFileTakesSchemaDelimiterAndChildArchiveFile()
        {
            // Schema.ini in the Txt folder sets '@' as the delimiter and marks the first row as
            // column names.
            File.WriteAllLines(InstallFile("Txt/Schema.ini"), new[] { "[data.txt]", "Format=Delimited(@)", "ColNameHeader=True" });
            string group = InstallFile("unitgroup.txt");
            string unit = InstallFile("unit.txt");
            File.WriteAllLines(group, new[] { "code@name", "01@重量" });
            File.WriteAllLines(unit, new[] { "code@name@group", "0101@千克@01" });
            XmlDocument childArch = new XmlDocument();
            childArch.Load(InstallFile("ImportStrategy/ChildArch.xml"));
            ((XmlElement)childArch.SelectSingleNode("//child[@id='unit']")).SetAttribute("filename", unit);
            childArch.Save(InstallFile("ImportStrategy/ChildArch.xml"));

            TxtToXml reader = new TxtToXml();
            // Mode "3" gives proc 'delete'. The single document returned holds a unit with group
            // 01, and ArchIsEmpty stays false.
            string[] docs = reader.transform("unit", group, "3");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(docs.Single());
            Assert.False(reader.ArchIsEmpty);
            Assert.Equal("delete", doc.DocumentElement.GetAttribute("proc"));
            Assert.Equal("01", doc.SelectSingleNode("/ufinterface/unit/group").InnerText);

            // A data row holding only a space yields no documents and sets ArchIsEmpty.
            File.WriteAllLines(group, new[] { "code@name", " " });
            Assert.Empty(reader.transform("unitgroup", group, "1"));
            Assert.True(reader.ArchIsEmpty);
        }

        [Fact]
        public void StrategyIsTheDefaultOneWithTheImportOptions()
        {
            // StrategyList marks s1 as the default. s1.xml has its own options and a person menu,
            // and ImportParameter.xml has different options.
            File.WriteAllText(InstallFile("ImportStrategy/StrategyList.xml"), "<StrategyList><menu id=\"s1\" default=\"true\" /></StrategyList>");
            File.WriteAllText(InstallFile("ImportStrategy/s1.xml"),
                "<data><import type=\"1\" logfilepath=\"x\" alerttype=\"1\" /><class id=\"basic\"><menu id=\"person\" name=\"职员档案\" filename=\"p.xls\" /></class></data>");
            File.WriteAllText(InstallFile("ImportStrategy/ImportParameter.xml"), "<data><import type=\"4\" logfilepath=\"y\" alerttype=\"2\" /></data>");

            // ReadStrategy(false) keeps the strategy's own options, while ReadStrategy(true) takes
            // them from ImportParameter.xml and keeps the menus.
            XmlElement saved = (XmlElement)ReadStrategy(false).SelectSingleNode("/data/import");
            Assert.Equal("1", saved.GetAttribute("type"));
            XmlDocument current = ReadStrategy(true);
            XmlElement import = (XmlElement)current.SelectSingleNode("/data/import");
            Assert.Equal(new[] { "4", "y", "2" }, new[] { import.GetAttribute("type"), import.GetAttribute("logfilepath"), import.GetAttribute("alerttype") });
            Assert.NotNull(current.SelectSingleNode("//class/menu[@id='person']"));

            // With no default strategy, the result has no menus.
            File.WriteAllText(InstallFile("ImportStrategy/StrategyList.xml"), "<StrategyList><menu id=\"s1\" default=\"false\" /></StrategyList>");
            Assert.Null(ReadStrategy(true).SelectSingleNode("//class/menu"));
        }
    }
}
