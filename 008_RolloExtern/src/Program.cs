/*
 * Reads input parameters from the XML file named by /InFile=, passes them to the host selected by
 * their Host value, and writes that host's result as XML to the /OutFile= path. Problems are shown
 * in message boxes, and an output whose Result is Error is still written when the input is missing
 * or cannot be read.
 */
using System;
using System.IO;
using System.Windows.Forms;

using RolloLib;
using RolloController;

namespace RolloExtern
{
    class Program
    {
        /// <summary>
        /// Set only by EvaluateParams and left null when no matching argument is given, in which
        /// case File.Exists returns false and the not-found message appears.
        /// </summary>
        private static string m_InFile;
        private static string m_OutFile;

        static void Main(string[] args)
        {
            // Mono: the service calls block the UI thread; with the Windows Forms synchronization
            // context installed, Mono's web requests now and then post their completion to that
            // blocked thread and never finish.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                EvaluateParams();

                RolloInputParameterType oInput = null;

                if (File.Exists(m_InFile))
                {
                    try
                    {
                        oInput = XmlSerialization.Deserialize<RolloInputParameterType>(m_InFile);
                    }
                    catch (Exception ex)
                    {
                        string strError = string.Empty;
                        Exception loopEx = ex;

                        // Walks the InnerException chain so that every nested message appears on
                        // its own line, outermost first.
                        while (loopEx != null)
                        {
                            strError += "=> " + loopEx.Message + Environment.NewLine;
                            loopEx = loopEx.InnerException;
                        }

                        MessageBox.Show(strError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("File not found: '{0}'", m_InFile));
                }

                // This default covers missing or unreadable input and is replaced only when a host
                // runs.
                RolloOutputDataType oOutput = new RolloOutputDataType() { Result = RolloEnums.RolloResult.Error };

                if (oInput != null)
                {
                    oOutput = RolloHostController.GetRolloHost(oInput.Host).Start(oInput);
                }

                XmlSerialization.Serialize<RolloOutputDataType>(m_OutFile, oOutput);
            }
            catch (Exception ex)
            {
                // If the host or the write throws, the program ends here without writing an output
                // file.
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private static void EvaluateParams()
        {
            // The first element is the executable path, which matches neither prefix. Matching is
            // case-sensitive, and a repeated prefix overwrites the earlier value.
            foreach (string comArg in Environment.GetCommandLineArgs())
            {
                if (comArg.StartsWith("/InFile="))
                {
                    // For example, "/InFile=a.xml" becomes "a.xml".
                    m_InFile = comArg.Remove(0, "/InFile=".Length);
                }
                else if (comArg.StartsWith("/OutFile="))
                {
                    m_OutFile = comArg.Remove(0, "/OutFile=".Length);
                }
            }
        }
    }
}
