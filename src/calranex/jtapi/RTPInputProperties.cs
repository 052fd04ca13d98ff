using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The properties of an RTP stream a terminal receives, as the device reported them when
	/// reception started: local address and port, packet size, payload type, silence suppression
	/// and bit rate. The terminal hands out copies.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexRTPInputProperties" })]
	[SourceFile("CTQF")]
	public sealed class RTPInputProperties : java.lang.Object, com.calranex.jtapi.extensions.CalranexRTPInputProperties
	{
		internal java.net.InetAddress localAddress;

		internal int localPort;

		internal int packetSize;

		internal int payloadType;

		internal bool silenceSuppression;

		internal int bitRate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RTPInputProperties(java.net.InetAddress localAddress, int localPort, int packetSize, int payloadType, bool silenceSuppression, int bitRate)
		{
			this.localAddress = localAddress;
			this.localPort = localPort;
			this.packetSize = packetSize;
			this.payloadType = payloadType;
			this.silenceSuppression = silenceSuppression;
			this.bitRate = bitRate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RTPInputProperties(RTPInputProperties other) : this(other.localAddress, other.localPort, other.packetSize, other.payloadType, other.silenceSuppression, other.bitRate)
		{
		}

		public java.net.InetAddress getLocalAddress()
		{
			return this.localAddress;
		}

		public int getLocalPort()
		{
			return this.localPort;
		}
	}
}
