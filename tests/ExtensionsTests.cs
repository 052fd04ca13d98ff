using com.calranex.jtapi.extensions;
using Xunit;

namespace Calranex.Tests
{
	// The rules of the media capability classes in src/calranex/jtapi/extensions/Jtapi.cs.
	public class ExtensionsTests
	{
		// A payload type names the codec and says whether it is supported: a named codec is
		// supported, except NonStandard, IS11172AUDIOCAP and ActiveVoice; any other code is an
		// unsupported "Unknown Payload(n)". The text ends with the frames per packet.
		[Fact]
		public void PayloadTypeGivesNameAndSupport()
		{
			var named = new CalranexMediaCapability(2, 20);
			Assert.Equal("G.711 A-law 64k 20 frame packet size", named.toString());
			Assert.True(named.isSupported());
			var unsupported = new CalranexMediaCapability(81, 20);
			Assert.Equal("ActiveVoice 20 frame packet size", unsupported.toString());
			Assert.False(unsupported.isSupported());
			var unknown = new CalranexMediaCapability(14, 60);
			Assert.Equal("Unknown Payload(14) 60 frame packet size", unknown.toString());
			Assert.False(unknown.isSupported());
		}

		// G.723 shows rate 1 as 5.3k and every other rate as 6.4k.
		[Fact]
		public void G723BitRateText()
		{
			Assert.Equal("G.723.1 20 frame packet size 5.3k", new CalranexG723MediaCapability(20, 1).toString());
			Assert.Equal("G.723.1 20 frame packet size 6.4k bit rate", new CalranexG723MediaCapability(20, 0).toString());
		}

		// The shared capabilities are built when the class is first touched, each with its
		// codec's default payload type and packet size.
		[Fact]
		public void SharedCapabilitiesAreBuiltWithTheirDefaults()
		{
			Assert.IsType<CalranexG711MediaCapability>(CalranexMediaCapability.G711_64K_30_MILLISECONDS);
			Assert.Equal("G.711 U-law 64k 30 frame packet size", CalranexMediaCapability.G711_64K_30_MILLISECONDS.toString());
			Assert.Equal("G.723.1 30 frame packet size 6.4k bit rate", CalranexMediaCapability.G723_6K_30_MILLISECONDS.toString());
			Assert.Equal("G.729 30 frame packet size", CalranexMediaCapability.G729_30_MILLISECONDS.toString());
			Assert.Equal("ISAC 30 frame packet size", CalranexMediaCapability.ISAC.toString());
			Assert.Equal("GSM 80 frame packet size", CalranexMediaCapability.GSM_80_MILLISECONDS.toString());
			Assert.Equal("WideBand256K 10 frame packet size", CalranexMediaCapability.WIDEBAND_256K_10_MILLISECONDS.toString());
		}
	}
}
