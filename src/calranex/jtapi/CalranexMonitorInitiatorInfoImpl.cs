/*
 * Holds five values passed to the constructor: an address, a terminal name, a call-leg handle, a
 * monitor type and a tone direction. It returns them through getters, with no validation and no
 * equality logic.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMonitorInitiatorInfo" })]
	[SourceFile("CTQF")]
	public class CalranexMonitorInitiatorInfoImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexMonitorInitiatorInfo
	{
		// The fields are internal and not final, so code in the same assembly can change them
		// after construction.
		internal com.calranex.jtapi.extensions.CalranexAddress address;

		internal string terminalName;

		internal int callLegHandle;

		internal int monitorType;

		internal int toneDirection;

		// The arguments are positional: i1 becomes the call-leg handle, i2 the monitor type and i3
		// the tone direction. Nulls and any ints are stored unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexMonitorInitiatorInfoImpl(com.calranex.jtapi.extensions.CalranexAddress ca, string str, int i1, int i2, int i3) : base()
		{
			this.address = ca;
			this.terminalName = str;
			this.callLegHandle = i1;
			this.monitorType = i2;
			this.toneDirection = i3;
		}

		public com.calranex.jtapi.extensions.CalranexAddress getAddress()
		{
			return this.address;
		}

		public string getTerminalName()
		{
			return this.terminalName;
		}

		public int getMonitorInitiatorCallLegHandle()
		{
			return this.callLegHandle;
		}

		public int getMonitorType()
		{
			return this.monitorType;
		}

		public int getToneDirection()
		{
			return this.toneDirection;
		}
	}
}
