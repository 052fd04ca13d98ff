/*
 * Integer codes for the login method: username or single sign-on.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace com.calranex.cti.client
{
	public class CTIAUTHENTICATIONTYPE : java.lang.Object
	{
		public const int AUTHTYPE_USERNAME = 0;

		public const int AUTHTYPE_SINGLE_SIGN_ON = 1;
	}
}
