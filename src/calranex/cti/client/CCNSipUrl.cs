/*
 * Mutable SIP URL record of user, host, port, transport type and URL type. The empty constructor
 * leaves null strings and zero numbers for callers to fill in.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public class CCNSipUrl : java.lang.Object
	{
		public string user;

		public string host;

		public int port;

		public int transPortType;

		public int urlType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNSipUrl(string str1, string str2, int i1, int i2, int i3)
		{
			user = str1;
			host = str2;
			port = i1;
			transPortType = i2;
			urlType = i3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNSipUrl()
		{
		}
	}
}
