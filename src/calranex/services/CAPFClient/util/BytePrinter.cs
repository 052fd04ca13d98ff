/*
 * Renders byte arrays as uppercase hexadecimal text, either as one unbroken string or as a dump
 * with 16 bytes per row, using the digit table filled by the static constructor.
 */
namespace com.calranex.services.CAPFClient.util
{
	using System;
	
	public abstract class BytePrinter:System.Object
	{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.String getStringFromBytes(byte[] barr)
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			int i = 0;
			while (i < barr.Length)
			{
				// The sign-extended shift plus the 0xF mask gives the high nibble in 0..15; for
				// 0xAB the sbyte is -85, -85 >> 4 is -6, and -6 & 0xF is 10, giving 'A'.
				int hb = ((sbyte) barr[i] >> 4) & 0xF;
				int lb = ((sbyte) barr[i]) & 0xF;
                sb.append(hex_char[hb]);
                sb.append(hex_char[lb]);
				
				i++;
			}
			return sb.toString();
		}
		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.String getString(byte[] barr)
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("\n Bytes:");
			int i = 0;
			while (i < barr.Length)
			{
				// A line break comes before bytes 0, 16, 32 and so on, and an extra space before
				// every fourth byte, so each row holds four groups of four.
				if (i % 16 == 0)
					sb.append('\n');
				if (i % 4 == 0)
					sb.append(' ');
				int hb = ((sbyte) barr[i] >> 4) & 0xF;
				int lb = ((sbyte) barr[i]) & 0xF;
                sb.append(hex_char[hb]);
                sb.append(hex_char[lb]);
				
				sb.append(' ');
				i++;
			}
			sb.append('\n');
			return sb.toString();
		}
		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BytePrinter()
		{
		}
		
		static BytePrinter()
		{
			hex_char = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
		}
		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.String getString(byte b)
		{
			int i = b;
			// A single byte 0x0A yields "\n Bytes:\n 0A \n".
			byte[] barr = new byte[]{(byte) i};
			return com.calranex.services.CAPFClient.util.BytePrinter.getString(barr);
		}
		private static char[] hex_char;
	}
}
