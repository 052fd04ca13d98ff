/// <summary>
/// Provides small command-line entry points around a JTAPI client library. The version subclass
/// adds a product label in front of the base version text. Its main chooses what to print from the
/// first argument: the version, help, the loaded jtapi.ini parameters, or manifest-style attribute
/// lines. The default peer class only inherits its base peer. Two utilities pass a string argument
/// through CCMEncryption, one for hex password encryption and one for a SHA text hash. Each prints
/// the result and can also write it to a file named by the second argument.
/// </summary>
public class CalranexJtapiVersion : com.calranex.cti.util.Version
{
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public  CalranexJtapiVersion()
	{
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public sealed override System.String toString()
	{
		// The text is the base version string with a product prefix, for example "Calranex JTAPI
		// version " followed by what Version.toString returns.
		return new java.lang.StringBuffer().append("Calranex JTAPI version ").append(base.toString()).toString();
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static new void  main(System.String[] strarr)
	{
		// With no arguments only the version line is printed. Otherwise only the first argument is
		// examined, and by prefix, so "-help" matches "-h" and "-verbose" matches "-v". An
		// argument that matches none of the prefixes prints nothing at all.
		if (strarr.Length == 0)
		{
			java.lang.System.@out.println(new CalranexJtapiVersion());
		}
		else if (java.lang.String.instancehelper_startsWith(strarr[0], "-h"))
		{
			java.lang.System.@out.println("\n");
			java.lang.System.@out.println(new CalranexJtapiVersion());
			java.lang.System.@out.println("");
			java.lang.System.@out.println("Usage: jview CalranexJtapiVersion [options]  *OR*  java CalranexJtapiVersion [options]");
			java.lang.System.@out.println("");
			java.lang.System.@out.println("Options:");
			java.lang.System.@out.println("\t-h\tdisplay help");
			java.lang.System.@out.println("\t-v\tdisplay the Calranex JTAPI version");
			java.lang.System.@out.println("\t-p\tdisplay the jtapi.ini parameters for the current version");
		}
		else if (java.lang.String.instancehelper_startsWith(strarr[0], "-v"))
		{
			java.lang.System.@out.println(new CalranexJtapiVersion());
		}
		else if (java.lang.String.instancehelper_startsWith(strarr[0], "-p"))
		{
			// load is called before save so that save writes the loaded parameters, not a freshly
			// constructed set, to standard output below the separator line.
			com.calranex.jtapi.JTAPIProperties jTAPIProperties = new com.calranex.jtapi.JTAPIProperties();
			jTAPIProperties.load();
			java.lang.System.@out.println("\n--------------------------------------");
			jTAPIProperties.save(java.lang.System.@out);
		}
		else if (java.lang.String.instancehelper_startsWith(strarr[0], "-m"))
		{
			java.lang.System.@out.println("Specification-Title: JTAPI");
			java.lang.System.@out.println("Specification-Version: 1.2");
			java.lang.System.@out.println("Specification-Vendor: Sun Microsystems, Inc..");
			java.lang.System.@out.println("Implementation-Title: CalranexJtapiClient");
			// This line uses the plain base Version rather than the subclass, so the
			// implementation version carries no product prefix.
			java.lang.System.@out.println(new java.lang.StringBuffer().append("Implementation-Version: ").append(new com.calranex.cti.util.Version().toString()).toString());
			java.lang.System.@out.println("Implementation-Vendor: Calranex Systems, Inc.");
		}
	}
}

/// <summary>
/// Declares no members of its own, so all behaviour comes from CalranexJtapiPeerImpl.
/// </summary>
public class DefaultJtapiPeer : com.calranex.jtapi.CalranexJtapiPeerImpl
{
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public  DefaultJtapiPeer()
	{
	}
}

namespace com.calranex.ccm.security
{
	
	public class EncryptString : java.lang.Object
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  EncryptString()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static new void  main(System.String[] args)
		{
			// A null or empty argument array prints the usage line and returns before any
			// encryption object is created.
			if (args == null || args.Length < 1)
			{
				java.lang.System.@out.println("USAGE: java com.calranex.ccm.security.EncryptString <input string> [output file]");
				return ;
			}
			System.String plainStringStr = args[0];
			System.String outputFileStr = null;
			if (args.Length > 1)
			{
				outputFileStr = args[1];
			}
			CCMEncryption myEnc = new CCMEncryption(null);
			java.io.FileOutputStream fout = null;
			java.io.PrintStream pw = null;
			try
			{
				// The encrypted text goes to standard output before the file is opened, so it is
				// shown even if creating or writing the output file throws.
				System.String encryptedStr = myEnc.encryptPasswordHex(plainStringStr);
				java.lang.System.@out.println(encryptedStr);
				if (outputFileStr != null)
				{
					fout = new java.io.FileOutputStream(outputFileStr);
					pw = new java.io.PrintStream(fout);
					pw.println(encryptedStr);
					pw.close();
				}
			}
			catch (System.Exception e)
			{
				// Exceptions that map to java.lang.Exception are reported as a stack trace and
				// swallowed, so main returns normally. Anything that does not map is rethrown
				// unchanged.
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if ((System.Object) ex == null)
				{
					throw ;
				}
				java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
			finally
			{
				// Closing runs in finally so the file handle is released even when writing throws.
				// The print stream is closed before the file stream it wraps. A failure while
				// closing is also printed rather than propagated.
				try
				{
					if (pw != null)
					{
						pw.close();
					}
					if (fout != null)
					{
						fout.close();
					}
				}
				catch (System.Exception e)
				{
					java.lang.Exception e1 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if ((System.Object) e1 == null)
					{
						throw ;
					}
					java.lang.Throwable.instancehelper_printStackTrace(e1);
				}
			}
		}
	}
	
	public class HashString : java.lang.Object
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  HashString()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static new void  main(System.String[] args)
		{
			if (args == null || args.Length < 1)
			{
				java.lang.System.@out.println("USAGE: java com.calranex.ccm.security.HashString <input string> [output file]");
				return ;
			}
			System.String plainStringStr = args[0];
			System.String outputFileStr = null;
			if (args.Length > 1)
			{
				outputFileStr = args[1];
			}
			// Same flow as EncryptString, except that the input is hashed with SHA rather than
			// encrypted.
			CCMEncryption myEnc = new CCMEncryption(null);
			java.io.PrintStream pw = null;
			java.io.FileOutputStream fout = null;
			try
			{
				System.String hashedString = myEnc.HashTextSHAString(plainStringStr);
				java.lang.System.@out.println(hashedString);
				if (outputFileStr != null)
				{
					fout = new java.io.FileOutputStream(outputFileStr);
					pw = new java.io.PrintStream(fout);
					// The stream is not closed inside the try block here, so the finally block is
					// the only place where it is closed and its output flushed to the file.
					pw.println(hashedString);
				}
			}
			catch (System.Exception e)
			{
				// As in EncryptString, a mapped exception is printed and swallowed, and any other
				// exception is rethrown.
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if ((System.Object) ex == null)
				{
					throw ;
				}
				java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
			finally
			{
				try
				{
					if (pw != null)
					{
						pw.close();
					}
					if (fout != null)
					{
						fout.close();
					}
				}
				catch (System.Exception e)
				{
					java.lang.Exception e1 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if ((System.Object) e1 == null)
					{
						throw ;
					}
					java.lang.Throwable.instancehelper_printStackTrace(e1);
				}
			}
		}
	}
}
