/*
 * Checks the com.calranex.cti.util classes, some through their own main self-checks run by
 * Program.Run, which captures printed output with "\n" line ends, and others by calling them
 * directly.
 */
using Xunit;

namespace Calranex.Tests
{
	public class UtilTests
	{
		[Fact]
		public void VersionPrintsFullVersion()
		{
			string output = Program.Run("com.calranex.cti.util.Version");
			Assert.Equal("9.1(1.10000)-4 Release\n", output);
			// With "jtapi" the three manifest lines print instead of the bare version, and the
			// trailing "ignored" argument leaves the output unchanged.
			Assert.Equal("Implementation-Title: jtapi\nImplementation-Version: 9.1(1.10000)-4 Release\nImplementation-Vendor: Calranex Systems, Inc.\n",
				Program.Run("com.calranex.cti.util.Version", "jtapi", "ignored"));
		}

		[Fact]
		public void MapSelfCheckKeepsBothDirectionsInStep()
		{
			string output = Program.Run("com.calranex.cti.util.Map");
			Assert.Equal("com.calranex.cti.util.Map unit test\n"
				+ "putting key \"a\" / value \"b\"\ngetByKey: b\ngetByValue: a\nremoving by key: b\ngetByKey: null\ngetByValue: null\n"
				+ "putting key \"a\" / value \"b\"\ngetByKey: b\ngetByValue: a\nremoving by value: a\ngetByKey: null\ngetByValue: null\n", output);
		}

		[Fact]
		public void FullAlarmQueueDropsItsOldestItem()
		{
			var queue = new com.calranex.cti.util.NonResizingBlockingQueue(2);
			queue.put("a");
			queue.put("b");
			// With capacity 2, putting "c" into the full queue drops "a" instead of blocking.
			queue.put("c");
			Assert.Equal("b", queue.take());
			Assert.Equal("c", queue.take());
		}

		[Fact]
		public void HeartbeatWakeupSetBeforeTheWaitEndsItOnce()
		{
			var wakeup = new com.calranex.cti.util.AutoResetCondition();
			wakeup.set();
			Assert.True(wakeup.waitTrue(2000));
			// The first wait consumed the earlier set, so this short wait times out false.
			Assert.False(wakeup.waitTrue(50));
		}

		[Fact]
		public void ArrayListSelfCheckWalksItsElements()
		{
			Assert.Equal("Hello\nWorld\n\n\n", Program.Run("com.calranex.cti.util.ArrayList"));
		}
	}
}
