/*
 * Checks the message protocol by sending every concrete message class through MessageOutputStream
 * and reading it back with MessageInputStream over in-memory byte streams, and by feeding the
 * reader hand-built or cut frames. Sample builds a value of any message type by filling its public
 * fields recursively from one counter, and AssertSame walks expected and actual values the same
 * way, naming the path of any field that differs.
 */
using System;
using System.Linq;
using System.Reflection;
using com.calranex.cti.protocol;
using Xunit;

namespace Calranex.Tests
{
	public class ProtocolTests
	{
		/// <summary>
		/// Counter shared by every Sample call in one test, so no two generated values come from
		/// the same step.
		/// </summary>
		private int next;

		/// <summary>
		/// Makes a value of the given type, recursing through arrays and public instance fields
		/// until it reaches ints, bools, strings or byte arrays.
		/// </summary>
		private object Sample(Type type)
		{
			next++;
			// Distinct, mostly large ints: for example next = 1 gives 999996 and next = 2 gives
			// 2000013.
			if (type == typeof(int)) return next * 1000003 - 7;
			if (type == typeof(bool)) return next % 2 == 0;
			// Every fifth call gives null so null strings are covered; the rest carry a non-ASCII
			// character to test encoding.
			if (type == typeof(string)) return next % 5 == 0 ? null : "s" + next + "\u00e9";
			// Checked before the general array case, so byte arrays get three fixed bytes,
			// including 0 and 255, rather than two sampled elements.
			if (type == typeof(byte[])) return new byte[] { (byte)next, 0, 255 };
			if (type.IsArray)
			{
				Array array = Array.CreateInstance(type.GetElementType(), 2);
				for (int i = 0; i < 2; i++) array.SetValue(Sample(type.GetElementType()), i);
				return array;
			}
			// The constructor is skipped; every public instance field is then set, so no
			// constructor logic is needed to build a message.
			object value = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance)) field.SetValue(value, Sample(field.FieldType));
			return value;
		}

		/// <summary>
		/// Compares field by field, failing with the field path such as
		/// "FailureResponse.description" or "X.items[1]".
		/// </summary>
		private static void AssertSame(object expected, object actual, string path)
		{
			// Null, strings and primitives end the recursion; Equals also catches a null on only
			// one side.
			if (expected == null || expected is string || expected.GetType().IsPrimitive)
			{
				Assert.True(Equals(expected, actual), path + ": " + expected + " != " + actual);
				return;
			}
			Assert.Equal(expected.GetType(), actual?.GetType());
			if (expected is Array array)
			{
				Assert.Equal(array.Length, ((Array)actual).Length);
				for (int i = 0; i < array.Length; i++) AssertSame(array.GetValue(i), ((Array)actual).GetValue(i), path + "[" + i + "]");
				return;
			}
			foreach (FieldInfo field in expected.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				AssertSame(field.GetValue(expected), field.GetValue(actual), path + "." + field.Name);
		}

		private static MessageInputStream Reader(byte[] bytes) => new MessageInputStream(new java.io.ByteArrayInputStream(bytes));

		[Fact]
		public void EveryMessageClassCrossesTheStreamWithItsFieldsIntact()
		{
			// Finds the message classes by reflection, so a new class in the namespace is covered
			// without changing this test.
			Type[] types = typeof(Message).Assembly.GetTypes()
				.Where(t => t.IsSubclassOf(typeof(Message)) && !t.IsAbstract && t.Namespace == typeof(Message).Namespace).ToArray();
			// Guards against the reflection query matching nothing, which would let the test pass
			// with no messages checked.
			Assert.True(types.Length > 50);
			object[] sent = types.Select(Sample).ToArray();
			var bytes = new java.io.ByteArrayOutputStream();
			var output = new MessageOutputStream(bytes);
			// All messages go back to back onto one stream, so each frame must end exactly where
			// the next one starts.
			foreach (Message message in sent) output.write(message);
			output.flush();
			MessageInputStream input = Reader(bytes.toByteArray());
			foreach (object message in sent) AssertSame(message, input.readMessage(), message.GetType().Name);
			// One read past the last frame must end with EOF rather than a partial or invented
			// message.
			Assert.Throws<java.io.EOFException>(() => input.readMessage());
		}

		[Fact]
		public void AnUnknownMessageIdIsSkippedAndTheNextFrameReads()
		{
			var bytes = new java.io.ByteArrayOutputStream();
			// A hand-built frame: a four-byte big-endian length of 6, then a message id of
			// 0x12345678 and two payload bytes, six bytes after the length.
			bytes.write(new byte[] { 0, 0, 0, 6, 0x12, 0x34, 0x56, 0x78, 9, 9 });
			new MessageOutputStream(bytes).write(new FailureResponse(7, -1914896383, "stream termination"));
			MessageInputStream input = Reader(bytes.toByteArray());
			// The exception carries the unknown id, read from the four bytes after the length.
			Assert.Equal(0x12345678, Assert.Throws<UnknownMessageException>(() => input.readMessage()).getMessageID());
			// Reading this frame correctly shows the reader consumed exactly the six bytes of the
			// unknown frame.
			var failure = (FailureResponse)input.readMessage();
			Assert.Equal(new object[] { 7, -1914896383, "stream termination" }, new object[] { failure.sequenceNumber, failure.result, failure.description });
		}

		[Fact]
		public void TruncatedFramesRaiseDeserializationException()
		{
			var bytes = new java.io.ByteArrayOutputStream();
			new MessageOutputStream(bytes).write(new ProviderGetSingleDeviceAndLinesRequest(3, "SEP0001"));
			// One complete frame; its first four bytes hold the length.
			byte[] frame = bytes.toByteArray();
			// The stream ends before the frame does.
			Assert.Contains("truncated frame", Assert.Throws<DeserializationException>(() => Reader(frame.Take(frame.Length - 2).ToArray()).readMessage()).toString());
			// The frame's own length ends inside a field.
			byte[] shortFrame = frame.Take(frame.Length - 2).ToArray();
			// Lowers the length's low byte by the two removed bytes, so the frame fits the stream
			// but its declared body ends inside deviceName.
			shortFrame[3] -= 2;
			var ex = Assert.Throws<DeserializationException>(() => Reader(shortFrame).readMessage());
			// The message must name the field being read and its offset, so a maintainer can find
			// which field overran.
			Assert.Contains("field public java.lang.String com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesRequest.deviceName at offset 8", ex.toString());
		}
	}
}
