/*
 * Terminal event carrying which button was pressed on a terminal, as an int set at construction
 * and never changed afterward. Two constructors exist: one takes an explicit id for TermEvImpl,
 * the other fills that id in itself.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermButtonPressedEv"
	})]
	public sealed class CalranexTermButtonPressedEvImpl : TermEvImpl, CalranexTermButtonPressedEv, CalranexTermEv, CalranexEv, Ev, TermEv
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int buttonPressed;

		// Forwards 101 as the id given to TermEvImpl, whereas the RTP terminal events here pass
		// 100.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexTermButtonPressedEvImpl(TerminalImpl terminal, int i) : this(terminal, 101, i)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void crb()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexTermButtonPressedEvImpl(TerminalImpl terminal, int id, int i) : base("CalranexTermButtonPressedEv", terminal, id)
		{
			this.buttonPressed = i;
		}

		public int getButtonPressed()
		{
			return this.buttonPressed;
		}

		// Returns the same number whichever id the constructor received.
		public sealed override int getID()
		{
			return 1073745936;
		}

		[HideFromJava]
		static CalranexTermButtonPressedEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
