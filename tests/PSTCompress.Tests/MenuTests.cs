/*
 * Tests MainForm's menus, its first-start prerequisite check and its close question by driving the
 * form through Wizard. The first test saves the config file's text and any Prerequisite.txt, sets
 * IsFirstRun to "true", reloads the configuration and deletes the file. It then builds the form,
 * expects the start to write the report, show one message and store "false", and has the help menu
 * handler rewrite the file. The finally block puts both files back. The second test checks the
 * About text and the disabled reactivate item in demo mode, then tries three ways of closing while
 * answering No.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using RalvoVik.Classes;
using Xunit;

namespace PSTCompress.Tests
{
    /// <summary>Job 9: menus, the first-start prerequisite check and closing.</summary>
    public class MenuTests
    {
        /// <summary>
        /// Must match the close prompt exactly, because the second test compares whole messages.
        /// </summary>
        private const string CloseQuestion = "Are you sure that you want to close the application ?";

        /// <summary>
        /// Reads the file on disk rather than through ConfigurationManager, so it sees what was
        /// saved; First throws if no add element has the key IsFirstRun.
        /// </summary>
        private static string IsFirstRunIn(string configPath) =>
            XDocument.Load(configPath).Descendants("add").First(a => (string)a.Attribute("key") == "IsFirstRun").Attribute("value").Value;

        /// <summary>Makes the next read of appSettings read the file again, as a new start would.</summary>
        private static void ReloadConfig()
        {
            ConfigurationManager.RefreshSection("appSettings");
            // Mono keeps the whole configuration it read first and ignores RefreshSection
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            // Clears the cached configuration object so the next read parses the file; each ?.
            // makes this a no-op where these private fields do not exist.
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }

        [Fact]
        public void FirstStartRunsPrerequisiteOnceAndHelpMenuRunsItAgain()
        {
            // under xunit the program's config is the test assembly's .config and StartupPath the test bin folder
            string configPath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string prerequisite = Path.Combine(Application.StartupPath, "Prerequisite.txt");
            // Read before the try, so a missing config throws before anything is changed and
            // nothing needs restoring.
            string configText = File.ReadAllText(configPath);
            // Null records that no file existed, so the finally block deletes it instead of
            // writing it.
            string prerequisiteText = File.Exists(prerequisite) ? File.ReadAllText(prerequisite) : null;
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // The indexer gives null for a missing key, so the config must already define
                // IsFirstRun.
                config.AppSettings.Settings["IsFirstRun"].Value = "true";
                config.Save();
                // Without this, the form could read the cached old value and skip the first-start
                // check.
                ReloadConfig();
                // Ensures the report checked below was written by this start.
                File.Delete(prerequisite);

                using (var w = new Wizard())
                {
                    // The constructor has run the check and turned the flag off on disk.
                    Assert.Equal("false", IsFirstRunIn(configPath));
                    // Expects a machine without Outlook, as where these tests run.
                    Assert.Contains("Microsoft Outlook (needed for Outlook mode only) : Not installed", File.ReadAllText(prerequisite));
                    Assert.Single(w.Messages, m => m.StartsWith("Prerequisite check") && m.Contains("Microsoft Outlook"));

                    // Replaced with other text so the next assertion proves the menu rewrote the
                    // file.
                    File.WriteAllText(prerequisite, "old check");
                    w.Click("prerequisiteToolStripMenuItem_Click_1");
                    Assert.Contains("Microsoft Outlook", File.ReadAllText(prerequisite));
                    // One message from the start and one from the menu.
                    Assert.Equal(2, w.Messages.Count(m => m.StartsWith("Prerequisite check")));
                }
            }
            finally
            {
                // Writes the saved text back byte for byte rather than through Configuration.Save.
                File.WriteAllText(configPath, configText);
                ReloadConfig();
                if (prerequisiteText != null) File.WriteAllText(prerequisite, prerequisiteText); else File.Delete(prerequisite);
            }
        }

        [Fact]
        public void AboutShowsVersionReactivateIsOffInDemoAndClosingAsksFirst()
        {
            using (var w = new Wizard())
            {
                w.Click("ToolStripMenuItem_AboutUs_Click");
                string about = w.Messages.Last();
                Assert.StartsWith("PrinoVex PST Compress", about);
                Assert.Contains(MessageClass.strAppVersion, about);
                Assert.Contains(DateTime.Now.Year.ToString(), about);
                Assert.False(w.Get<ToolStripMenuItem>("reActivateToolStripMenuItem").Enabled);

                // answering Yes would close and kill every process named PrinoVexPSTCompress*: only No is tried here
                w.Reply = DialogResult.No;
                // Cleared so the assertion below sees only close prompts.
                w.Messages.Clear();
                w.Get<Button>("btnCancel").PerformClick();
                w.Get<ToolStripMenuItem>("ToolStripMenuItem_Exit").PerformClick();
                w.Form.Close();
                // Lets the messages queued by the three close attempts be handled.
                Wizard.Pump(() => false, 200);
                Assert.Equal(new[] { CloseQuestion, CloseQuestion, CloseQuestion }, w.Messages);
                // No cancelled every close, so the form is still shown and not disposed.
                Assert.True(w.Form.Visible && !w.Form.IsDisposed);
            }
        }
    }
}
