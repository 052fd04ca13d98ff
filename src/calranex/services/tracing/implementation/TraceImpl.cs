/*
 * Base for trace objects bound to one TraceManagerImpl, a numeric severity type and an optional
 * sub-facility. Each println overload ends in println(mnemonic, text), which asks the subclass's
 * isEnabled first. Only if that is true does it format the line with CTQF and hand it, with the
 * type, to the manager for writing. getName maps the type to a severity label.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.services.tracing.implementation
{
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.services.tracing.Trace" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract partial class TraceImpl : java.lang.Object, Trace
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TraceManagerImpl traceManager;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int traceType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string subFacilityName;

		// Used by the println forms that take no mnemonic; setDefaultMnemonic replaces it.
		private string defaultMnemonic;

		// Initial capacity of the StringBuffer in CTQF; longer lines still fit because the buffer
		// grows.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int bufferCapacity;

		[HideFromReflection]
		public abstract bool isEnabled();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TraceImpl(TraceManagerImpl traceManagerImpl, string subFacility, int type)
		{
			defaultMnemonic = "UNK";
			bufferCapacity = 128;
			traceManager = traceManagerImpl;
			subFacilityName = subFacility;
			traceType = type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void println(string str1, string str2)
		{
			// The enabled check comes before formatting, so a disabled trace does no timestamp or
			// string building.
			if (isEnabled())
			{
				traceManager.I(CTQF(str1, str2), traceType);
			}
		}

		/// <summary>
		/// Formats a line as the time stamp, then " %", the module, "-" sub-facility (when set),
		/// "-" type, "-" mnemonic, ":" and the text, e.g.
		/// "May 26 14:41:46.537 PDT %TEST-TESTIMPL-5-UNK:Hello World".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string CTQF(string mnemonic, string str)
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer(bufferCapacity);
			traceManager.I(buffer);
			buffer.append(" %").append(traceManager.getName());
			if (subFacilityName != null)
			{
				buffer.append('-').append(subFacilityName);
			}
			buffer.append('-').append(traceType).append('-').append(mnemonic).append(':').append(str);
			return buffer.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void println(string str)
		{
			println(defaultMnemonic, str);
		}

		// Same as passing a null sub-facility name.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TraceImpl(TraceManagerImpl traceManagerImpl, int type)
			: this(traceManagerImpl, null, type)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void println(object obj)
		{
			println(java.lang.Object.instancehelper_toString(obj));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void println(string str, object obj)
		{
			println(str, java.lang.Object.instancehelper_toString(obj));
		}

		public string getName()
		{
			// Types 0 to 7 map to labels from EMERGENCIES down to DEBUGGING; any other value, such
			// as 9 or -1, is labelled INFORMATIONAL, while getType still returns the raw number.
			switch (traceType)
			{
			case 7:
				return "DEBUGGING";
			case 6:
				return "INFORMATIONAL";
			case 5:
				return "NOTIFICATION";
			case 4:
				return "WARNING";
			case 3:
				return "ERROR";
			case 2:
				return "CRITICAL";
			case 1:
				return "ALERTS";
			case 0:
				return "EMERGENCIES";
			default:
				return "INFORMATIONAL";
			}
		}

		public void setDefaultMnemonic(string str)
		{
			defaultMnemonic = str;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool I()
		{
			// Delegates to the manager, which asks its current writer manager, so the answer
			// follows any later setTraceWriterManager.
			return traceManager.I();
		}

		public virtual int getType()
		{
			return traceType;
		}

		public virtual string getSubFacility()
		{
			return subFacilityName;
		}
	}
}
