/*
 * Holds a recorder's address, terminal name and recording type, set once by the public constructor
 * and read back by getters. There are no setters and no checks, so a null or any int passes
 * straight through.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexRecorderInfo"
	})]
	public class CalranexRecorderInfoImpl : java.lang.Object, CalranexRecorderInfo
	{
		internal CalranexAddress address;

		internal string terminalName;

		internal int recordingType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalranexRecorderInfoImpl(CalranexAddress ca, string str, int i)
		{
			this.address = ca;
			this.terminalName = str;
			this.recordingType = i;
		}

		public CalranexAddress getAddress()
		{
			return this.address;
		}

		public string getTerminalName()
		{
			return this.terminalName;
		}

		public int getRecordingType()
		{
			return this.recordingType;
		}
	}
}
