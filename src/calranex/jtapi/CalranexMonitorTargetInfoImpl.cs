/*
 * Holds a monitor target's address, terminal name, call-leg handle, monitor type and tone
 * direction. The values are fixed by the constructor and read back through getters, with no checks
 * or equality logic.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMonitorTargetInfo" })]
	[SourceFile("CTQF")]
	public class CalranexMonitorTargetInfoImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexMonitorTargetInfo
	{
		// The fields are internal and writable, so other code in this assembly can change them
		// after the constructor runs.
		internal com.calranex.jtapi.extensions.CalranexAddress address;

		internal string terminalName;

		internal int callLegHandle;

		internal int monitorType;

		internal int toneDirection;

		// The arguments are positional: i1 becomes the call-leg handle, i2 the monitor type and i3
		// the tone direction. Null strings and addresses are stored as given.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexMonitorTargetInfoImpl(com.calranex.jtapi.extensions.CalranexAddress ca, string str, int i1, int i2, int i3) : base()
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

		public int getMonitorTargetCallLegHandle()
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
