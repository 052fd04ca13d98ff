using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The properties of an RTP stream a terminal sends, as the device reported them when
	/// transmission started: remote address and port, packet size, payload type, precedence,
	/// silence suppression, maximum frames per packet and bit rate. The terminal hands out copies.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexRTPOutputProperties" })]
	[SourceFile("CTQF")]
	public sealed class RTPOutputProperties : java.lang.Object, com.calranex.jtapi.extensions.CalranexRTPOutputProperties
	{
		internal java.net.InetAddress remoteAddress;

		internal int remotePort;

		internal int packetSize;

		internal int payloadType;

		internal int precedence;

		internal bool silenceSuppression;

		internal int maxFramesPerPacket;

		internal int bitRate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RTPOutputProperties(java.net.InetAddress remoteAddress, int remotePort, int packetSize, int payloadType, int precedence, bool silenceSuppression, int maxFramesPerPacket, int bitRate)
		{
			this.remoteAddress = remoteAddress;
			this.remotePort = remotePort;
			this.packetSize = packetSize;
			this.payloadType = payloadType;
			this.precedence = precedence;
			this.silenceSuppression = silenceSuppression;
			this.maxFramesPerPacket = maxFramesPerPacket;
			this.bitRate = bitRate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RTPOutputProperties(RTPOutputProperties other) : this(other.remoteAddress, other.remotePort, other.packetSize, other.payloadType, other.precedence, other.silenceSuppression, other.maxFramesPerPacket, other.bitRate)
		{
		}

		public java.net.InetAddress getRemoteAddress()
		{
			return this.remoteAddress;
		}

		public int getRemotePort()
		{
			return this.remotePort;
		}
	}
}
