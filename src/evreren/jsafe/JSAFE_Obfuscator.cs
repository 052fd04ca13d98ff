using System;

using com.evreren.jsafe;

namespace com.evreren.jsafe
{
	public class JSAFE_Obfuscator : java.lang.Object
	{
		public JSAFE_Obfuscator()
		{
		}

		internal static void overwrite(System.Object obj)
		{
			// Unknown types match no case, so the object is left unchanged.
			int type = getDataType(obj);
			int i;
			switch (type)
			{
				case BYTE_ARRAY:
					// random is only created by setPower(true), so before that call the arrays are
					// zero-filled.
					if (random != null)
						random.nextBytes((byte[])obj);
					else
					{
						for (i = 0; i < ((byte[])obj).Length; i++)
							((byte[])obj)[i] = (byte)0x00;
					}
					break;
				case SHORT_ARRAY:
					if (random != null)
					{
						for (i = 0; i < ((short[])obj).Length; i++)
							((short[])obj)[i] = random.nextShort();
					}
					else
					{
						for (i = 0; i < ((short[])obj).Length; i++)
							((short[])obj)[i] = 0;
					}
					break;
				case INT_ARRAY:
					if (random != null)
					{
						for (i = 0; i < ((int[])obj).Length; i++)
							((int[])obj)[i] = random.nextInt();
					}
					else
					{
						for (i = 0; i < ((int[])obj).Length; i++)
							((int[])obj)[i] = 0;
					}
					break;
				case LONG_ARRAY:
					if (random != null)
					{
						for (i = 0; i < ((long[])obj).Length; i++)
							((long[])obj)[i] = random.nextLong();
					}
					else
					{
						for (i = 0; i < ((long[])obj).Length; i++)
							((long[])obj)[i] = 0;
					}
					break;
			}
		}

		/// <summary>
		/// A null item, which register returns for unsupported types, means the raw array is
		/// overwritten instead of going through item.destroy.
		/// </summary>
		internal static void deregisterOrOverwrite(System.Object data, ObfuscatorItem item)
		{
			if (item != null)
				deregister(data, item);
			else
				overwrite(data);
		}

		internal static ObfuscatorItem register(System.Object data)
		{
			int type = getDataType(data);
			if (type == JSAFE_Obfuscator.UNKNOWN_ARRAY)
				return null; 
			// The state flag is captured now. For example, an item registered before
			// setPower(true) receives false.
			return new ObfuscatorItem(data, type, state);
		}

		internal static System.Object copy(System.Object obj, ObfuscatorItem item)
		{
			// Uses the same lock as setPower, so the clone and the item copy run while state and
			// random cannot change.
			lock (typeof(JSAFE_Obfuscator))
			{
				if (obj == null)
					return null;
				int type = getDataType(obj);
				System.Object target;
				switch (type)
				{
					case BYTE_ARRAY:
						target = (byte[])((byte[])obj).Clone();
						break;
					case SHORT_ARRAY:
						target = (short[])((short[])obj).Clone();
						break;
					case INT_ARRAY:
						target = (int[])((int[])obj).Clone();
						break;
					case LONG_ARRAY:
						target = (long[])((long[])obj).Clone();
						break;
					default:
						// Unsupported types return null, just as null input does.
						return null; 
				}
	 
				if (item == null)
					return target;

				// The clone is passed to the item; without an item the plain clone is returned.
				item.copy(target);
	 
				return target;				
			}
		}

		internal static ObfuscatorItem getObfuscatorItem(System.Object obj)
		{
			return register(obj);
		}

		internal static void deregister(System.Object data, ObfuscatorItem item)
		{
			if (item == null)
				return;
			item.destroy();
		}

		protected internal static int getDataType(System.Object obj)
		{
			if (obj is byte[])
				return BYTE_ARRAY;
			if (obj is short[])
				return SHORT_ARRAY;
			if (obj is int[])
				return INT_ARRAY;
			if (obj is long[])
				return LONG_ARRAY;
			return UNKNOWN_ARRAY;
		}

		public static void setPower(bool b)
		{
			int newPower = (b == true) ? 1 : 0;
			lock (typeof(JSAFE_Obfuscator))
			{
				state = (newPower == 1) ? true : false;
				// The generator is built only on the first enabling call. setPower(false) clears
				// state but keeps it, so overwrite still uses random values.
				if (newPower == 1 && random == null)
				{
					JG_ChainDigestRandom.dlw();
					random = new JG_ChainDigestRandom(new JA_MD5Random(), false);

				}
			}
		}

		private static bool state = false;
		protected internal const int BYTE_ARRAY = 0;
		protected internal const int SHORT_ARRAY = 1;
		protected internal const int INT_ARRAY = 2;
		protected internal const int LONG_ARRAY = 3;
		protected internal const int UNKNOWN_ARRAY = 4;

		/// <summary>
		/// Null until setPower(true); overwrite checks it to choose between random values and
		/// zeros.
		/// </summary>
		protected internal static JG_ChainDigestRandom random = null;
	}
}
