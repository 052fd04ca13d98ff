/*
 * Listens on a TCP port taken from the JTAPI properties. When a client connects and sends
 * "jtpref", it reloads the properties and applies them to the conditional traces of two trace
 * modules. The constructor reads the port once and marks the thread as a daemon. run then opens
 * the server socket and serves one connection at a time until the alive flag is cleared. Every
 * reload runs reloadTraceSettings, which calls applyTraceSettings for the JTAPI module and then
 * for the CTI module, and the listening socket is closed only through finalize.
 */
using System;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class TraceSettingsReloadThread : global::java.lang.Thread
	{
		/// <summary>
		/// Assigned in run. It stays null if run has not reached that point or the socket could not
		/// be opened, which closeServerSocket checks before closing.
		/// </summary>
		private global::java.net.ServerSocket serverSocket;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int notificationPort;
		/// <summary>
		/// Tested only at the top of each pass in run. After kill, the loop still finishes any
		/// blocking accept or the 5000 ms pause before it stops.
		/// </summary>
		private bool isAlive;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.calranex.jtapi.JTAPIProperties properties;
		/// <summary>
		/// Whenever this is not null, applyTraceSettings resets its size and count trace settings
		/// before walking the traces of either module.
		/// </summary>
		private global::com.calranex.jtapi.TraceModuleImpl traceModule;
		private global::com.calranex.cti.client.CTITraceModule ctiTraceModule;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void cpn()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TraceSettingsReloadThread(global::com.calranex.jtapi.JTAPIProperties properties, global::com.calranex.jtapi.TraceModuleImpl traceModule, global::com.calranex.cti.client.CTITraceModule ctiTraceModule)
		{
			this.isAlive = true;
			this.properties = properties;
			// properties must not be null, because the port is read from it at construction.
			this.notificationPort = this.properties.getJTAPINotificationPort();
			this.ctiTraceModule = ctiTraceModule;
			this.traceModule = traceModule;
			// Daemon status must be set before start. Because it is a daemon, this listener does
			// not keep the process alive by itself.
			this.setDaemon(true);
			global::System.GC.KeepAlive(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static void I(TraceSettingsReloadThread a)
		{
			a.reloadTraceSettings();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void reloadTraceSettings()
		{
			this.applyTraceSettings(this.traceModule);
			this.applyTraceSettings(this.ctiTraceModule);
		}

		public void setIsAlive(bool value)
		{
			bool flag = value;
			this.isAlive = flag;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void closeServerSocket()
		{
			// A Java exception raised while closing is swallowed, and any other exception is
			// rethrown.
			if (this.serverSocket != null)
			{
				try
				{
					this.serverSocket.close();
				}
				catch (global::System.Exception ex)
				{
					global::java.lang.Exception javaException = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (javaException == null)
					{
						throw;
					}
					javaException.getCause();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void applyTraceSettings(global::com.calranex.services.tracing.TraceModule module)
		{
			// load is called before any lookup, so every trace value read below comes after the
			// reload.
			this.properties.load();
			global::com.calranex.services.tracing.TraceManager traceManager = module.getTraceManager();

			java.util.Enumeration traces = traceManager.getTraces();

			if (this.traceModule != null)
			{
				this.traceModule.resetNumSizeTraceSettings(this.properties);
			}


			// Only ConditionalTrace instances of type 4, 6 or 7 change state. Types 4 and 6 both
			// follow the "WARNING" value. Type 7 uses a key built from its sub-facility, so a
			// sub-facility "X" reads the key "X_DEBUGGING".
			while (traces.hasMoreElements())
			{
				global::com.calranex.services.tracing.Trace trace = (global::com.calranex.services.tracing.Trace)traces.nextElement();

				if (trace is global::com.calranex.services.tracing.ConditionalTrace)
				{
					int traceType = trace.getType();

					global::com.calranex.services.tracing.ConditionalTrace conditionalTrace = (global::com.calranex.services.tracing.ConditionalTrace)trace;

					switch (traceType)
					{
                        case 4:
                            this.setTraceState(conditionalTrace, this.properties.getTraceValue("WARNING"));
                            break;

                        case 6:
                            this.setTraceState(conditionalTrace, this.properties.getTraceValue("WARNING"));
                            break;

                        case 7:
                            string facility = trace.getSubFacility();
                            this.setTraceState(conditionalTrace, this.properties.getTraceValue(facility + "_" + "DEBUGGING"));
                            break;
					}
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void setTraceState(com.calranex.services.tracing.ConditionalTrace trace, bool enable)
		{
            // A null trace is ignored. Otherwise true enables the trace and false disables it.
            int n = enable ? 1 : 0;

            if (trace == null)
			{
				return;
			}
			if (n != 0)
			{
				trace.enable();
				return;
			}
			trace.disable();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void kill()
		{
			// This only clears the alive flag. It neither closes the server socket nor interrupts
			// an accept that is waiting.
			this.setIsAlive(false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override void run()
		{
			try
			{
				// If the socket cannot be opened, a Java exception ends the thread quietly with no
				// retry, while any other exception propagates.
				this.serverSocket = new global::java.net.ServerSocket(this.notificationPort);
			}
			catch (global::System.Exception ex)
			{
				global::java.lang.Exception javaException = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (javaException == null)
				{
					throw;
				}
				javaException.getCause();
				return;
			}

			global::java.net.Socket socket = null;
			global::java.io.InputStream inputStream = null;
			
			while (this.isAlive)
			{
				try
				{
					socket = this.serverSocket.accept();
					inputStream = socket.getInputStream();

					// After each read, the first six bytes of the buffer, the length of "jtpref",
					// are compared with "jtpref". For example, a client that sends "jtpref\n"
					// matches on its first read, which runs one reload and then breaks so the
					// connection is closed. Input that never matches is read until the client ends
					// the stream.
					byte[] buffer = new byte[256];
					while (inputStream.read(buffer) != -1)
					{
						bool receivedReloadCommand = java.lang.String.instancehelper_equals(java.lang.String.newhelper(buffer, 0, 
                            java.lang.String.instancehelper_length("jtpref")), "jtpref");

						if (receivedReloadCommand)
						{
							this.reloadTraceSettings();
							break;
						}
					}
				}
				catch (global::System.Exception ex)
				{
					// Java exceptions from accept, from reading or from a reload are swallowed, so
					// the loop moves on to the next connection. Any other exception ends the
					// thread.
					global::java.lang.Exception javaException = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (javaException == null)
					{
						throw;
					}
					javaException.getCause();
				}
				finally
				{
					// Runs after every connection, matched or not, and after a failed accept. It
					// closes the socket and stream and then pauses 5000 ms, so at most one
					// connection is served in each pause interval.
					try
					{
						if (socket != null)
						{
							socket.close();
						}

						if (inputStream != null)
						{
							inputStream.close();
						}

						java.lang.Thread.sleep(5000);
					}
					catch (global::System.Exception ex)
					{
						global::java.lang.Exception javaException = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (javaException == null)
						{
							throw;
						}
						javaException.getCause();
					}
				}
			}

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected sealed override void finalize()
		{
			try
			{
				base.finalize();
			}
			catch (global::System.Exception ex)
			{
				global::System.Exception throwable = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				global::java.lang.Throwable.instancehelper_getCause(throwable);
			}
			finally
			{
				try
				{
					base.finalize();
				}
				catch (global::System.Exception ex)
				{
					global::System.Exception throwable = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					global::java.lang.Throwable.instancehelper_getCause(throwable);
				}
			}
			// The listening socket is closed here, after the base finalizer has run. Exceptions
			// from the base finalizer are swallowed so that this close is still reached.
			this.closeServerSocket();
		}

		[global::IKVM.Attributes.HideFromJava]
		static TraceSettingsReloadThread()
		{
			global::java.lang.Thread.__n3f1040d18b54b1c2cd1e4b5e();
		}
	}
}
