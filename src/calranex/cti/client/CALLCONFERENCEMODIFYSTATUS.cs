/*
 * Integer codes for how a conference's party list changed: a party was added, removed or updated.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace com.calranex.cti.client
{
	public class CALLCONFERENCEMODIFYSTATUS : java.lang.Object
	{
		public const int PARTYADDED = 1;

		public const int PARTYREMOVED = 2;

		public const int PARTYUPDATED = 3;
	}
}
