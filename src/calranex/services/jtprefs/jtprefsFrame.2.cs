namespace com.calranex.services.jtprefs
{
    public partial class jtprefsFrame : javax.swing.JFrame
    {
        /// <summary>
        /// Mouse handler for the ten trace fields: exactly one field ends up grey and dfa holds its
        /// position, 0 for dfz through 9 for dga.
        /// </summary>
        private void addItemListener(java.awt.@event.MouseEvent e)
        {
            // Every field is reset to white first, so a field selected earlier loses its highlight
            // before the clicked one is greyed.
            dfz.setBackground(new java.awt.Color(255, 255, 255));
            dgb.setBackground(new java.awt.Color(255, 255, 255));
            dgc.setBackground(new java.awt.Color(255, 255, 255));
            dgd.setBackground(new java.awt.Color(255, 255, 255));
            dge.setBackground(new java.awt.Color(255, 255, 255));
            dgf.setBackground(new java.awt.Color(255, 255, 255));
            dgg.setBackground(new java.awt.Color(255, 255, 255));
            dgh.setBackground(new java.awt.Color(255, 255, 255));
            dgi.setBackground(new java.awt.Color(255, 255, 255));
            dga.setBackground(new java.awt.Color(255, 255, 255));
            // A source that matches none of the ten fields leaves all of them white and dfa
            // unchanged.
            if (e.getSource().Equals(dfz))
            {
                dfz.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 0;
            }
            if (e.getSource().Equals(dgb))
            {
                dgb.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 1;
            }
            if (e.getSource().Equals(dgc))
            {
                dgc.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 2;
            }
            if (e.getSource().Equals(dgd))
            {
                dgd.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 3;
            }
            if (e.getSource().Equals(dge))
            {
                dge.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 4;
            }
            if (e.getSource().Equals(dgf))
            {
                dgf.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 5;
            }
            if (e.getSource().Equals(dgg))
            {
                dgg.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 6;
            }
            if (e.getSource().Equals(dgh))
            {
                dgh.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 7;
            }
            if (e.getSource().Equals(dgi))
            {
                dgi.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 8;
            }
            if (e.getSource().Equals(dga))
            {
                dga.setBackground(new java.awt.Color(200, 200, 200));
                dfa = 9;
            }
        }

        private void getDebuggingValue(java.awt.@event.ComponentEvent e)
        {
            dfx.setEnabled(true);
            dfy.setEnabled(true);
        }

        private void addItem(java.awt.@event.ActionEvent e)
        {
        }

        private void addMouseListener(java.awt.@event.ActionEvent e)
        {
        }

        /// <summary>
        /// Shows the warning once per focus cycle: the first gain after a loss shows the dialog,
        /// and later gains stay silent until another loss sets dfr again.
        /// </summary>
        private void addKeyListener(java.awt.@event.FocusEvent e)
        {
            if (e.getID() == java.awt.@event.FocusEvent.FOCUS_GAINED)
            {
                if (dfr)
                {
                    string message = dff.getString("KEY_MSG_BODY");
                    string title = dff.getString("KEY_WARNING");
                    // A null parent centres the dialog on the screen instead of on this frame.
                    javax.swing.JOptionPane.showMessageDialog(null, message, title, javax.swing.JOptionPane.ERROR_MESSAGE);
                    dfr = false;
                }
            }
            else
            {
                // Any focus event other than FOCUS_GAINED re-arms the warning for the next gain.
                dfr = true;
            }
        }

        private void append(java.awt.@event.ItemEvent e)
        {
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
            dfx.setEnabled(false);
            dfy.setEnabled(false);
        }

        private void getDebuggingNames(java.awt.@event.ComponentEvent e)
        {
            dfx.setEnabled(false);
            dfy.setEnabled(false);
        }

        private void getFileNameExtension(java.awt.@event.WindowEvent e)
        {
            java.lang.System.exit(0);
        }

        /// <summary>
        /// Returns true whenever the temporary file existed, even if copying or parsing it failed,
        /// because isFileExist is set after the catch.
        /// </summary>
        private bool getString()
        {
            java.io.File currentFile = new java.io.File(dfs);
            // byteBuffer is reused for every read, so only an address of up to 100 bytes that
            // arrives in one read is decoded intact; nRead can exceed the buffer for longer input.
            byte[] byteBuffer = new byte[100];
            int nRead = 0;
            int isFileExist = 0;
            if (currentFile.exists())
            {
                try
                {
                    java.io.FileInputStream inStream = new java.io.FileInputStream(dfs);
                    // The bytes are also copied to dft, so that file is overwritten on every call.
                    java.io.FileOutputStream outStream = new java.io.FileOutputStream(dft);
                    try
                    {
                        int nLen;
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
                        // Rethrowing after the streams close lets the outer catch log the error
                        // and skip setting the address.
                        throw;
                    }
                    finally
                    {
                        outStream.close();
                        inStream.close();
                    }

                    string currentIP = java.lang.String.newhelper(byteBuffer, 0, nRead);
                    dex.setLanguageTFTPServerIP(currentIP);
                }
                catch (java.lang.Exception e)
                {
                    java.lang.System.@out.println(" Caught exception: " + e.toString());
                    e.printStackTrace(java.lang.System.@out);
                }

                // Deleted after the attempt whether or not it succeeded, so a failed read is not
                // retried on the next call.
                currentFile.delete(); //remove temporary file
                isFileExist = 1;
            }
            return (isFileExist != 0);
        }

        private void getJtapiPostConditionTimeout()
        {
            try
            {
                // If loading fails, dff keeps its earlier value, and the lookups below use
                // whatever dff was before.
                dff = new JTAPILocaleProperties(getJTPrefsDefaultPath());
            }
            catch (java.lang.Exception e)
            {
                java.lang.System.@out.println("Could Not Find Language Name Properties File : Please Check Path" + e.getMessage());
                e.printStackTrace();
            }
            // dfd holds three level labels in the order warning, informational, debug; index
            // positions matter to whatever reads them.
            dfd = new string[3];
            dfd[0] = dff.getString("KEY_WARNING");
            dfd[1] = dff.getString("KEY_INFORMATIONAL");
            dfd[2] = dff.getString("KEY_DEBUG");
            // dfe holds the six debugging category labels in a fixed order that callers index by
            // position.
            dfe = new string[6];
            dfe[0] = dff.getString("KEY_JTAPI_DEBUGGING");
            dfe[1] = dff.getString("KEY_JTAPIIMPL_DEBUGGING");
            dfe[2] = dff.getString("KEY_CTI_DEBUGGING");
            dfe[3] = dff.getString("KEY_CTIIMPL_DEBUGGING");
            dfe[4] = dff.getString("KEY_PROTOCOL_DEBUGGING");
            dfe[5] = dff.getString("KEY_MISC_DEBUGGING");
        }
    }
}
