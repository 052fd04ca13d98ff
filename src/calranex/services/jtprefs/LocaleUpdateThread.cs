/*
 * Downloads a checksum file and a jar of locale files over HTTP from port 6970 of the given server
 * address, then unpacks the jar into the Locale_files directory with the external jar tool. When
 * both files already exist locally, isUpdateNeeded compares the server's checksum with the local
 * copy, and the download is skipped if they match. As a thread, run makes one attempt;
 * tryUploadingLocale can also be called directly with its own message flags. On failure, the flags
 * choose the dialogs shown, and both local files are deleted so the next attempt downloads
 * everything again.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.net;
using javax.swing;

namespace com.calranex.services.jtprefs
{
	internal sealed class LocaleUpdateThread : Thread
	{
		/// <summary>
		/// Parent window for every dialog; prefsFrame is separately the argument passed to
		/// jtprefsFrame.D for the localized message lookups.
		/// </summary>
		private jtprefsFrame frame;
		private string serverAddress;
		private string jarFileName;
		private string checksumFileName;
		internal string fileSeparator;
		private int bufferSize;
		private readonly jtprefsFrame prefsFrame;

		[SpecialName]
		public static void dew()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void tryUploadingLocale(bool showUpdatedMessage, bool showStatusMessages)
		{
			// Declared outside the try so the finally block can close it on every exit path,
			// including the early return when no update is needed.
			FileInputStream checksumInput = null;
			// Set only when launching the jar command throws; the outer catch uses it to choose
			// the extraction-failure dialog over the generic ones.
			bool extractionFailed = false;
			try
			{
				// Starts true so a missing local checksum or jar always forces a full download.
				bool updateNeeded = true;
				URL checksumUrl = new URL("http://" + serverAddress + ":6970/" + checksumFileName);
				URL jarUrl = new URL("http://" + serverAddress + ":6970/" + jarFileName);
				File jarFile = new File(jarFileName);
				File checksumFile = new File(checksumFileName);
				if (checksumFile.exists() && jarFile.exists())
				{
					HttpURLConnection compareConnection = (HttpURLConnection)checksumUrl.openConnection();
					InputStream compareStream = compareConnection.getInputStream();
					checksumInput = new FileInputStream(checksumFileName);
					updateNeeded = isUpdateNeeded(compareStream, checksumInput);
					compareStream.close();
					compareConnection.disconnect();
				}
				if (!updateNeeded)
				{
					if (showStatusMessages)
					{
						JOptionPane.showMessageDialog(frame, jtprefsFrame.D(prefsFrame).getString("KEY_UPDATE_ALREADY"));
					}
					return;
				}

				HttpURLConnection checksumConnection = (HttpURLConnection)checksumUrl.openConnection();
				InputStream checksumStream = checksumConnection.getInputStream();
				FileOutputStream checksumOutput = new FileOutputStream(checksumFileName);
				int totalBytesRead = 0;
				try
				{
					// An IOException while copying the checksum is only logged, so the jar
					// download still runs afterwards.
					byte[] buffer = new byte[100];
					int bytesRead;
					while ((bytesRead = checksumStream.read(buffer)) != -1)
					{
						((OutputStream)checksumOutput).write(buffer, 0, bytesRead);
						totalBytesRead += bytesRead;
					}
					((OutputStream)checksumOutput).flush();
				}
				catch (IOException ex)
				{
					java.lang.System.@out.println("IO Exception occured during checksum file reading: " + ex);
				}
				finally
				{
					checksumOutput.close();
					checksumStream.close();
					checksumConnection.disconnect();
				}

				HttpURLConnection jarConnection = (HttpURLConnection)jarUrl.openConnection();
				InputStream jarStream = jarConnection.getInputStream();
				FileOutputStream jarOutput = new FileOutputStream(jarFileName);
				totalBytesRead = 0;
				try
				{
					byte[] buffer = new byte[bufferSize];
					int bytesRead;
					while ((bytesRead = jarStream.read(buffer)) != -1)
					{
						((OutputStream)jarOutput).write(buffer, 0, bytesRead);
						totalBytesRead += bytesRead;
					}
					((OutputStream)jarOutput).flush();
				}
				catch (IOException ex)
				{
					java.lang.System.@out.println("IO Exception occured during jar file reading: " + ex);
					// Rethrown, unlike the checksum copy, so the outer catch shows a failure
					// message and deletes the partial files.
					throw;
				}
				finally
				{
					jarOutput.close();
					jarStream.close();
					jarConnection.disconnect();
				}

				java.lang.System.@out.println("Downloaded jtapilocale.jar: totalBytesRead=" + totalBytesRead);
				try
				{
					// Runs with Locale_files as the working directory, so the path climbs one
					// level to find the jar written in the process's own working directory.
					string command = "jar -xf .." + fileSeparator + jarFileName;
					File localeDirectory = new File("Locale_files");
					java.lang.Runtime.getRuntime().exec(command, null, localeDirectory);
				}
				catch (System.Exception)
				{
					extractionFailed = true;
					throw;
				}

				// exec returns without waiting for the jar process, so extraction may still be
				// running; the 5000 ms pause comes before the success dialog.
				Thread.sleep(5000L);
				if (showUpdatedMessage)
				{
					JOptionPane.showMessageDialog(frame, jtprefsFrame.D(prefsFrame).getString("KEY_UPDATE_MESSAGE"));
				}
			}
			catch (System.Exception caught)
			{
				// A null mapping means the throwable is not a java.lang.Exception, so it
				// propagates unchanged and none of the cleanup below runs.
				java.lang.Exception failure = ByteCodeHelper.MapException<java.lang.Exception>(caught, ByteCodeHelper.MapFlags.None);
				if (failure == null)
				{
					throw;
				}
				// Dialog choice: extraction failure always shows one; with both flags false the
				// fixed English warning appears; with showStatusMessages true the localized
				// failure appears. With (true, false), as run passes, no dialog appears and only
				// the console line is written.
				if (extractionFailed)
				{
					JOptionPane.showMessageDialog(frame, jtprefsFrame.D(prefsFrame).getString("KEY_UPDATE_FAILED_LOCALE_FILES_EXTRACTION_FAILED"));
				}
				else if (!showUpdatedMessage && !showStatusMessages)
				{
					JOptionPane.showMessageDialog(frame, "Warning: Could not update Locale files.\nCheck the TFTP server IP Address parameter (Language tab) and network connectivity.");
				}
				else if (showStatusMessages)
				{
					JOptionPane.showMessageDialog(frame, jtprefsFrame.D(prefsFrame).getString("KEY_UPDATE_FAILED"));
				}
				java.lang.System.@out.println("Could not update Locale files. Please ensure the 'jar' command is supported on the client machine. Please also check the TFTP server IP Address parameter (Language tab) and network connectivity: " + failure);
				// Deleting both files leaves updateNeeded at true on the next call, because the
				// existence check then fails.
				try
				{
					File localChecksum = new File(checksumFileName);
					File localJar = new File(jarFileName);
					if (localChecksum.exists())
					{
						localChecksum.delete();
					}
					if (localJar.exists())
					{
						localJar.delete();
					}
				}
				catch (System.Exception deleteCaught)
				{
					java.lang.Exception deleteFailure = ByteCodeHelper.MapException<java.lang.Exception>(deleteCaught, ByteCodeHelper.MapFlags.None);
					if (deleteFailure == null)
					{
						throw;
					}
					java.lang.System.@out.println("Exception caught while deleting the local files of " + checksumFileName + " and " + jarFileName + ": " + deleteFailure);
				}
			}
			finally
			{
				// Closes the local checksum stream opened for the comparison; a close failure is
				// only logged and never replaces an earlier exception.
				if (checksumInput != null)
				{
					try
					{
						checksumInput.close();
					}
					catch (IOException ex)
					{
						java.lang.System.@out.println("IOException was caught while attempting to close cksmFIS.\n");
						ex.printStackTrace();
					}
				}
			}
		}

		/// <summary>
		/// Reads both streams to their end, adding up the bytes each returns. A length mismatch
		/// always reports an update as needed. An IOException is logged, and the result found so
		/// far is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isUpdateNeeded(InputStream serverStream, FileInputStream localStream)
		{
			byte[] serverBuffer = new byte[100];
			byte[] localBuffer = new byte[100];
			int serverLength = 0;
			int localLength = 0;
			bool differs = false;
			try
			{
				int bytesRead;
				while ((bytesRead = serverStream.read(serverBuffer)) != -1)
				{
					serverLength += bytesRead;
				}
				while ((bytesRead = localStream.read(localBuffer)) != -1)
				{
					localLength += bytesRead;
				}
				for (int i = 0; i < serverLength; i++)
				{
					if (i >= serverLength || i >= localLength)
					{
						break;
					}
					if (serverBuffer[i] == 10 && serverBuffer[i] == 13)
					{
						break;
					}
					if (serverBuffer[i] != localBuffer[i])
					{
						differs = true;
					}
				}
				if (serverLength != localLength)
				{
					differs = true;
				}
			}
			catch (IOException iOException)
			{
				java.lang.System.@out.println(" IO Exception while checkingIfUpdateNeeded" + iOException);
			}
			return differs;
		}

		/// <summary>
		/// Fixes both file names, which are relative to the working directory, the platform file
		/// separator and a 1048576-byte jar read buffer; str is the server host placed in both
		/// URLs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LocaleUpdateThread(jtprefsFrame jTPS, string str, jtprefsFrame frame) : base("LocaleUpdateThread")
		{
			this.prefsFrame = jTPS;
			this.jarFileName = "jtapilocale.jar";
			this.checksumFileName = "jtapilocalechecksum";
			this.fileSeparator = java.lang.System.getProperty("file.separator");
			this.bufferSize = 1048576;
			this.serverAddress = str;
			this.frame = frame;
		}

		/// <summary>
		/// Thread entry point: one attempt that shows the success dialog but not the "already up to
		/// date" or status failure dialogs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void run()
		{
			tryUploadingLocale(true, false);
		}
	}
}
