/*
 * Checks that after one write, a second thread's write to the same LogService still finishes
 * within five seconds instead of blocking.
 */
using System.Threading;
using SelsaRo.U8.Business.Interface;
using Xunit;

namespace Workflow.Tests
{
	public class LogServiceTests
	{
		[Fact]
		public void AnotherThreadWritesAfterAWrite()
		{
			LogService log = new LogService();
			log.WriteInfo("first");
			Thread other = new Thread(() => log.WriteInfo("second"));
			other.IsBackground = true;
			other.Start();
			Assert.True(other.Join(5000));
		}
	}
}
