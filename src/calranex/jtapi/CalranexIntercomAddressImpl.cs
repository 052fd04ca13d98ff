/*
 * Wraps a line object from the CTI client so an address can set, clear, read and dial its intercom
 * target. Setting, clearing and connecting first check that the address is in service and then
 * call the line. Any Java exception they throw is turned into a JTAPI exception and passed to the
 * provider's exception handler instead of being thrown directly. The getters read straight from
 * the line, so they reflect whichever line setLine or updateLine stored last.
 */
namespace com.calranex.jtapi
{
	using InvalidArgumentException = javax.telephony.InvalidArgumentException;

	using InvalidPartyException = javax.telephony.InvalidPartyException;

	using InvalidStateException = javax.telephony.InvalidStateException;

	using PlatformException = javax.telephony.PlatformException;

	using PrivilegeViolationException = javax.telephony.PrivilegeViolationException;

	using ResourceUnavailableException = javax.telephony.ResourceUnavailableException;

	using CalranexIntercomAddress = com.calranex.jtapi.extensions.CalranexIntercomAddress;

	using CalranexAddress = com.calranex.jtapi.extensions.CalranexAddress;

	public class CalranexIntercomAddressImpl : IntraProviderAddress, CalranexIntercomAddress, CalranexAddress, javax.telephony.Address, com.calranex.jtapi.extensions.CalranexObjectContainer
	{
		public CalranexIntercomAddressImpl(string str1, string str2, ProviderImpl pi, com.calranex.cti.client.ICCNLine iccnl) : base(str1, str2, pi)
		{
			this.iccnLine = null;
			this.iccnLine = iccnl;
		}

		/// <summary>
		/// Has the same effect as setLine. The line is replaced with no check.
		/// </summary>
		public void updateLine(com.calranex.cti.client.ICCNLine iccnl)
		{
			this.setLine(iccnl);
		}

		public void setLine(com.calranex.cti.client.ICCNLine iccnl)
		{
			this.iccnLine = iccnl;
		}

		/// <summary>
		/// Sends the three strings to the line. A failure is logged with the provider first and
		/// then mapped to JTAPI exceptions for the handler.
		/// </summary>
		public void setIntercomTarget(string str1, string str2, string str3)
		{
			this.assertInService();
			try
			{
				this.iccnLine.setIntercomInfo(str1, str2, str3);
			}
			catch (System.Exception e)
			{
				// MapException gives null when the caught exception does not map to a
				// java.lang.Exception, and that case is rethrown unchanged.
				java.lang.Exception exception = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (exception == null)
				{
					throw;
				}
				this.provider.logApplicationException(exception);
				if (exception is com.calranex.cti.client.CCNException)
				{
					int hResult = ((com.calranex.cti.client.CCNException) exception).getHResult();
					// If the handler does not throw, one code falls through to the later
					// checks, so the same code can also give an invalid-state and then a platform
					// exception.
					if (hResult == -1932787492)
					{
						this.provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(hResult), hResult));
					}
					if (hResult == -1932787492 || hResult == -1932787493)
					{
						this.provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 4, 0, JTAPIDecoder.getErrorDescription(hResult)));
					}
					// Every CCNException ends in a platform exception sent to the handler,
					// whichever code matched above.
					this.provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
				}
				else
				{
					// Exceptions that are not CCNException carry only their text inside a platform
					// exception.
					this.provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("Exception other than CCNException: ").append(exception).toString()));
				}
			}
		}

		/// <summary>
		/// Uses the same code-to-exception mapping as setIntercomTarget, but the failure is not
		/// passed to logApplicationException.
		/// </summary>
		public void resetIntercomTarget()
		{
			this.assertInService();
			try
			{
				this.iccnLine.resetIntercomTarget();
			}
			catch (System.Exception e)
			{
				java.lang.Exception exception = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (exception == null)
				{
					throw;
				}
				if (exception is com.calranex.cti.client.CCNException)
				{
					int hResult = ((com.calranex.cti.client.CCNException) exception).getHResult();
					if (hResult == -1932787492)
					{
						this.provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(hResult), hResult));
					}
					if (hResult == -1932787492 || hResult == -1932787493)
					{
						this.provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 4, 0, JTAPIDecoder.getErrorDescription(hResult)));
					}
					this.provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
				}
				else
				{
					this.provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("Exception other than CCNException: ").append(exception).toString()));
				}
			}
		}

		/// <summary>
		/// These readers skip the in-service check and ask the current line on every call.
		/// </summary>
		public bool isIntercomTargetSet()
		{
			return this.iccnLine.isIntercomTargetSet();
		}

		public string getIntercomTargetNumber()
		{
			return this.iccnLine.getIntercomTargetNumber();
		}

		public string getIntercomTargetAsciiLabel()
		{
			return this.iccnLine.getIntercomTargetAsciiLabel();
		}

		public string getIntercomTargetUnicodeLabel()
		{
			return this.iccnLine.getIntercomTargetUnicodeLabel();
		}

		public string getDefaultIntercomTargetNumber()
		{
			return this.iccnLine.getDefaultIntercomTargetNumber();
		}

		public string getDefaultIntercomTargetAsciiLabel()
		{
			return this.iccnLine.getDefaultIntercomTargetAsciiLabel();
		}

		public string getDefaultIntercomTargetUnicodeLabel()
		{
			return this.iccnLine.getDefaultIntercomTargetUnicodeLabel();
		}

		/// <summary>
		/// Connects terminal t through this address to the intercom target str on a new call.
		/// Returns the connections from CallImpl.connect, or null when a failure reaches the
		/// handler and the handler returns.
		/// </summary>
		public javax.telephony.Connection[] connectIntercom(javax.telephony.Terminal t, string str)
		{
			javax.telephony.Connection[] connectionarray = null;
			// The trace text is built only when debug tracing is on.
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]Request: ConnectIntercom ")
					.append("IntercomTarget = ")
					.append(str)
					.toString());
			}
			// This terminal check comes before the in-service check, so a wrong terminal gives
			// InvalidArgumentException even on an address that is out of service.
			if (!((IntraProviderAddress) this).getTerminal(this.iccnLine).Equals(t))
			{
				string s = new java.lang.StringBuffer().append(this).append(" is not on this terminal ").append(t).toString();
				throw new InvalidArgumentException(s);
			}
			this.assertInService();
			try
			{
				// Each intercom call gets a fresh global call ID, and the call for it is taken
				// from the provider's call factory.
				com.calranex.cti.client.CCNGlobalCallID CreateGlobalCallID = this.provider.getICCNProvider().CreateGlobalCallID();
				CallImpl cl = this.provider.Get_callFactory().createCall(CreateGlobalCallID);
				connectionarray = cl.connect(t, this, str);
			}
			catch (System.Exception e)
			{
				java.lang.Exception exception = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (exception == null)
				{
					throw;
				}
				// Exceptions already in JTAPI form go to the handler as they are. Only a
				// CCNException or another exception type is wrapped.
				if (exception is PrivilegeViolationExceptionImpl)
				{
					this.provider.getExHandler().handle(this, (PrivilegeViolationExceptionImpl) exception);
				}
				else if (exception is ResourceUnavailableExceptionImpl)
				{
					this.provider.getExHandler().handle(this, (ResourceUnavailableExceptionImpl) exception);
				}
				else if (exception is InvalidStateExceptionImpl)
				{
					this.provider.getExHandler().handle(this, (InvalidStateExceptionImpl) exception);
				}
				else if (exception is com.calranex.cti.client.CCNException)
				{
					int hResult = ((com.calranex.cti.client.CCNException) exception).getHResult();
					switch (hResult)
					{
					    // One code is also reported as an invalid argument. The break leaves only
					    // the switch, so the platform exception below still follows.
					    case -1932787475:
					        this.provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
					        break;
					}
					this.provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
				}
				else
				{
					this.provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("connect Intercom request failed with cause : ").append(exception).toString()));
				}
			}
			// Still null if the connect step threw and the handler did not rethrow.
			return connectionarray;
		}

		private com.calranex.cti.client.ICCNLine iccnLine;
	}
}
