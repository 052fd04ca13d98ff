/*
 * Runs one background thread per route session that counts down the route select timeout. The
 * thread loops while the session is active. With the timer unarmed, it waits on
 * routeSelectTimerLock with no limit. With the timer armed, it waits for the provider's route
 * select timeout and then calls selectRouteTimeout on the session. startTimerSession arms the
 * timer and wakes the thread, while stopTimerSession and resetTimerSession set the armed flag and
 * interrupt the thread, which cancels a pending timeout before it fires. Every change to the armed
 * flag and every wait happen under routeSelectTimerLock.
 */
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.calranex.jtapi
{
    /// <summary> 
    /// A timer thread for a given <CODE>RouteSession</CODE> object. When the route select
    /// timeout elapses, the timeout handling of the session is invoked.
    /// </summary>
    [Modifiers(Modifiers.Super)]
    [SourceFile("CTQF")]
    internal sealed class RouteSessionTimer : Thread
    {
        /// <summary>
        /// True while a timeout should be counted. It is written by the start, stop and reset
        /// methods and read by run, always under routeSelectTimerLock; run also clears it when a
        /// timed wait ends.
        /// </summary>
        internal bool timerArmed;
        /// <summary>
        /// Monitor for the waits in run and for the notify in startTimerSession.
        /// </summary>
        internal object routeSelectTimerLock;
        /// <summary>
        /// Supplies the provider used for tracing and for the timeout length. routeSession supplies
        /// the active flag and the timeout handling, and may be a different object.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private RouteSessionImpl ownerSession;
        internal RouteSessionImpl routeSession;

        internal RouteSessionTimer(RouteSessionImpl ownerSession, RouteSessionImpl routeSession)
        {
            this.ownerSession = ownerSession;
            this.routeSession = routeSession;
            this.routeSelectTimerLock = new java.lang.Object();
            // setName calls toString, which reads routeSession, so that field must be set before
            // this line.
            setName(toString());
        }

        //@@  <comment>
        //  *  Waits on the timer lock while the session is active and
        //  *  invokes the session's timeout handling when the timed wait ends.
        //  *
        //  @@</comment>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void run()
        {

            if (ownerSession.provider.jtapiImplDebugTraceEnabled())
            {
                ownerSession.provider.jtapiImplDebugTrace(
                  (new StringBuffer())
                    .append("[").append((object)this)
                    .append("] started ").toString());
            }
            // active is only checked again after a wait returns or is interrupted, so ending a
            // session also needs a wake-up for the thread to exit.
            while (routeSession.active)
            {
                lock (routeSelectTimerLock)
                {
                    try
                    {
                        // Unarmed: the thread waits with no limit until startTimerSession notifies
                        // or stop or reset interrupts it.
                        if (!timerArmed)
                        {
                            if (ownerSession.provider.jtapiImplDebugTraceEnabled())
                            {
                                ownerSession.provider.jtapiImplDebugTrace(
                                  new StringBuffer()
                                    .append("[").append((object)this)
                                    .append("] going to wait for inifinite time ").toString());
                            }

                            Object.instancehelper_wait(routeSelectTimerLock);

                            if (ownerSession.provider.jtapiImplDebugTraceEnabled())
                            {
                                ownerSession.provider.jtapiImplDebugTrace(
                                  new StringBuffer()
                                    .append("[").append((object)this)
                                    .append("] has been waken from wait() method ").toString());
                            }
                        }
                        else
                        {
                            if (ownerSession.provider.jtapiImplDebugTraceEnabled())
                            {
                                ownerSession.provider.jtapiImplDebugTrace(
                                  new StringBuffer()
                                    .append("[").append((object)this)
                                    .append("] going to wait for specifed timeout ").toString());
                            }
                            // Example: with a route select timeout of 5000, the thread waits up to
                            // 5000 ms. An interrupt from stop or reset during the wait throws and
                            // skips the disarm and the selectRouteTimeout call below.
                            Object.instancehelper_wait(routeSelectTimerLock, ownerSession.provider.getRouteSelectTimeout());
                            if (ownerSession.provider.jtapiImplDebugTraceEnabled())
                            {
                                ownerSession.provider.jtapiImplDebugTrace(
                                  new StringBuffer()
                                    .append("[").append((object)this)
                                    .append("] has been waken from wait( specified time ) method ").toString());
                            }

                            // The timer is disarmed before the timeout is handled, so the next
                            // pass waits without limit unless the timer is armed again.
                            timerArmed = false;
                            routeSession.selectRouteTimeout();
                        }
                    }
                    catch (InterruptedException theException)
                    {
                        // An interrupt is how stop and reset cut a wait short, so it is only
                        // traced and the loop repeats. The next wait depends on timerArmed: no
                        // limit after stop, a full fresh timeout after reset.
                        InterruptedException interruptedexception = ByteCodeHelper.MapException<InterruptedException>(theException, ByteCodeHelper.MapFlags.NoRemapping);
                        if (ownerSession.provider.jtapiImplDebugTraceEnabled())
                        {
                            ownerSession.provider.jtapiImplDebugTrace(
                              (new StringBuffer())
                                .append("[").append((object)this)
                                .append("] interrupted ").append(Throwable.instancehelper_toString(interruptedexception)).toString());
                        }
                    }
                }
            }
            if (ownerSession.provider.jtapiImplDebugTraceEnabled())
            {
                ownerSession.provider.jtapiImplDebugTrace(
                  (new StringBuffer())
                    .append("[").append((object)this)
                    .append("] Thread Exiting").toString());
            }
        }

        //@@  <comment>
        //  * Start a timed wait so that the session can be timed-out if not completed.
        //  *
        //  * Should be called after the route session is ready-to-route.
        //  @@</comment>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void startTimerSession()
        {
            // Arming under the lock and then notifying wakes the thread from its unlimited wait.
            // On its next pass it sees timerArmed true and starts the timed wait.
            lock (routeSelectTimerLock)
            {
                timerArmed = true;
                if (ownerSession.provider.jtapiImplDebugTraceEnabled())
                {
                    ownerSession.provider.jtapiImplDebugTrace(
                      new StringBuffer()
                        .append("[").append((object)this)
                        .append("] notifying routeSelectTimerLock waiting threads ").toString());
                }
                Object.instancehelper_notifyAll(routeSelectTimerLock);
            }
        }

        //@@  <comment>
        //  * Stop a timing session.
        //  * Should be called when the session terminates neatly.
        //  @@</comment>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void stopTimerSession()
        {
            //@@  not applied when called from the timer thread itself
            if ((object)Thread.currentThread() != null && !Object.instancehelper_equals((object)Thread.currentThread(), (object)this))
            {
                // Calls made on the timer thread itself skip this block; that thread holds the
                // lock while running selectRouteTimeout, and interrupting itself would only set
                // its own flag. The waiting thread sees the interrupt once it can retake the lock.
                // If it is not waiting, the flag stays set and its next wait throws at once.
                lock (routeSelectTimerLock)
                {
                    timerArmed = false;
                    if (ownerSession.provider.jtapiImplDebugTraceEnabled())
                    {
                        ownerSession.provider.jtapiImplDebugTrace(
                          new StringBuffer()
                            .append("[").append((object)this)
                            .append("] interrupting routeSelectTimerLock waiting threads ").toString());
                    }
                    //@@  interrupt the thread that is waiting for timeout 
                    interrupt();
                }
            }
        }

        //@@  <comment>
        //  * method to reset timer wait period.
        //  @@</comment>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void resetTimerSession()
        {
            //@@  not applied when called from the timer thread itself
            if ((object)Thread.currentThread() != null && !Object.instancehelper_equals((object)Thread.currentThread(), (object)this))
            {
                // Works like stopTimerSession but leaves the timer armed, so an interrupted timed
                // wait restarts with the full timeout and the deadline moves back. If the thread
                // was in an unlimited wait, the interrupt makes it start a timed wait, as
                // startTimerSession would.
                lock (routeSelectTimerLock)
                {
                    timerArmed = true;
                    if (ownerSession.provider.jtapiImplDebugTraceEnabled())
                    {
                        ownerSession.provider.jtapiImplDebugTrace(
                          new StringBuffer()
                            .append("[").append((object)this)
                            .append("] interrupting and resetting routeSelectTimerLock waiting threads ").toString());
                    }
                    //@@  interrupt the thread that is waiting for timeout 
                    interrupt();
                }
            }
        }

        //@@  <comment>
        //  *  This <CODE>toString</CODE> method is used to generate a string representation
        //  * of the object.
        //  @@</comment>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed string toString()
        {
            // The session's own string plus a " :Timer " suffix. It also serves as the thread
            // name, so trace lines from this thread can be matched to their session.
            StringBuffer stringbuffer = new StringBuffer(48);
            stringbuffer.append(routeSession.toString());
            stringbuffer.append(" :Timer ");
            return stringbuffer.toString();
        }
    }
}
