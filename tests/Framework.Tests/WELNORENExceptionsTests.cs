/*
 * Checks BatchProcessResult, which keeps entries per result type, and ExceptionAdapter, which
 * unwraps an exception into a message and detail text.
 */
using System;
using System.Reflection;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions.ExceptionWrap;
using Xunit;

namespace Framework.Tests
{
    /// <summary>Job: manufacturing exceptions and batch results (part 119).</summary>
    public class WELNORENExceptionsTests
    {
        [Fact]
        public void BatchResultKeepsEntriesPerTypeInOrder()
        {
            BatchProcessResult r = new BatchProcessResult("Close orders");
            r.Add("MO-1", "closed", EnumProcessResultType.Success);
            r.Add("MO-2", new InvalidOperationException("locked"), EnumProcessResultType.Error);
            // A key may be added more than once; both entries are kept, in order.
            r.Add("MO-2", "again", EnumProcessResultType.Error);

            Assert.True(r.HasSuccessResult);
            Assert.True(r.HasErrorResult);
            Assert.False(r.HasWarningResult);
            Assert.Equal(new object[] { "MO-2", "MO-2" }, r.ErrorResult.Keys);

            // Clear empties the entries of every type.
            r.Clear();
            Assert.False(r.HasSuccessResult);
            Assert.False(r.HasErrorResult);
        }

        [Fact]
        public void AdapterUnwrapsInvocationErrorsAndChainsInnerMessages()
        {
            Exception inner = new ArgumentException("bad quantity");
            // The TargetInvocationException wrapper is skipped, so Message is that of the
            // exception it wraps. DetailInfo begins with that message and a CRLF, then carries the
            // inner exception's message.
            Exception error = new TargetInvocationException(new InvalidOperationException("save failed", inner));
            ExceptionAdapter a = new ExceptionAdapter(error);

            Assert.Equal("save failed", a.Message);
            Assert.StartsWith("save failed\r\n", a.DetailInfo);
            Assert.Contains("bad quantity", a.DetailInfo);
            Assert.Equal(0, a.Level);
        }
    }
}
