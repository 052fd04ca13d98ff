using System.Runtime.CompilerServices;

namespace com.calranex.cti.protocol
{
	/// <summary>A request from the client, numbered by the provider's sequence factory.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class Request : Message
	{
		public int sequenceNumber;

		protected Request(int seq)
		{
			sequenceNumber = seq;
		}
	}

	/// <summary>The answer to the request of the same sequence number; result 0 is success.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class Response : Message
	{
		public int sequenceNumber;

		public int result;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class FailureResponse : Response
	{
		public string description;

		public FailureResponse(int seq, int result, string description)
		{
			sequenceNumber = seq;
			this.result = result;
			this.description = description;
		}
	}

	/// <summary>An unsolicited message from the server.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class Event : Message
	{
		public string toShortString()
		{
			return GetType().Name;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class ProviderEvent : Event
	{
	}

	/// <summary>An event on the device of this handle.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class DeviceEvent : Event
	{
		public int deviceCallManagerID;

		public int deviceID;
	}

	/// <summary>An event on the line of this handle.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class LineEvent : Event
	{
		public int lineCallManagerID;

		public int lineID;
	}

	/// <summary>An event on the call leg of this handle, on its line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class CallEvent : LineEvent
	{
		public int callCallManagerID;

		public int callLegID;
	}

	/// <summary>Sent by either side when it has sent nothing else for a while.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class Heartbeat : Message
	{
	}

	/// <summary>A frame whose message ID no class is registered for; the stream goes on.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class UnknownMessageException : DeserializationException
	{
		private readonly int messageID;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnknownMessageException(int id)
			: base(new java.lang.StringBuffer().append("unknown message ID ").append(id).toString())
		{
			messageID = id;
		}

		public int getMessageID()
		{
			return messageID;
		}
	}
}
