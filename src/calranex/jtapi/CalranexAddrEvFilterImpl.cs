/*
 * Holds seven on/off switches that choose which address events are enabled. New instances start
 * with park status and voice-mail pilot off and the other five switches on. copyFrom and
 * cloneFilter copy all seven switches from another filter. isCTIFilterChanged compares only four
 * of them: park status, intercom info changed, intercom restoration failed and monitoring
 * terminated. equals runs that check first and then compares the remaining three, so it covers all
 * seven. Each switch has a plain getter and setter with no side effects.
 */
using System;
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrEvFilter" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrEvFilterImpl.java")]
    public class CalranexAddrEvFilterImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexAddrEvFilter
    {
        // One flag per event kind. Each is read and written only through its own getter and
        // setter, plus copyFrom.
        private bool parkStatusEvFilter;

        private bool intercomInfoChangedEvFilter;

        private bool intercomInfoRestorationFailedEvFilter;

        private bool recordingConfigChangedEvFilter;

        private bool pickupGroupChangedEvFilter;

        private bool monitoringTerminatedEvFilter;

        private bool voiceMailPilotChangedEvFilter;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddrEvFilterImpl()
        {
            // These defaults apply to every new instance. cloneFilter overwrites them straight
            // away through copyFrom, so a clone matches its source and not these defaults.
            this.parkStatusEvFilter = false;
            this.intercomInfoChangedEvFilter = true;
            this.intercomInfoRestorationFailedEvFilter = true;
            this.recordingConfigChangedEvFilter = true;
            this.pickupGroupChangedEvFilter = true;
            this.monitoringTerminatedEvFilter = true;
            this.voiceMailPilotChangedEvFilter = false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void copyFrom(com.calranex.jtapi.extensions.CalranexAddrEvFilter filter)
        {
            this.parkStatusEvFilter = filter.getCalranexAddrParkStatusEvFilter();
            this.intercomInfoChangedEvFilter = filter.getCalranexAddrIntercomInfoChangedEvFilter();
            this.intercomInfoRestorationFailedEvFilter = filter.getCalranexAddrIntercomInfoRestorationFailedEvFilter();
            this.recordingConfigChangedEvFilter = filter.getCalranexAddrRecordingConfigChangedEvFilter();
            this.pickupGroupChangedEvFilter = filter.getCalranexAddrPickupGroupChangedEvFilter();
            this.monitoringTerminatedEvFilter = filter.getCalranexAddrMonitoringTerminatedEvFilter();
            this.voiceMailPilotChangedEvFilter = filter.getCalranexAddrVoiceMailPilotChangedEvFilter();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool isCTIFilterChanged(com.calranex.jtapi.extensions.CalranexAddrEvFilter caef)
        {
            if (this.parkStatusEvFilter != caef.getCalranexAddrParkStatusEvFilter())
            {
                return true;
            }
            if (this.intercomInfoChangedEvFilter != caef.getCalranexAddrIntercomInfoChangedEvFilter())
            {
                return true;
            }
            if (this.intercomInfoRestorationFailedEvFilter != caef.getCalranexAddrIntercomInfoRestorationFailedEvFilter())
            {
                return true;
            }
            if (this.monitoringTerminatedEvFilter != caef.getCalranexAddrMonitoringTerminatedEvFilter())
            {
                return true;
            }
            return false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.calranex.jtapi.CalranexAddrEvFilterImpl cloneFilter()
        {
            com.calranex.jtapi.CalranexAddrEvFilterImpl copy = new com.calranex.jtapi.CalranexAddrEvFilterImpl();
            copy.copyFrom(this);
            return copy;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool equals(com.calranex.jtapi.extensions.CalranexAddrEvFilter caef)
        {
            if (caef == null)
            {
                return false;
            }
            // This covers the four switches compared by isCTIFilterChanged. The three checks that
            // follow cover the rest, so all seven must match for the result to be true.
            if (this.isCTIFilterChanged(caef))
            {
                return false;
            }
            if (this.recordingConfigChangedEvFilter != caef.getCalranexAddrRecordingConfigChangedEvFilter())
            {
                return false;
            }
            if (this.pickupGroupChangedEvFilter != caef.getCalranexAddrPickupGroupChangedEvFilter())
            {
                return false;
            }
            if (this.voiceMailPilotChangedEvFilter != caef.getCalranexAddrVoiceMailPilotChangedEvFilter())
            {
                return false;
            }
            return true;
        }

        public bool getCalranexAddrParkStatusEvFilter()
        {
            return this.parkStatusEvFilter;
        }

        public void setCalranexAddrParkStatusEvFilter(bool enabled)
        {
            this.parkStatusEvFilter = enabled;
        }

        public bool getCalranexAddrIntercomInfoChangedEvFilter()
        {
            return this.intercomInfoChangedEvFilter;
        }

        public void setCalranexAddrIntercomInfoChangedEvFilter(bool enabled)
        {
            this.intercomInfoChangedEvFilter = enabled;
        }

        public bool getCalranexAddrIntercomInfoRestorationFailedEvFilter()
        {
            return this.intercomInfoRestorationFailedEvFilter;
        }

        public void setCalranexAddrIntercomInfoRestorationFailedEvFilter(bool enabled)
        {
            this.intercomInfoRestorationFailedEvFilter = enabled;
        }

        public bool getCalranexAddrRecordingConfigChangedEvFilter()
        {
            return this.recordingConfigChangedEvFilter;
        }

        public void setCalranexAddrRecordingConfigChangedEvFilter(bool enabled)
        {
            this.recordingConfigChangedEvFilter = enabled;
        }

        public bool getCalranexAddrPickupGroupChangedEvFilter()
        {
            return this.pickupGroupChangedEvFilter;
        }

        public void setCalranexAddrPickupGroupChangedEvFilter(bool enabled)
        {
            this.pickupGroupChangedEvFilter = enabled;
        }

        public bool getCalranexAddrMonitoringTerminatedEvFilter()
        {
            return this.monitoringTerminatedEvFilter;
        }

        public void setCalranexAddrMonitoringTerminatedEvFilter(bool enabled)
        {
            this.monitoringTerminatedEvFilter = enabled;
        }

        public void setCalranexAddrVoiceMailPilotChangedEvFilter(bool enabled)
        {
            this.voiceMailPilotChangedEvFilter = enabled;
        }

        public bool getCalranexAddrVoiceMailPilotChangedEvFilter()
        {
            return this.voiceMailPilotChangedEvFilter;
        }
    }
}
