/*
 * Describes one media capability by payload type, maximum frames per packet and bit rate. The
 * fields are public and writable, and the getters simply return them.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public class CCNMediaCapability : java.lang.Object
	{
		public int payloadType;

		public int maxFramesPerPacket;

		public int bitRate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNMediaCapability(int i1, int i2, int i3)
		{
			payloadType = i1;
			maxFramesPerPacket = i2;
			bitRate = i3;
		}

		public int getPayloadType()
		{
			return payloadType;
		}

		public int getMaxFramesPerPacket()
		{
			return maxFramesPerPacket;
		}

		public int getBitRate()
		{
			return bitRate;
		}
	}
}
