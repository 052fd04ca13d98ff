/*
 * Public provider type that adds nothing of its own to Provider. Its constructor passes the trace
 * module to the base, and its static initializer calls Provider.zj before first use.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using com.calranex.cti.client.implementation;
using IKVM.Attributes;

namespace com.calranex.cti.client
{
	public class CCNProvider : Provider
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void sp()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.calranex.cti.client.CCNException" })]
		public CCNProvider(CTITraceModule ctitm)
			: base(ctitm)
		{
		}

		[HideFromJava]
		static CCNProvider()
		{
			Provider.zj();
		}
	}
}
