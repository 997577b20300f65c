/*
 * Tests the view data passed between controllers and facades and the Communal helpers they use. It
 * covers date and amount normalisation on the opportunity header and binary serialisation of
 * customer value results. It also covers how MessageErrors and BizException group and keep errors,
 * lenient conversions that fall back to a default, and resource lookup when no text exists.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.CusValue;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Part 104: the view entities the controllers and facades pass, and the common layer they use.</summary>
    public class ViewDataTests
    {
        [Fact]
        public void AnOpportunityHeaderGetsItsDatesInOneForm()
        {
            OpptHeaderViewData header = new OpptHeaderViewData();
            header.dPreStartDate = "2024-3-5";
            header.dCreatDate = "not a date";
            header.mIntendSaleroom = 10.005m;
            OpptViewData oppt = new OpptViewData();

            oppt.Header = header;

            // Dates read back in one form, yyyy-MM-dd HH:mm:ss, both through the property and
            // through the name indexer.
            Assert.Equal("2024-03-05 00:00:00", header.dPreStartDate);
            Assert.Equal("2024-03-05 00:00:00", header["dPreStartDate"]);
            // An unparsable date reads back as DateTime.MinValue in the same form.
            Assert.Equal("0001-01-01 00:00:00", header.dCreatDate);
            // 10.005 becomes 10.01, so the midpoint rounds away from zero; banker's rounding would
            // give 10.00.
            Assert.Equal(10.01m, header.mIntendSaleroom);
            // Details starts as an empty collection, not null.
            Assert.Empty(oppt.Details);
        }

        [Fact]
        public void CustomerValuesCrossTheWireCompressed()
        {
            CusValueViewData row = new CusValueViewData();
            row.cCusCode = "C<1>&";
            row.fKeyValue = "12.5";
            row.iRank = 3;
            row.mincome = 99.5m;
            row.dSystemDate = new DateTime(2024, 3, 5, 8, 0, 0);
            CusValueViewReturnData data = new CusValueViewReturnData();
            data.cusValueViewDatas = new ArrayList { row };
            data.cusCount = 1;

            BinaryFormatter f = new BinaryFormatter();
            MemoryStream s = new MemoryStream();
            f.Serialize(s, data);
            s.Position = 0;
            CusValueViewReturnData back = (CusValueViewReturnData)f.Deserialize(s);

            CusValueViewData r = (CusValueViewData)back.cusValueViewDatas[0];
            // The markup characters in the customer code survive the round trip unchanged.
            Assert.Equal("C<1>&", r.cCusCode);
            Assert.Equal(3, r.iRank);
            Assert.Equal(99.5m, r.mincome);
            Assert.Equal(row.dSystemDate, r.dSystemDate);
            Assert.Equal(1, back.cusCount);

            s = new MemoryStream();
            f.Serialize(s, new CusValueViewReturnData());
            s.Position = 0;
            // A result with no rows keeps its list null after the round trip rather than an empty
            // list.
            Assert.Null(((CusValueViewReturnData)f.Deserialize(s)).cusValueViewDatas);
        }

        [Fact]
        public void BusinessErrorsKeepTheirKeysMessagesAndSource()
        {
            MessageErrors errors = new MessageErrors();
            errors.AddError("cCusCode", new MessageError("U8.CRM.BO.x.001"));
            errors.AddError("cCusCode", new MessageError("U8.CRM.BO.x.002", "C01"));
            errors.AddError("dDate", new MessageError("U8.CRM.BO.x.003"));
            BizException biz = new BizException(new BizException(errors));

            // Count is per key: three errors under two keys give 2. The outer BizException keeps
            // the inner one's errors.
            Assert.Equal(2, biz.GetErrors.Count);
            Assert.Equal(new object[] { "cCusCode", "dDate" }, new ArrayList(biz.GetErrors.GetKeyList()).ToArray());
            Assert.Equal("C01", biz.GetErrors.GetError("cCusCode")[1].Args[0]);
            Assert.Null(biz.GetErrors.GetError("none"));
            // The joined string lists every message key in order of adding, across all field keys.
            Assert.Equal("U8.CRM.BO.x.001,U8.CRM.BO.x.002,U8.CRM.BO.x.003", Communal.GetRefStrBizException(biz, ","));

            BizException wrapped = new BizException(new InvalidOperationException("db down"));
            Assert.IsType<InvalidOperationException>(wrapped.GetSourceException);
            Assert.False(Communal.IsCustomDBErr(wrapped));
            // A non-business exception is kept as the source, and its message is filed under the
            // key "Exception".
            Assert.Equal("db down", wrapped.GetErrors.GetError("Exception")[0].Message);
        }

        [Fact]
        public void LenientConversionsFallBackToTheDefault()
        {
            Assert.Equal(2.5m, Communal.ToDecimal("2.5", 0));
            Assert.Equal(7m, Communal.ToDecimal("x", 7));
            Assert.Equal(0, Communal.ToInt(null, 0));
            Assert.True(Communal.ToBool("1", false));
            Assert.Equal(DateTime.MinValue, Communal.ToDateTime(""));
            Assert.True(Communal.IsNull(DateTime.MinValue));
            // 2.345 rounds to 2.35, away from zero; banker's rounding would give 2.34.
            Assert.Equal(2.35m, Communal.Round(2.345m, 2));
            Assert.True(Communal.IsDBTransErr(1205));
            Assert.False(Communal.IsDBTransErr(2627));
            Assert.Equal("a &amp; &lt;b&gt;", SelsaRo.U8.CRM.XmlConvert.convertToXml("a & <b>"));
        }

        [Fact]
        public void AMessageWithoutATextStandsAsItsKeyWithItsArguments()
        {
            // With no text for the key, the key itself comes back and the argument is not
            // inserted.
            Assert.Equal("U8.CRM.BO.none.00001", ResourceBroker.GetResource("U8.CRM.BO.none.00001", new object[] { "C01" }, "zh-CN"));
        }
    }
}
