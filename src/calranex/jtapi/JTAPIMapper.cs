/*
 * Translates numeric cause and counter codes from one code set into another through fixed switch
 * tables, returning 0 or 100 for codes a table does not list. getCallCtrlEvCause puts one override
 * in front of getJtapiCause. getJtapiExceptionCauseFromCallCtlCause accepts 103 and 203, which are
 * values those two methods can return, so their outputs can be passed straight into it.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public class JTAPIMapper : global::java.lang.Object
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static int getJtapiExceptionCauseFromCallCtlCause(int i)
		{
			// Only 103 and 203 are recognised; any other input, including 0, yields 0.
			switch (i)
			{
			case 103: 
				return -1897005055;
			
			case 203: 
				return -1897005054;
			
			}
			return 0;
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static int mapStatsCounter(int statsCounter)
		{
			// Five counters map to 501 through 505 in a fixed order, so for example 9 gives 503;
			// any other value gives 0.
			switch (statsCounter)
			{
			case 7: 
				return 501;
			
			case 6: 
				return 502;
			
			case 9: 
				return 503;
			
			case 11: 
				return 504;
			
			case 13: 
				return 505;
			
			}
			
			return 0;
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static int mapCallControlCause(int reason)
		{
			// Several inputs share a result: 8 and 10 both give 8, and 1 and 14 both give 1, so
			// this mapping cannot be reversed to a single input; unlisted reasons give 0.
			switch (reason)
			{
			
			case 2: 
				return 9;
			
			case 3: 
				return 6;
			
			case 8:  case 10: 
				return 8;
			
			case 1: 
				return 1;
			
			case 9: 
				return 2;
			
			case 6: 
				return 3;
			
			case 14: 
				return 1;
			
			case 17: 
				return 17;
			
			case 18: 
				return 18;
			}
			return 0;
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static int mapProviderCause(int condition)
		{
			// Only 257 is translated, to 507; every other condition gives 0.
			switch (condition)
			{
			case 257: 
				return 507;
			}
			
			return 0;
		}

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static int getJtapiCause(int i)
		{
			// Groups inputs into the result classes 4, 17, 18 and 101 to 109, so for example 20
			// and 1073741842 both give 18.
			switch (i)
			{
			case -1593835503:
			case 17:
			case 1174405137:
			case 1258291217:
			case 1291845649:
				return 17;
			
			case 18:
			case 20:
			case 1073741842:
				return 18;
			
			case 4:
				return 4;
			
			case 53:
			case 100:
			case 102:
			case 111:
			case 150995046:
			case 1476395110:
				return 101;
			
			case 122:
			case 123:
				return 102;
			
			case -1560281087:
			case 1:
			case 3:
			case 22:
			case 25:
			case 27:
			case 28:
			case 83886081:
			case 184549398:
			case 1107296281:
			case 1124073497:
			case 1140850716:
			case 1157627905:
				return 103;
			
			case 6:
				return 104;
			
			case 44:
			case 47:
			case 49:
			case 50:
				return 107;
			
			case 34:
			case 42:
			case 125:
				return 108;
			
			case 2:
			case 29:
			case 38:
			case 41:
			case 16777257:
			case 1090519081:
			case 1409286185:
			case 1442840614:
			case 1459617833:
				return 109;
			
			// These labels share the default branch, so they and every unlisted value, such as 5,
			// return 100.
			case -1577058283:
			case -1543503841:
			case 0:
			case 7:
			case 16:
			case 19:
			case 21:
			case 26:
			case 30:
			case 31:
			case 43:
			case 54:
			case 57:
			case 58:
			case 63:
			case 65:
			case 66:
			case 69:
			case 70:
			case 79:
			case 81:
			case 82:
			case 83:
			case 84:
			case 85:
			case 86:
			case 88:
			case 90:
			case 91:
			case 95:
			case 96:
			case 97:
			case 98:
			case 99:
			case 101:
			case 127:
			case 262144:
			case 393216:
			case 458752:
			case 33554453:
			case 50331669:
			case 67108885:
			case 100663359:
			case 117440591:
			case 134217749:
			case 201326719:
			case 234881151:
			case 251658367:
			case 268435535:
			case 285212799:
			case 352321663:
			case 369098879:
			case 402653311:
			case 1191182367:
			case 1207959583:
			case 1426063439:
			case 1493172351:
			case 1509949567:
			default: 
				return 100;
			}

		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static int getCallCtrlEvCause(int i)
		{
			// Overrides one case before delegating: 17 gives 203 here where getJtapiCause would
			// give 17, while 20 falls through and still gives 18.
			switch (i)
			{
			
			case 17: 
				return 203;
			}
			return getJtapiCause(i);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JTAPIMapper()
		{
		}
	}
}
