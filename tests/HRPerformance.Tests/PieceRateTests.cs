/*
 * Tests the PR business classes, mostly without a database. Field, Row and Ref build field
 * definitions, rows filled from name/value pairs, and reference values with a code and a display
 * name. Groups and Prices assemble a SetWGWorkGroup or SetPRPrice over such rows keyed by ckey.
 * Each test runs a check and compares the result with the multilingual message it expects, so
 * message ids and their arguments are part of what is tested. The first test works through the
 * connection and sign-in set up by Screen.PieceRate. The Excel tests drive Excel through COM
 * interop, so they need it installed.
 */
using System.Data.SqlClient;
using EVVOLIN.HR.PR.BLL;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.MultiLan;
using Xunit;

namespace HRPerformance.Tests
{
    public class PieceRateTests
    {
        static PRField Field(string code, string name, DataType type, int length, int dec, int eleType)
        {
            // Every field is marked in use and selectable by import. The element type is passed as
            // an int, so plain columns use 0 and element columns cast an ElementType.
            return new PRField { Code = code, Name = name, DataType = (int)type, DataLength = length, DataDec = dec, EleType = eleType, IsUsed = 1, SelByImport = true };
        }

        static PRRowData Row(string key, OperateType operate, params object[] values)
        {
            var rd = new PRRowData { Key = key, Operate = operate, NeedCheck = true };
            // values alternates name and value, so Row(k, op, "ckey", "K1", "cgrade", "A") sets
            // two cells. An odd count makes values[i + 1] throw IndexOutOfRangeException, and a
            // name that is not a string fails the cast.
            for (int i = 0; i < values.Length; i += 2)
                rd[(string)values[i]] = values[i + 1];
            return rd;
        }

        static PRValue Ref(string code, string name)
        {
            // Reference cells hold a PRValue, with the code in Value and the shown name in
            // Display, instead of plain text.
            return new PRValue { Value = code, Display = name };
        }

        [Fact]
        public void DetailsWorkOnTheConnectionAndSignInTheScreenHandsIn()
        {
            var set = Screen.PieceRate();
            // the sign-in's language is read late-bound, through ReflectionBinding over the sign-in handed in
            Assert.True(set.Success, set.ExceptionMsg);
            // the sign-in and the connection are kept: an import setting is the signed-in user's
            XmlImporter setting = new SetPRPrice().GetNewXmlImporter(1);
            // A fresh SetPRPrice already yields an import setting with the signed-in user and the
            // wa_prprice key.
            Assert.Equal("demo", setting.UserID);
            Assert.Equal("wa_prprice", setting.TableKey);
            // a detail screen starts by reading whether unit prices may be changed, through the connection
            Assert.Throws<SqlException>(() => new MngPRDetail());
        }

        [Fact]
        public void ElementNameIsShortPlainAndUnique()
        {
            var set = new SetPRElement();
            // The listed element already uses the name, so a new element with the same name gets
            // the duplicate message filled with that name.
            set.PRFieldsArrayList.Add(new PRElement { Code = "Ele0001", Name = "件数" });
            var ele = new PRElement { Code = "Ele0002", Name = "件数", Operate = OperateType.Add };
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00049", "件数"), set.CheckPRElement(ele, FieldAttribute.faName).ErrMsg);
            // A name beginning with a digit gets message 00047.
            ele.Name = "1号工序";
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00047", "1号工序"), set.CheckPRElement(ele, FieldAttribute.faName).ErrMsg);
            // A comma and a hyphen both get 00048, filled with the whole name.
            ele.Name = "工序,二";
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00048", "工序,二"), set.CheckPRElement(ele, FieldAttribute.faName).ErrMsg);
            ele.Name = "工序-二";
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00048", "工序-二"), set.CheckPRElement(ele, FieldAttribute.faName).ErrMsg);
            // Twenty-one characters is rejected. The short name without a digit or punctuation
            // then passes.
            ele.Name = new string('长', 21);
            Assert.False(set.CheckPRElement(ele, FieldAttribute.faName).Success);
            ele.Name = "工序二";
            Assert.True(set.CheckPRElement(ele, FieldAttribute.faName).Success);
        }

        [Fact]
        public void ElementLengthAndDecimalsFollowItsType()
        {
            var set = new SetPRElement();
            var ele = new PRElement { Code = "Ele0003", Name = "单价", DataType = 4, DataLength = 10, DataDec = 9, Operate = OperateType.Add };
            // DataType 4 with length 10 and 9 decimals: the length message is filled with 11, and
            // the decimals check fails on its own. With 2 decimals the length passes.
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00058", "单价", "11"), set.CheckPRElement(ele, FieldAttribute.faDataLength).ErrMsg);
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00061", "单价"), set.CheckPRElement(ele, FieldAttribute.faDataDec).ErrMsg);
            ele.DataDec = 2;
            Assert.True(set.CheckPRElement(ele, FieldAttribute.faDataLength).Success);
            ele.DataType = 3;
            // Switching to DataType 3 gives different messages for both length and decimals, with
            // the same sizes.
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00055", "单价"), set.CheckPRElement(ele, FieldAttribute.faDataLength).ErrMsg);
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00060", "单价"), set.CheckPRElement(ele, FieldAttribute.faDataDec).ErrMsg);
        }

        [Fact]
        public void OnlyAssociateElementsAreLookedUpAndManufactureSourcesStayOnPrices()
        {
            var set = new SetPRElement();
            var single = new PRElement { Code = "Ele0004", Name = "工序", EleType = (int)ElementType.prSingle, AssID = 3, Operate = OperateType.Add };
            // A single element with AssID 3 and an access element with AssID -1 each get their own
            // association message.
            Assert.Equal(MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00099"), set.CheckPRElement(single, FieldAttribute.faAssociate).ErrMsg);
            var access = new PRElement { Code = "Ele0005", Name = "规格", EleType = (int)ElementType.prAccess, AssID = -1, Operate = OperateType.Add };
            Assert.Equal(MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00100"), set.CheckPRElement(access, FieldAttribute.faAssociate).ErrMsg);
            var count = new PRElement { Code = "Ele0006", Name = "完工数", EleType = (int)ElementType.prCount, Manufacture = "iqty", Operate = OperateType.Add };
            // A count element with a manufacture source gets 00042. A price element with a source
            // and a source field gets 00140, so the two types are held to different rules.
            Assert.Equal(MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprelement.00042", "完工数"), set.CheckPRElement(count, FieldAttribute.faManufacture).ErrMsg);
            var price = new PRElement { Code = "Ele0007", Name = "工价", EleType = (int)ElementType.prPrice, Manufacture = "iprice", ManuFactureFld = "cprice", Operate = OperateType.Add };
            Assert.Equal(MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprelement.00140", "工价"), set.CheckPRElement(price, FieldAttribute.faManufacture).ErrMsg);
        }

        static SetWGWorkGroup Groups(params PRRowData[] rows)
        {
            var set = new SetWGWorkGroup();
            // Init runs first, and the field list assigned after it is the one the checks see.
            set.Init(WGDocType.Me);
            set.PRFieldsArrayList = new PRFields();
            set.PRFieldsArrayList.Add(Field("ckey", "主键", DataType.PRString, 38, 0, 0));
            set.PRFieldsArrayList.Add(Field("cwgcode", "班组编码", DataType.PRString, 20, 0, 0));
            set.PRFieldsArrayList.Add(Field("cwgname", "班组名称", DataType.PRString, 40, 0, 0));
            set.PRFieldsArrayList.Add(Field("cbegindate", "生效日期", DataType.PRDate, 10, 0, 0));
            set.PRFieldsArrayList.Add(Field("cenddate", "失效日期", DataType.PRDate, 10, 0, 0));
            // Rows are keyed by ckey, which matches the key column defined above.
            set.PRTableArrayList = new PRTableData("ckey");
            foreach (var rd in rows)
                set.PRTableArrayList.Add(rd);
            return set;
        }

        static PRRowData Group(string key, string code, string name, string begin, string end)
        {
            // Every group row is an Insert with grade 001 and with department 01 and assign type
            // P1 as references. Only the key, code, name and two dates vary.
            return Row(key, OperateType.Insert, "ckey", key, "cwgcode", code, "cwgname", name, "cgzgradenum", "001",
                "cdepcode", Ref("01", "一车间"), "cassigntype", Ref("P1", "按工时"), "cbegindate", begin, "cenddate", end);
        }

        [Fact]
        public void WorkGroupNeedsItsNameAndAPeriodInOrder()
        {
            // An empty name is reported with the code, 01, since there is no name to show.
            Assert.Equal(MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00137", "01"),
                Groups(Group("K1", "01", "", "2024-03-01", "")).CheckPRDatas().ErrMsg);
            // An end date before the begin date gets 00144 with the group name.
            Assert.Equal(MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00144", "装配组"),
                Groups(Group("K1", "01", "装配组", "2024-03-01", "2024-02-01")).CheckPRDatas().ErrMsg);
            var noDept = Group("K1", "01", "装配组", "2024-03-01", "");
            // An empty PRValue in cdepcode gets 00135.
            noDept["cdepcode"] = new PRValue();
            Assert.Equal(MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00135", "装配组"), Groups(noDept).CheckPRDatas().ErrMsg);
        }

        [Fact]
        public void WorkGroupCodeIsNotEnteredTwice()
        {
            // Two rows with different keys share code 01. The repeat message names the first row's
            // group.
            var set = Groups(Group("K1", "01", "装配组", "2024-03-01", ""), Group("K2", "01", "包装组", "2024-03-01", ""));
            Assert.Equal(MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00132", "装配组"), set.CheckPRDatas().ErrMsg);
        }

        static SetPRPrice Prices(params PRRowData[] rows)
        {
            var set = new SetPRPrice();
            set.PRFieldsArrayList = new PRFields();
            set.PRFieldsArrayList.Add(Field("ckey", "主键", DataType.PRString, 38, 0, 0));
            set.PRFieldsArrayList.Add(Field("cgrade", "工序等级", DataType.PRString, 10, 0, (int)ElementType.prSingle));
            set.PRFieldsArrayList.Add(Field("nprice", "单价", DataType.PRDecimal, 10, 2, (int)ElementType.prPrice));
            set.PRTableArrayList = new PRTableData("ckey");
            foreach (var rd in rows)
                set.PRTableArrayList.Add(rd);
            return set;
        }

        [Fact]
        public void UnitPricesNeedAConditionAndAreNotRepeated()
        {
            // The conditions A and a differ only in case, yet rows 1 and 2 are reported as
            // repeats, so the condition comparison ignores case.
            var twice = Prices(Row("K1", OperateType.Add, "ckey", "K1", "cgrade", "A", "nprice", "1.50"),
                               Row("K2", OperateType.Add, "ckey", "K2", "cgrade", "a", "nprice", "2.00"));
            Assert.Equal(MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00081", "1", "2"), twice.CheckPRDatas().ErrMsg);
            var noCondition = Prices(Row("K1", OperateType.Add, "ckey", "K1", "cgrade", "", "nprice", "1.50"));
            ((PRRowData)noCondition.PRTableArrayList[0]).NeedCheck = false;
            Assert.Equal(MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00084", "1"), noCondition.CheckPRDatas().ErrMsg);
            var tooPrecise = Prices(Row("K1", OperateType.Add, "ckey", "K1", "cgrade", "A", "nprice", "1.505"));
            // Three decimals against 2 fails with the shared decimals message, prefixed by \n\r.
            Assert.Equal("\n\r" + MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00028", "单价", "2"), tooPrecise.CheckPRDatas().ErrMsg);
        }

        [Fact]
        public void ExcelHeadersAreReadAcrossTheColumnLetters()
        {
            // A new workbook gets header text in row 1, columns 1 through 28.
            var book = new Excel.ApplicationClass().Workbooks.Add(null);
            var sheet = (Excel.Worksheet)book.Sheets[1];
            for (int c = 1; c <= 28; c++)
                ((Excel.Range)sheet.Cells[1, c]).Value2 = "列" + c;
            PRTableData head = new SetPRPrice().GetHeadFromExcel(book);
            Assert.Equal(28, head.Count);
            // Letters roll over after Z: index 25 (column 26) is Z and index 27 (column 28) is AB.
            // The header text is kept under value.
            Assert.Equal("Z", ((PRRowData)head[25])["excelcol"]);
            Assert.Equal("AB", ((PRRowData)head[27])["excelcol"]);
            Assert.Equal("列28", ((PRRowData)head[27])["value"]);
        }

        [Fact]
        public void RowsThatFailedAreWrittenBackToTheSheetWithTheirMessage()
        {
            // With no rows, Prices only supplies the field list; the rows to write are passed
            // separately by ref.
            var set = Prices();
            var rows = new PRTableData("ckey");
            rows.Add(Row("K1", OperateType.None, "ckey", "K1", "cgrade", "A", "nprice", "1.50"));
            var bad = Row("K2", OperateType.CheckError, "ckey", "K2", "cgrade", "B", "nprice", "x");
            bad.ErrMsg = "单价不是数值";
            rows.Add(bad);
            object book = new Excel.ApplicationClass().Workbooks.Add(null);
            // Column A holds the message and the fields start at B, so nprice lands in D. Only the
            // failed row K2 is written, on row 2, and row 3 stays empty, which shows the
            // OperateType.None row is left out.
            Assert.True(set.SaveWrongDataToSheet(ref book, set.PRFieldsArrayList, ref rows, false).Success);
            var sheet = (Excel.Worksheet)((Excel.Workbook)book).Worksheets.get_Item(1);
            Assert.Equal(MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.mngprdetail.00010"), ((Excel.Range)sheet.Cells[1, "A"]).Text);
            Assert.Equal("主键", ((Excel.Range)sheet.Cells[1, "B"]).Text);
            Assert.Equal("单价不是数值", ((Excel.Range)sheet.Cells[2, "A"]).Text);
            Assert.Equal("x", ((Excel.Range)sheet.Cells[2, "D"]).Text);
            Assert.Equal("", ((Excel.Range)sheet.Cells[3, "A"]).Text);
        }

        [Fact]
        public void AuditedAssignmentRecordsAreNotChangedAgain()
        {
            var assign = new MngWGAssign();
            assign.PRFieldsArrayList = new PRFields();
            assign.PRFieldsArrayList.Add(Field("ckey", "主键", DataType.PRString, 38, 0, 0));
            assign.PRFieldsArrayList.Add(Field("cprdate", "日期", DataType.PRDate, 10, 0, 0));
            // An audited row cannot be updated. CheckPRData fails, switches the row's Operate to
            // Error and fills ErrMsg with the person code and date. The same row unaudited passes.
            var audited = Row("K1", OperateType.Update, "ckey", "K1", "cprdate", "2024-03-05", "bisaudit", true, "cpsn_num", Ref("0001", "张三"));
            Assert.False(assign.CheckPRData(audited).Success);
            Assert.Equal(OperateType.Error, audited.Operate);
            Assert.Equal("\n\r" + MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.mngprdetail.00006", "0001", "2024-03-05"), audited.ErrMsg);
            var open = Row("K2", OperateType.Update, "ckey", "K2", "cprdate", "2024-03-05", "bisaudit", false, "cpsn_num", Ref("0001", "张三"));
            Assert.True(assign.CheckPRData(open).Success);
        }
    }
}
