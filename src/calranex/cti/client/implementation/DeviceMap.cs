/*
 * Keeps a provider's devices in two structures: a case-insensitive name table of registered
 * devices, and a separate map pairing each open device with its DeviceHandle. addDevice and
 * removeDevice maintain the name table, openDevice and closeDevice the open pairings, and
 * removeDevice also closes a device it actually removed. Mutations and both getDevice lookups are
 * synchronized on the instance, while size, elements and isEmpty read the name table directly.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using StringBuffer = java.lang.StringBuffer;

namespace com.calranex.cti.client.implementation
{
    [SourceFile("CTQF")]
    public sealed class DeviceMap : java.lang.Object
    {
        /// <summary>
        /// Pairings of open devices with their handles, searched by device when opening or closing
        /// and by handle in getDevice(DeviceHandle).
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private com.calranex.cti.util.Map openDevices;

        /// <summary>
        /// Registered devices keyed by their upper-cased name.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.Hashtable devicesByName;

        /// <summary>
        /// Provider id, used only as a prefix in trace messages.
        /// </summary>
        private string providerId;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private Provider provider;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int size()
        {
            return devicesByName.size();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal java.util.Enumeration elements()
        {
            return devicesByName.elements();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal Device getDevice(string name)
        {
            // Upper-casing makes lookups case-insensitive, matching the keys addDevice writes.
            string key = java.lang.String.instancehelper_toUpperCase(name);
            return (Device)devicesByName.@get((object)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal void addDevice(Device device)
        {
            string name = device.getName();
            string key = java.lang.String.instancehelper_toUpperCase(name);
            // A later device whose name matches an existing one in any letter case is ignored, so
            // the first one registered stays.
            if (!devicesByName.containsKey((object)key))
            {
                devicesByName.put((object)key, (object)device);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal void removeDevice(Device device)
        {
            string name = device.getName();
            string key = java.lang.String.instancehelper_toUpperCase(name);
            object removed = devicesByName.@remove((object)key);
            // Closing only when something was removed means removing an unregistered device leaves
            // the open pairings untouched.
            if (removed != null)
            {
                closeDevice(device);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal void openDevice(Device device, DeviceHandle deviceHandle)
        {
            if (provider.traceModule.ctiDebugTraceEnabled())
            {
                provider.traceModule.ctiDebugTrace(new StringBuffer().append("(").append(providerId).append(") DeviceMap: opening device \"").append(device.getName()).append("\"").toString());
            }
            // Clears any earlier pairing for the device before storing the new handle, so
            // reopening replaces the old handle.
            openDevices.removeByKey((object)device);
            openDevices.put((object)device, (object)deviceHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal void closeDevice(Device device)
        {
            if (provider.traceModule.ctiDebugTraceEnabled())
            {
                provider.traceModule.ctiDebugTrace(new StringBuffer().append("(").append(providerId).append(") DeviceMap: closing device \"").append(device.getName()).append("\"").toString());
            }
            openDevices.removeByKey((object)device);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool isEmpty()
        {
            return devicesByName.isEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeviceMap(Provider provider, int capacity)
        {
            providerId = "";
            this.provider = provider;
            providerId = provider.getProviderID();
            // The name table gets a third of the requested capacity by integer division, e.g. 30
            // gives 10, while the open-device map takes the full value.
            int tableCapacity = capacity / 3;
            devicesByName = new java.util.Hashtable(tableCapacity);
            openDevices = new com.calranex.cti.util.Map(capacity);
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal Device getDevice(DeviceHandle deviceHandle)
        {
            // Reverse lookup from a handle to its device through the open pairings, so only
            // devices currently open can be found.
            return (Device)openDevices.getByValue((object)deviceHandle);
        }
    }
}
