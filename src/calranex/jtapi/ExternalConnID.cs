/*
 * Empty, stateless class whose instances carry only their object identity.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public class ExternalConnID : Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ExternalConnID()
		{
		}
	}
}
