/*
 * Represents a call as four integer ids. equals compares all four ids, while hashCode uses only
 * callId, which stays consistent because equal handles share callId. toCallID and toString carry
 * only managerId and callId, so handles that differ only in thirdId or fourthId look the same
 * there.
 */
namespace com.calranex.cti.client.implementation
{
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class CallHandle : global::java.lang.Object
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal int managerId;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal int callId;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal int thirdId;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal int fourthId;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CallHandle(int managerId, int callId, int thirdId, int fourthId)
		{
			this.managerId = managerId;
			this.callId = callId;
			this.thirdId = thirdId;
			this.fourthId = fourthId;
		}
		public sealed override bool equals(object obj)
		{
			if (obj != null && obj is CallHandle)
			{
				CallHandle callHandle = (CallHandle)obj;
				// The ternary maps any mismatch to 0, so the result is true only when all four ids
				// match.
				return (callId != callHandle.callId || managerId != callHandle.managerId || thirdId != callHandle.thirdId || fourthId != callHandle.fourthId ? 0 : 1) != 0;
			}
			return false;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal global::com.calranex.cti.client.CCNCallID toCallID()
		{
			return new global::com.calranex.cti.client.CCNCallID(managerId, callId);
		}
		/// <summary>
		/// The parameterless form gives a handle whose four ids are all zero.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CallHandle()
			: this(0, 0, 0, 0)
		{
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// Ids 3, 7, 1, 2 print as "(3,7)".
			return new global::java.lang.StringBuffer().append("(").append(managerId).append(",").append(callId).append(")").toString();
		}
		public sealed override int hashCode()
		{
			// Handles that differ only in managerId, thirdId or fourthId share a hash bucket.
			return callId;
		}
	}
}
