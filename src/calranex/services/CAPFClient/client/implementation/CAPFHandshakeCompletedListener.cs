/*
 * Receives the SSL handshake-completed callback from javax.net.ssl and, only when CAPF debug
 * tracing is on, writes the event text to the debug trace; it keeps no state and changes nothing
 * else.
 */
namespace com.calranex.services.CAPFClient.client.implementation
{
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using javax.net.ssl;
	
	
	[Implements(new string[]{"javax.net.ssl.HandshakeCompletedListener"})]
	[SourceFile("CTQF")]
	public class CAPFHandshakeCompletedListener : java.lang.Object, HandshakeCompletedListener
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CAPFHandshakeCompletedListener() : base()
		{
		}		
		
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void  handshakeCompleted(HandshakeCompletedEvent hce)
		{
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(" CAPFHandshakeCompletedListener:handshakeCompleted : ").append((object) hce).toString());
			}
		}
	}
}
