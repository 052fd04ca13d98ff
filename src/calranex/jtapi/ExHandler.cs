/*
 * Writes a caught exception to the provider's debug trace and then rethrows the same object. Each
 * exception type has its own handle overload, so each can declare its own Throws type for Java
 * callers. Every overload builds a line of the form "[source]TypeName caught: message" and then
 * throws, so a call to handle never returns normally. The provider given to the constructor is
 * dereferenced on every call.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class ExHandler : Object
	{
		/// <summary>
		/// Receives every trace line and is set once by the constructor.
		/// </summary>
		internal ProviderImpl provider;
		
		/// <summary>
		/// Throws declares the Java-visible exception type; the body itself only logs the exception
		/// and rethrows it.
		/// </summary>
		[Throws(new string[]
		{
			"com.calranex.jtapi.LineOpenFailedException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, LineOpenFailedException actual)
		{
			// The source is appended through its string form, so its toString decides how the
			// origin appears, and a null source prints as null.
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]LineOpenFailedException caught: ").append(actual.getMessage()).toString());
			// Rethrowing the same instance keeps its type and message for the caller.
			throw actual;
		}
		
		[Throws(new string[]
		{
			"javax.telephony.PlatformException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, PlatformExceptionImpl actual)
		{
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]PlatformExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
		
		[Throws(new string[]
		{
			"javax.telephony.InvalidStateException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, InvalidStateExceptionImpl actual)
		{
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]InvalidStateExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
		
		[Throws(new string[]
		{
			"javax.telephony.ResourceUnavailableException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, ResourceUnavailableExceptionImpl actual)
		{
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]ResourceUnavailableExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
		
		[Throws(new string[]
		{
			"com.calranex.jtapi.extensions.CalranexRegistrationException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, CalranexRegistrationExceptionImpl actual)
		{
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]CalranexRegistrationExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
		
		[Throws(new string[]
		{
			"javax.telephony.InvalidArgumentException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, InvalidArgumentExceptionImpl actual)
		{
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]InvalidArgumentExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
		
		[Throws(new string[]
		{
			"com.calranex.jtapi.extensions.CalranexUnregistrationException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, CalranexUnregistrationExceptionImpl actual)
		{
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]CalranexUnregistrationExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
		
		[Throws(new string[]
		{
			"javax.telephony.InvalidPartyException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, InvalidPartyExceptionImpl actual)
		{
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]InvalidPartyExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
		
		[Throws(new string[]
		{
			"javax.telephony.PrivilegeViolationException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, PrivilegeViolationExceptionImpl actual)
		{
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]PrivilegeViolationExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
		
		/// <summary>The same for an exception whose caller only knows it as a java.lang.Exception.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, Exception actual)
		{
			// Unlike the typed overloads, the class name is read at run time, so a subclass is
			// logged under its own name.
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]").append(java.lang.Object.instancehelper_getClass(actual).getName()).append(" caught: ").append(actual.getMessage()).toString());
			// C# overload resolution picks a typed overload when the argument's static type
			// matches one, so this version only receives the other cases.
			throw actual;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ExHandler(ProviderImpl provider)
		{
			this.provider = provider;
		}
		
		[Throws(new string[]
		{
			"javax.telephony.ProviderUnavailableException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void handle(object source, ProviderUnavailableExceptionImpl actual)
		{
			// Same log-then-rethrow pattern as the other typed overloads.
			this.provider.jtapiDebugTrace(new StringBuffer().append("[").append(source).append("]ProviderUnavailableExceptionImpl caught: ").append(actual.getMessage()).toString());
			throw actual;
		}
	}
}
