/*
 * Picks the device builder for a device name: only the exact, case-sensitive string "Java" gives
 * the Java-specific builder, and every other name, including "java" or null, gives the plain
 * builder.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java.lang;

namespace com.evreren.jsafe
{
	public class JA_ParseDevice : java.lang.Object
	{
		internal const string prefix = "com.evreren.jsafe.JSAFE_DeviceBuilder";

		[LineNumberTable(new byte[] {
			159, 161, 109, 168
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static JSAFE_DeviceBuilder getDeviceObject(string arg)
		{
			if (string.CompareOrdinal(arg, "Java") == 0)
			{
				return new JSAFE_DeviceBuilderJava();
			}
			return new JSAFE_DeviceBuilder();
		}

		[LineNumberTable(11)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JA_ParseDevice()
		{
		}
	}
}
