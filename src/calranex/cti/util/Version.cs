/*
 * Builds the version strings once, in the static constructor, and exposes them together with the
 * separate number parts through instance getters. Both strings come from one buffer, so getVersion
 * and toString agree; main prints either the full string alone or three manifest-style lines.
 */
using System;

namespace com.calranex.cti.util
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public class Version : java.lang.Object
	{
		private static string fullVersion;

		private static string versionNumber;

		static Version()
		{
			{
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
				stringBuffer.append(9);
				stringBuffer.append('.');
				stringBuffer.append(1);
				stringBuffer.append('(');
				stringBuffer.append(1);
				stringBuffer.append('.');
				stringBuffer.append(10000);
				stringBuffer.append(')');
				stringBuffer.append('-');
				stringBuffer.append(4);
				// Snapshot taken before the description is appended, so this holds
				// "9.1(1.10000)-4", in the pattern major.minor(revision.build)-extended.
				global::com.calranex.cti.util.Version.versionNumber = stringBuffer.toString();
				// The same buffer keeps growing after the snapshot, and the description is added
				// with a leading space only when it is non-empty, giving "9.1(1.10000)-4 Release".
				if (!global::java.lang.String.instancehelper_equals("Release", ""))
				{
					stringBuffer.append(' ');
					stringBuffer.append("Release");
				}
				global::com.calranex.cti.util.Version.fullVersion = stringBuffer.toString();
			}
		}

		public static void cka()
		{
		}

		public Version()
		{
		}

		public int getExtendedBuildNumber()
		{
			return 4;
		}

		public int getMajorVersion()
		{
			return 9;
		}

		public int getMinorVersion()
		{
			return 1;
		}

		public int getRevisionNumber()
		{
			return 1;
		}

		public int getBuildNumber()
		{
			return 10000;
		}

		public string getBuildDescription()
		{
			return "Release";
		}

		public string getVersionName()
		{
			return "Calranex JTAPI ";
		}

		public string getVersion()
		{
			return global::com.calranex.cti.util.Version.versionNumber;
		}

		public override string toString()
		{
			return global::com.calranex.cti.util.Version.fullVersion;
		}

		public static void main(string[] strarr)
		{
			// With no arguments, println calls toString and prints only the full version; with
			// arguments, only the first one is used, as the title.
			if (strarr.Length == 0)
			{
				global::java.lang.System.@out.println(new global::com.calranex.cti.util.Version());
			}
			else
			{
				global::java.lang.System.@out.println("Implementation-Title: " + strarr[0]);
				global::java.lang.System.@out.println("Implementation-Version: " + new global::com.calranex.cti.util.Version().toString());
				global::java.lang.System.@out.println("Implementation-Vendor: Calranex Systems, Inc.");
			}
		}
	}
}
