/*
 * Tests that framework exceptions show their resource text in the process language, which the
 * constructor sets to zh-CN. Resource, level and error number must survive a SOAP round trip
 * through UFException.ToSoap and SoapFormatter. The file also checks that resource SOAP holding an
 * argument of a type outside the allowed set is refused when read back. The formatter turns that
 * refusal into an error text instead of throwing.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using Xunit;

namespace Framework.Resource.Tests
{
    public class ExceptionMessageTests
    {
        public ExceptionMessageTests()
        {
            ResourceFolder.Use();
            LocalService.SetProcessLocalID("zh-CN");
        }

        [Fact]
        public void ExceptionMessageShowsTheResolvedText()
        {
            // The arguments 0 and 100 fill the two placeholders in the text of the key.
            var ex = new UFBusinessException(CResource.CreateResource("U8.BAS.1020109", new object[] { 0, 100 }));
            Assert.Equal("使用率必须大于0且不大于100。", ex.Message);
            Assert.Equal(UFException.ErrorNo_UFBusinessException, ex.ErrorNo);
            Assert.Equal("没有数据。", new UFNoDataException().Message);
            Assert.Equal("用户上下文无效。", new UFUserContextException().Message);
        }

        [Fact]
        public void ExceptionsCrossASoapBoundaryWithTheirResource()
        {
            var biz = new UFBusinessException(CResource.CreateResource("U8.BAS.1020109", new object[] { 0, 100 }));
            biz.Level = 2;
            // Level 2 is set before serializing and must come back with the message and the error
            // number.
            var back = (UFBusinessException)RoundTrip(UFException.ToSoap(biz));
            Assert.Equal("使用率必须大于0且不大于100。", back.Message);
            Assert.Equal(2, back.Level);
            Assert.Equal(UFException.ErrorNo_UFBusinessException, back.ErrorNo);

            // A SQL exception built from the no-data key reads back with that key's text.
            var sql = (UFSQLException)RoundTrip(UFException.ToSoap(new UFSQLException(new CResource("SelsaRo.U8.Framework.Exceptions.UFNoDataException"), new InvalidOperationException("inner"))));
            Assert.Equal("没有数据。", sql.Message);

            // the base message of a UF exception is the resource as SOAP, which the formatter reads back
            Assert.Equal("The usage rate must be greater than 0 and not greater than 100.", ResourceFormatter.FormatSoap(BaseMessage(biz), "en-US"));
        }

        [Fact]
        public void ResourceSoapWithATypeOutsideTheAllowedOnesIsRefused()
        {
            // A Uri argument is outside the allowed types. Reading it back throws
            // SerializationException, and FormatSoap returns a text starting with [ResErr:
            // instead.
            string soap = new CResource("U8.BAS.1020109", new Uri("http://localhost/"), 2).ToSoap();
            Assert.Throws<SerializationException>(() => CResource.CreateFromSoap(soap));
            Assert.StartsWith("[ResErr:ResourceFormatter.FormatSoap", ResourceFormatter.FormatSoap(soap, "en-US"));
        }

        private static object RoundTrip(string soap)
        {
            // The SOAP text is encoded as UTF-8, and the same encoding is used to read it back.
            using (var st = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(soap)))
                return new SoapFormatter().Deserialize(st);
        }

        private static string BaseMessage(UFException ex)
        {
            var info = new SerializationInfo(typeof(UFException), new FormatterConverter());
            // GetObjectData writes the base message of the exception, which is the resource as
            // SOAP rather than the resolved text.
            ex.GetObjectData(info, new StreamingContext());
            return info.GetString("Message");
        }
    }
}
