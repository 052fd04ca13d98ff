/*
 * Represents a party outside the provider's domain. It holds a name, an optional partition and a
 * party type, counts the calls that reference it, and asks the provider to remove it once that
 * count returns to zero. Callers pair incrementCallCount with decrementCallCount; a decrement that
 * leaves the count at zero runs Z, which passes the name, partition and current type to
 * removeExtAddress. Most control operations are refused, either by passing an exception to the
 * provider's exception handler or by throwing directly. The terminal lookups return null or false,
 * and equality and hashing use name, partition and type together.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [SourceFile("CTQF")]
    public sealed class ExtraProviderAddress : AddressImpl
    {
        /// <summary>
        /// Number of calls counted against this address. Within this class only incrementCallCount
        /// and decrementCallCount change it, and decrementCallCount never takes it below zero.
        /// </summary>
        internal int callCount;

        /// <summary>
        /// A name starting with "Unknown" forces partyType to 3 whatever type is passed, while any
        /// other name keeps the given type. For example, "Unknown" with type 1 gives 3, and "2000"
        /// with type 1 gives 1. The prefix test is case-sensitive, as String.startsWith is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ExtraProviderAddress(string name, ProviderImpl provider, int type)
            : base(name, provider) => this.partyType = !java.lang.String.instancehelper_startsWith(name, "Unknown") ? type : 3;

        /// <summary>
        /// Applies the same "Unknown" prefix rule as the constructor above, and also passes
        /// partition on to the base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ExtraProviderAddress(string name, ProviderImpl provider, int type, string partition)
            : base(name, partition, provider) => this.partyType = !java.lang.String.instancehelper_startsWith(name, "Unknown") ? type : 3;

        /// <summary>
        /// Reports partyType, which the constructors set and setAddressMode may later change. Z
        /// sends this value, so removal uses whatever type is current at that moment.
        /// </summary>
        public sealed override int getType() => this.partyType;

        /// <summary>
        /// The count floors at zero, and Z runs whenever the count is zero after the step,
        /// including when it was zero already. For example, 2 goes to 1 and returns; 1 goes to 0
        /// and calls Z; 0 stays 0 and still calls Z.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void decrementCallCount()
        {
            if (this.callCount > 0)
                --this.callCount;
            if (this.callCount != 0)
                return;
            this.Z();
        }

        /// <summary>
        /// Has no upper bound check. After n increments it takes n decrements before
        /// decrementCallCount reaches Z.
        /// </summary>
        public void incrementCallCount() => ++this.callCount;

        /// <summary>
        /// A requested type of 3 is ignored, and once partyType is 5 no request changes it. For
        /// example, with partyType 1, setAddressMode(2) gives 2, and a following setAddressMode(3)
        /// leaves 2; with partyType 5 every call leaves 5. Because equals and hashCode read
        /// partyType, a change here changes both results.
        /// </summary>
        internal sealed override void setAddressMode(int type)
        {
            if (type != 3 && this.partyType != 5)
                this.partyType = type;
        }

        /// <summary>
        /// Hands this address's name, partition and type to the provider's removeExtAddress. decrementCallCount calls it once
        /// no calls remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Z() => this.provider.removeExtAddress(this.name, this.partition, this.getType());

        /// <summary>
        /// Returns null for every terminal argument, so callers must test the result before using
        /// it.
        /// </summary>
        public sealed override com.calranex.jtapi.extensions.CalranexAddressCallInfo getAddressCallInfo(
          javax.telephony.Terminal t)
        {
            return (com.calranex.jtapi.extensions.CalranexAddressCallInfo)null;
        }

        public sealed override javax.telephony.Terminal getTerminal(com.calranex.cti.client.ICCNLine iccnl) => (javax.telephony.Terminal)null;

        /// <summary>
        /// Like getTerminals and getRestrictedAddrTerminals below, this returns null rather than an
        /// empty array, so a caller that loops over the result must check for null first.
        /// </summary>
        public sealed override javax.telephony.Terminal[] getInServiceAddrTerminals() => (javax.telephony.Terminal[])null;

        public sealed override javax.telephony.Terminal[] getTerminals() => (javax.telephony.Terminal[])null;

        public sealed override javax.telephony.Terminal[] getRestrictedAddrTerminals() => (javax.telephony.Terminal[])null;

        /// <summary>
        /// Reports every terminal as not restricted, whatever is passed.
        /// </summary>
        public sealed override bool isRestricted(javax.telephony.Terminal t) => false;

        /// <summary>
        /// Does not throw here. It builds a PlatformExceptionImpl and hands it, with this address,
        /// to the provider's exception handler, so what the caller sees depends on that handler.
        /// addObserver, removeObserver, addCallObserver, removeCallObserver, setForwarding and
        /// cancelForwarding follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidStateException",
      "javax.telephony.InvalidArgumentException"})]
        public sealed override void setRingerStatus(int i) => this.provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl("Address is not in Provider's domain."));

        /// <summary>
        /// Uses a PrivilegeViolationExceptionImpl with code 2 instead of a PlatformExceptionImpl,
        /// but still routes it through the provider's exception handler rather than throwing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.PrivilegeViolationException"})]
        public sealed override void clearCallConnections() => this.provider.getExHandler().handle((object)this, (java.lang.Exception)new PrivilegeViolationExceptionImpl(2, "insufficient privileges - external address"));

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.ResourceUnavailableException",
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override void addObserver(javax.telephony.AddressObserver ao) => this.provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl("Address is not in Provider's domain."));

        /// <summary>
        /// Returns null, not an empty array, so callers must check for null before looping.
        /// </summary>
        public sealed override javax.telephony.AddressObserver[] getObservers() => (javax.telephony.AddressObserver[])null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void removeObserver(javax.telephony.AddressObserver ao) => this.provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl("Address is not in Provider's domain."));

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.ResourceUnavailableException",
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override void addCallObserver(javax.telephony.CallObserver co) => this.provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl("Address is not in Provider's domain."));

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidStateException",
      "javax.telephony.InvalidArgumentException"})]
        public sealed override void setForwarding(javax.telephony.callcontrol.CallControlForwarding[] ccfarr) => this.provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl("Address is not in Provider's domain."));

        /// <summary>
        /// Unlike setForwarding and cancelForwarding, this throws the PlatformExceptionImpl itself
        /// instead of routing it through the exception handler, so a caller always gets the
        /// exception and never a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override javax.telephony.callcontrol.CallControlForwarding[] getForwarding()
        {
            throw new PlatformExceptionImpl("Address is not in Provider's domain.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidStateException"})]
        public sealed override void cancelForwarding() => this.provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl("Address is not in Provider's domain."));

        /// <summary>
        /// Throws directly without going through the exception handler. getMessageWaiting,
        /// setDoNotDisturb and setMessageWaiting(bool) behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override bool getDoNotDisturb()
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidStateException"})]
        public sealed override void setDoNotDisturb(bool b)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override bool getMessageWaiting()
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidStateException"})]
        public sealed override void setMessageWaiting(bool b)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        /// <summary>
        /// This overload, which takes an extra string, accepts and ignores its arguments and
        /// returns normally. That differs from setMessageWaiting(bool) above, which throws.
        /// </summary>
        [Throws(new string[] {
      "javax.telephony.PrivilegeViolationException",
      "javax.telephony.InvalidStateException"})]
        public sealed override void setMessageWaiting(string str, bool b)
        {
        }

        /// <summary>
        /// Both setMessageSummary overloads ignore all their arguments and return without error or
        /// any change of state.
        /// </summary>
        [Throws(new string[] {
      "javax.telephony.PrivilegeViolationException",
      "javax.telephony.InvalidStateException"})]
        public sealed override void setMessageSummary(
          string str,
          bool b1,
          bool b2,
          int i1,
          int i2,
          bool b3,
          int i3,
          int i4,
          bool b4,
          int i5,
          int i6,
          bool b5,
          int i7,
          int i8)
        {
        }

        [Throws(new string[] {
      "javax.telephony.PrivilegeViolationException",
      "javax.telephony.InvalidStateException"})]
        public sealed override void setMessageSummary(
          bool b1,
          bool b2,
          int i1,
          int i2,
          bool b3,
          int i3,
          int i4,
          bool b4,
          int i5,
          int i6,
          bool b5,
          int i7,
          int i8)
        {
        }

        /// <summary>
        /// The auto-accept, recording, max-calls, busy-trigger, button-position, voice-mail pilot,
        /// label and auto-answer methods all throw MethodNotSupportedExceptionImpl directly for
        /// this address, whatever terminal is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.PlatformException",
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override void setAutoAcceptStatus(int i, javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.PlatformException",
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override int getAutoAcceptStatus(javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.PlatformException",
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override int getRecordingConfig(javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidArgumentException"})]
        public sealed override int getMaxCalls(javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidArgumentException"})]
        public sealed override int getBusyTrigger(javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidArgumentException"})]
        public sealed override int getButtonPosition(javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        /// <summary>
        /// Returns null, so no pickup group is ever reported for this address.
        /// </summary>
        public sealed override com.calranex.jtapi.extensions.CalranexPickupGroup getPickupGroup() => (com.calranex.jtapi.extensions.CalranexPickupGroup)null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override string getVoiceMailPilot()
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidArgumentException"})]
        public sealed override string getAsciiLabel(javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException",
      "javax.telephony.InvalidArgumentException"})]
        public sealed override string getUnicodeLabel(javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        /// <summary>
        /// Returns null, not an empty array, like getObservers.
        /// </summary>
        public sealed override javax.telephony.CallObserver[] getCallObservers() => (javax.telephony.CallObserver[])null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void removeCallObserver(javax.telephony.CallObserver co) => this.provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl("Address is not in Provider's domain."));

        /// <summary>
        /// Capabilities come from DefaultAddressCapabilities, not from AddressCapabilitiesImpl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override javax.telephony.capabilities.AddressCapabilities getCapabilities() => (javax.telephony.capabilities.AddressCapabilities)new DefaultAddressCapabilities();

        internal sealed override bool isPartyInfoUpdatable() => false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
      "javax.telephony.PlatformException",
      "javax.telephony.InvalidStateException",
      "javax.telephony.MethodNotSupportedException"})]
        public sealed override int getAutoAnswerStatus(javax.telephony.Terminal t)
        {
            throw new MethodNotSupportedExceptionImpl();
        }

        /// <summary>
        /// Throws directly with a message that names the filter operation; getFilter below does the
        /// same for reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void setFilter(
          com.calranex.jtapi.extensions.CalranexAddrEvFilter caef)
        {
            string detailMessage = "Cannot set filter for this Address, Address is not in Provider's domain.";
            throw new PlatformExceptionImpl(detailMessage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override com.calranex.jtapi.extensions.CalranexAddrEvFilter getFilter()
        {
            string detailMessage = "Cannot get filter value for this Address, Address is not in Provider's domain.";
            throw new PlatformExceptionImpl(detailMessage);
        }

        /// <summary>
        /// The argument must be an ExtraProviderAddress, so null or any other AddressImpl gives
        /// false. The comparison then checks name, partition with null read as "", and partyType.
        /// For example, name "2000" with partitions null and "" and equal types compares equal,
        /// while the same name and partition with types 1 and 2 does not. Since partyType can
        /// change through setAddressMode, the result for the same pair can change over time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals(object obj)
        {
            if (!(obj is ExtraProviderAddress))
                return false;
            ExtraProviderAddress providerAddress = (ExtraProviderAddress)obj;
            string str1 = this.partition != null ? this.partition : "";
            string str2 = providerAddress.partition != null ? providerAddress.partition : "";
            return java.lang.String.instancehelper_equals(this.name, (object)providerAddress.name) && java.lang.String.instancehelper_equals(str1, (object)str2) && this.partyType == providerAddress.partyType;
        }

        /// <summary>
        /// Built from name, "|", partition and type. A null partition counts as "", as in equals,
        /// so addresses that compare equal hash alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append(this.name);
            stringBuffer.append("|");
            stringBuffer.append(this.partition != null ? this.partition : "");
            // The type is appended with no separator after the partition. Name "2000", partition
            // "P1" and type 2 give "2000|P12", while a null partition gives "2000|2".
            stringBuffer.append(this.partyType);
            return java.lang.String.instancehelper_hashCode(stringBuffer.toString());
        }
    }
}
