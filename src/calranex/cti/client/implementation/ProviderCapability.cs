/*
 * Reports a provider's capabilities and which of them changed. Most capabilities are plain
 * booleans, and two are bits of extendedCapabilities. Change flags are bits of changedMask and
 * extendedChangedMask, which are set only by the constructor. The setters update the booleans
 * alone and never touch those masks.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client.implementation
{
	public class ProviderCapability : java.lang.Object, ICCNProviderCapability
	{
		public bool getControlsAnyDevice()
		{
			return controlsAnyDevice;
		}
		
		public bool getMonitorParkDNs()
		{
			return monitorParkDNs;
		}
		
		public bool getModifyCallingParty()
		{
			return modifyCallingParty;
		}
		
		public bool getCanRecord()
		{
			return canRecord;
		}
		
		public bool getCanMonitor()
		{
			return canMonitor;
		}
		
		public bool getCanSupportIPv6()
		{
			return canSupportIPv6;
		}
		
		/// <summary>
		/// Bit 1 of extendedCapabilities; bit 2 is tested by the next method, so for i3 = 3 both
		/// return true.
		/// </summary>
		public bool canSupportConnectedTransferConference()
		{
			return (extendedCapabilities & 1) != 0;
		}
		
		public bool canObserveTerminalsWithRollOverMode()
		{
			return (extendedCapabilities & 2) != 0;
		}
		
		public bool getCanAutoPickup()
		{
			return canAutoPickup;
		}
		
		public void setControlsAnyDevice(bool b)
		{
			controlsAnyDevice = b;
		}
		
		public void setMonitorParkDNs(bool b)
		{
			monitorParkDNs = b;
		}
		
		public void setModifyCallingParty(bool b)
		{
			modifyCallingParty = b;
		}
		
		public void setCanRecord(bool b)
		{
			canRecord = b;
		}
		
		public void setCanMonitor(bool b)
		{
			canMonitor = b;
		}
		
		/// <summary>
		/// Change bits in changedMask: 16 any-device control, 32 CGPN modify, 64 park DN, 128
		/// record, 256 monitor, 512 IPv6, 1024 auto pickup. For example, changedMask 144 (16+128)
		/// makes only this method and hasCanRecordChanged true.
		/// </summary>
		public bool hasCanControlAnyDeviceChanged()
		{
			return (changedMask & 16) != 0;
		}
		
		public bool hasCanMonitorParkDNChanged()
		{
			return (changedMask & 64) != 0;
		}
		
		public bool hasCanModifyCGPNChanged()
		{
			return (changedMask & 32) != 0;
		}
		
		public bool hasCanRecordChanged()
		{
			return (changedMask & 128) != 0;
		}
		
		public bool hasCanMonitorChanged()
		{
			return (changedMask & 256) != 0;
		}
		
		public bool hasIPv6CapabilityChanged()
		{
			return (changedMask & 512) != 0;
		}
		
		public bool hasConnectedTransferConferenceCapabilityChanged()
		{
			return (extendedChangedMask & 1) != 0;
		}
		
		public bool hasObserveTerminalsWithRollOverModeChanged()
		{
			return (extendedChangedMask & 2) != 0;
		}
		
		public bool hasCanAutoPickupChanged()
		{
			return (changedMask & 1024) != 0;
		}
		
		private bool controlsAnyDevice;
		
		private bool monitorParkDNs;
		
		private bool modifyCallingParty;
		
		private int changedMask;
		
		private bool canRecord;
		
		private bool canMonitor;
		
		private bool canSupportIPv6;
		
		private int extendedChangedMask;
		
		private int extendedCapabilities;
		
		private bool canAutoPickup;
		
		/// <summary>
		/// Arguments map by position: i1 is changedMask, i2 is extendedChangedMask and i3 is
		/// extendedCapabilities, while b1 to b7 are the booleans in getter order, ending with b7
		/// for auto pickup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderCapability(int i1, bool b1, bool b2, bool b3, bool b4, bool b5, bool b6, int i2, int i3, bool b7) : base()
		{
			controlsAnyDevice = b1;
			monitorParkDNs = b2;
			modifyCallingParty = b3;
			changedMask = i1;
			canRecord = b4;
			canMonitor = b5;
			canSupportIPv6 = b6;
			canAutoPickup = b7;
			extendedChangedMask = i2;
			extendedCapabilities = i3;
		}
	}
}
