/*
 * Event handlers and two helpers for a Swing preferences frame. Clicks on ten text fields grey
 * only the clicked one and store its position in intValue1. Component events turn button3 and
 * button4 on or off together, and focus events use boolValue1 to show a localized warning at most
 * once per loss of focus. Item events hand off to selection and interval methods, and a window
 * event ends the process. getString copies a file to stringValue3, passes its text to
 * jtapiProperties as the language TFTP server IP and deletes it; getJtapiPostConditionTimeout
 * reloads localeProperties, which the focus handler also reads, and builds the label arrays from
 * it.
 */
namespace com.calranex.services.jtprefs
{
    public partial class jtprefsFrame : javax.swing.JFrame
    {
        /// <summary>
        /// Mouse handler for the ten CallManager rows: exactly one field ends up grey and intValue1 holds its
        /// position, 0 for textField1 through 9 for textField2.
        /// </summary>
        private void addItemListener(java.awt.@event.MouseEvent e)
        {
            // All ten fields are reset to white before any test, so the grey left by the previous
            // click is cleared before the new selection is marked.
            textField1.setBackground(new java.awt.Color(255, 255, 255));
            textField3.setBackground(new java.awt.Color(255, 255, 255));
            textField4.setBackground(new java.awt.Color(255, 255, 255));
            textField5.setBackground(new java.awt.Color(255, 255, 255));
            textField6.setBackground(new java.awt.Color(255, 255, 255));
            textField7.setBackground(new java.awt.Color(255, 255, 255));
            textField8.setBackground(new java.awt.Color(255, 255, 255));
            textField9.setBackground(new java.awt.Color(255, 255, 255));
            textField10.setBackground(new java.awt.Color(255, 255, 255));
            textField2.setBackground(new java.awt.Color(255, 255, 255));
            // A source that matches none of the ten fields leaves all of them white and intValue1
            // unchanged.
            if (e.getSource().Equals(textField1))
            {
                // Grey (200, 200, 200) marks the selected row, and index 0 belongs to textField1.
                textField1.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 0;
            }
            if (e.getSource().Equals(textField3))
            {
                textField3.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 1;
            }
            if (e.getSource().Equals(textField4))
            {
                textField4.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 2;
            }
            if (e.getSource().Equals(textField5))
            {
                textField5.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 3;
            }
            if (e.getSource().Equals(textField6))
            {
                textField6.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 4;
            }
            if (e.getSource().Equals(textField7))
            {
                textField7.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 5;
            }
            if (e.getSource().Equals(textField8))
            {
                textField8.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 6;
            }
            if (e.getSource().Equals(textField9))
            {
                textField9.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 7;
            }
            if (e.getSource().Equals(textField10))
            {
                textField10.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 8;
            }
            // textField2 comes last with index 9, after textField10, so intValue1 follows the
            // order of these checks and not the digits in the field names.
            if (e.getSource().Equals(textField2))
            {
                textField2.setBackground(new java.awt.Color(200, 200, 200));
                intValue1 = 9;
            }
        }

        /// <summary>
        /// Enables both buttons; getCtiRequestTimeout and getDebuggingNames disable the same pair,
        /// so whichever of these component events arrives last decides their state.
        /// </summary>
        private void getDebuggingValue(java.awt.@event.ComponentEvent e)
        {
            button3.setEnabled(true);
            button4.setEnabled(true);
        }

        private void addItem(java.awt.@event.ActionEvent e)
        {
        }

        private void addMouseListener(java.awt.@event.ActionEvent e)
        {
        }

        /// <summary>
        /// Shows the warning once per focus cycle: the first gain after a loss shows the dialog,
        /// and later gains stay silent until another loss sets boolValue1 again.
        /// </summary>
        private void addKeyListener(java.awt.@event.FocusEvent e)
        {
            // Only FOCUS_GAINED can show the dialog; every other event ID this handler receives,
            // such as FOCUS_LOST, falls to the else branch and arms boolValue1.
            if (e.getID() == java.awt.@event.FocusEvent.FOCUS_GAINED)
            {
                if (boolValue1)
                {
                    string message = localeProperties.getString("KEY_MSG_BODY");
                    string title = localeProperties.getString("KEY_WARNING");
                    // With a null parent the dialog is centred on the screen, and the call blocks
                    // until the dialog is dismissed, so boolValue1 is cleared only after the user
                    // closes it.
                    javax.swing.JOptionPane.showMessageDialog(null, message, title, javax.swing.JOptionPane.ERROR_MESSAGE);
                    boolValue1 = false;
                }
            }
            else
            {
                boolValue1 = true;
            }
        }

        private void append(java.awt.@event.ItemEvent e)
        {
            // The event itself is ignored; the handler only reruns getSelectedItem, as the next
            // two handlers do with getSelectedIndex and getPeriodicWakeupInterval.
            getSelectedItem();
        }

        private void anchor(java.awt.@event.ItemEvent e)
        {
            getSelectedIndex();
        }

        private void booleanValue(java.awt.@event.ItemEvent e)
        {
            getPeriodicWakeupInterval();
        }

        private void getCtiRequestTimeout(java.awt.@event.ComponentEvent e)
        {
            button3.setEnabled(false);
            button4.setEnabled(false);
        }

        private void getDebuggingNames(java.awt.@event.ComponentEvent e)
        {
            button3.setEnabled(false);
            button4.setEnabled(false);
        }

        private void getFileNameExtension(java.awt.@event.WindowEvent e)
        {
            // Any window event routed here ends the whole JVM with status 0, and this handler
            // saves nothing first.
            java.lang.System.exit(0);
        }

        /// <summary>
        /// Returns true whenever the file at stringValue2 existed when checked, even if copying or
        /// setting the IP failed, because those exceptions are caught inside and the file is
        /// deleted either way.
        /// </summary>
        private bool getString()
        {
            java.io.File currentFile = new java.io.File(stringValue2);
            byte[] byteBuffer = new byte[100];
            int nRead = 0;
            int isFileExist = 0;
            if (currentFile.exists())
            {
                try
                {
                    java.io.FileInputStream inStream = new java.io.FileInputStream(stringValue2);
                    // The bytes are also copied to stringValue3, so that file is overwritten on every call.
                    java.io.FileOutputStream outStream = new java.io.FileOutputStream(stringValue3);
                    try
                    {
                        int nLen;
                        // Reads in chunks of up to 100 bytes until read returns -1, and nRead
                        // keeps the running total; a 13-byte file gives one read of 13, then -1,
                        // so nRead ends at 13.
                        while ((nLen = inStream.read(byteBuffer)) != -1)
                        {
                            outStream.write(byteBuffer, 0, nLen);
                            nRead += nLen;
                        }
                        outStream.flush();
                    }
                    catch (java.io.IOException err)
                    {
                        java.lang.System.@out.println(" Caught exception: " + err.toString());
                        // Rethrowing sends the error to the outer catch after the finally block
                        // closes both streams, so setLanguageTFTPServerIP is skipped when the copy
                        // fails.
                        throw;
                    }
                    finally
                    {
                        outStream.close();
                        inStream.close();
                    }

                    // The IP text is built from byteBuffer starting at offset 0 for nRead bytes,
                    // and no trimming is done before it is stored.
                    string currentIP = java.lang.String.newhelper(byteBuffer, 0, nRead);
                    jtapiProperties.setLanguageTFTPServerIP(currentIP);
                }
                catch (java.lang.Exception e)
                {
                    java.lang.System.@out.println(" Caught exception: " + e.toString());
                    e.printStackTrace(java.lang.System.@out);
                }

                // Deletion runs after both success and a caught failure, so one call consumes the
                // file and, once it is gone, a later call returns false.
                currentFile.delete(); //remove temporary file
                isFileExist = 1;
            }
            return (isFileExist != 0);
        }

        private void getJtapiPostConditionTimeout()
        {
            try
            {
                // If loading fails, localeProperties keeps its earlier value, and the lookups below use
                // whatever localeProperties was before.
                localeProperties = new JTAPILocaleProperties(getJTPrefsDefaultPath());
            }
            catch (java.lang.Exception e)
            {
                // A loading failure is only logged, and the method goes on to fill both arrays.
                java.lang.System.@out.println("Could Not Find Language Name Properties File : Please Check Path" + e.getMessage());
                e.printStackTrace();
            }
            // stringArray1 holds three level labels in the order warning, informational, debug; index
            // positions matter to whatever reads them.
            stringArray1 = new string[3];
            stringArray1[0] = localeProperties.getString("KEY_WARNING");
            stringArray1[1] = localeProperties.getString("KEY_INFORMATIONAL");
            stringArray1[2] = localeProperties.getString("KEY_DEBUG");
            // stringArray2 holds the six debugging category labels in a fixed order that callers index by
            // position.
            stringArray2 = new string[6];
            stringArray2[0] = localeProperties.getString("KEY_JTAPI_DEBUGGING");
            stringArray2[1] = localeProperties.getString("KEY_JTAPIIMPL_DEBUGGING");
            stringArray2[2] = localeProperties.getString("KEY_CTI_DEBUGGING");
            stringArray2[3] = localeProperties.getString("KEY_CTIIMPL_DEBUGGING");
            stringArray2[4] = localeProperties.getString("KEY_PROTOCOL_DEBUGGING");
            stringArray2[5] = localeProperties.getString("KEY_MISC_DEBUGGING");
        }
    }
}
