/*
 * Keeps a process-wide list of registered trace modules and hands out a new TraceManagerImpl for
 * each registration. Every registerModule overload ends in the three-argument one. That overload
 * appends the module to the shared list under the list's lock, then builds a manager named after
 * the module's trace module name, with optional sub-facility names and a writer manager. The
 * one-argument form supplies a fresh TraceWriterManagerImpl.
 */
using System.Runtime.CompilerServices;
using com.calranex.cti.util;
using IKVM.Attributes;

namespace com.calranex.services.tracing
{
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class TraceManagerFactory : java.lang.Object
	{
		/// <summary>
		/// Shared by all callers; after the static constructor, every access in this class locks on
		/// the list itself.
		/// </summary>
		internal static ArrayList modules;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dic()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static TraceManager registerModule(TraceModule tm, TraceWriterManager twm)
		{
			return registerModule(tm, null, twm);
		}

		/// <summary>
		/// Registering the same module twice appends it twice and returns a second, separate
		/// manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static TraceManager registerModule(TraceModule tm, string[] strarr, TraceWriterManager twm)
		{
			lock (modules)
			{
				modules.addElement(tm);
			}
			global::com.calranex.services.tracing.implementation.TraceManagerImpl.din();
			return new global::com.calranex.services.tracing.implementation.TraceManagerImpl(tm.getTraceModuleName(), strarr, twm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TraceManagerFactory()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static TraceManager registerModule(TraceModule tm)
		{
			return registerModule(tm, new global::com.calranex.services.tracing.implementation.TraceWriterManagerImpl());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static global::java.util.Enumeration getModules()
		{
			lock (modules)
			{
				return modules.elements();
			}
		}

		static TraceManagerFactory()
		{
			modules = new ArrayList();
		}
	}
}
