using System.Runtime.CompilerServices;

using java.lang;

namespace com.calranex.cti.util {
	/// <summary>
	/// Converts 32-bit ints to and from four bytes, big-endian as unswapped and little-endian as
	/// swapped.
	/// </summary>
	public abstract class Endian: Object {
		// Converts an int into an array
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void toSwappedArray(int i1, byte[] barr, int i2)
		{
			if (i1 != 0)
				i1 = swappedValue(i1);
            toUnswappedArray(i1, barr, i2);
		} 

		// Converts an array into an int
		public static int fromSwappedArray(byte[] barr, int i)
		{
			int value = 0;
			// The four bytes are read little-endian, lowest address first, into the low byte.
			value |= barr[i++];
			value |= barr[i++] << 8;
			value |= barr[i++] << 16;
			value |= barr[i] << 24;
			return value;
		}

		// Converts an int into an array
		public static void toUnswappedArray(int i1, byte[] barr, int i2)
		{
			if (i1 == 0)
			{
				barr[i2++] = 0;
				barr[i2++] = 0;
				barr[i2++] = 0;
				barr[i2++] = 0;
			}
			else
			{
				barr[i2++] = (byte) (i1 >> 24);
				barr[i2++] = (byte) (i1 >> 16);
				barr[i2++] = (byte) (i1 >> 8);
				barr[i2] = (byte) i1;
			}
		}

		// Primitive methods
		public static int swappedValue(int i)
		{
			// Reverses the byte order: 0x11223344 becomes 0x44332211. The unsigned shift keeps the
			// sign bit from spreading into the low byte.
			return (int) ((uint) i >> 24) | i >> 8 & 65280 | i << 8 & 16711680 | i << 24;
		}

		// Constructor. Not much use really..
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Endian() {}

		// Converts an array into an int
		public static int fromUnswappedArray(byte[] barr, int i)
		{
			int value = 0;
			// Starts at the last byte, the least significant, and works back to the most
			// significant.
			i += 3;
			value |= barr[i--];
			value |= barr[i--] << 8;
			value |= barr[i--] << 16;
			value |= barr[i] << 24;
			return value;
		}
	}
}
