/*
 * Holds Ui, the helper every test here uses to drive forms on the single UI thread, and
 * OptionDialogTests. The tests cover the password prompt, the option dialog's saved preferences,
 * its read-only and language controls, the restart-time dialog and toolbar button, the
 * customer-key web call and the log form. A test wraps its body in Ui.Run and queues answers with
 * Ui.Answer before the action that opens modal dialogs. It then triggers that action with
 * ClickItem, PerformClick or reflection and checks Ui.Unanswered and Ui.Unexpected. Each Answer
 * call replaces the queue and the timer and resets Unexpected. The set of seen forms lives on
 * across tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DorriLor.commons.help.file.setting;
using MidaNor.core.form.other;
using MidaNor.core.log;
using WMDS.core.form.main;
using WMDS.core.form.option;
using WMDS.core.form.option_security;
using WMDS.core.form.other;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.web_service;
using WMDS.info;
using Xunit;

namespace WMDS.Tests
{
    /// <summary>
    /// Drives the dialogs as a user would: a timer answers, in order, the modal dialogs the code
    /// opens (a password prompt, a question); a modal dialog with no answer left is cancelled and
    /// counted in Unexpected.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Runs a test's body on the one thread that pumps the forms (WMDSTestFolder.UiThread):
        /// Mono's X11 driver loses events when two threads pump at once.
        /// </summary>
        public static void Run(Action body)
        {
            // The action is wrapped as a function that returns a dummy true, so both overloads
            // share one path to the UI thread.
            Run(delegate { body(); return true; });
        }

        /// <summary>
        /// Passes the body to UiThread.Invoke and returns the value the body set.
        /// </summary>
        public static T Run<T>(Func<T> body)
        {
            T result = default(T);
            Exception error = null;
            WMDSTestFolder.UiThread.Invoke((Action)delegate
            {
                // Exceptions are caught inside the delegate and kept, rather than left to surface
                // from Invoke.
                try { result = body(); } catch (Exception e) { error = e; }
            });
            // ExceptionDispatchInfo rethrows the body's own exception on the calling thread and
            // keeps its original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        /// <summary>
        /// Asks the UI thread every 200 ms until the condition holds; fails after the seconds given.
        /// </summary>
        public static void Until(Func<bool> condition, int seconds)
        {
            // The deadline uses local clock time. The condition always runs at least once, even
            // with zero seconds, and a timeout surfaces as an Assert failure.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out");
                // The sleep happens on the calling thread, so the UI thread keeps pumping between
                // checks.
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Counts modal forms that the timer found with no answer left. Only Answer resets it.
        /// </summary>
        public static int Unexpected;
        /// <summary>
        /// Answers are applied first in, first out, to modal forms in the order the timer first
        /// sees them.
        /// </summary>
        private static readonly Queue<Action<Form>> s_Answers = new Queue<Action<Form>>();
        /// <summary>
        /// Marks forms already handled, so a dialog that is still open on a later tick is not
        /// answered twice. Nothing ever clears this set.
        /// </summary>
        private static readonly HashSet<Form> s_Seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the thread that created it whenever that thread
        /// pumps messages, including inside a modal dialog's own message loop.
        /// </summary>
        private static Timer s_Timer;

        public static void Answer(params Action<Form>[] answers)
        {
            Unexpected = 0;
            s_Answers.Clear();
            foreach (Action<Form> answer in answers) s_Answers.Enqueue(answer);
            // Disposing the previous timer stops it from answering with a stale queue.
            if (s_Timer != null) s_Timer.Dispose();
            s_Timer = new Timer { Interval = 100 };
            s_Timer.Tick += delegate
            {
                // OpenForms is copied with ToList, because answering a form can close it and
                // change the collection during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms owned by another thread, non-modal forms, hidden forms and forms
                    // already seen are skipped. s_Seen.Add both tests and marks a form, and
                    // because it comes last only real candidates get marked.
                    if (form.InvokeRequired || !form.Modal || !form.Visible || !s_Seen.Add(form)) continue;
                    // When the queue is empty, the dialog is cancelled so that ShowDialog returns
                    // instead of blocking the test.
                    if (s_Answers.Count > 0) s_Answers.Dequeue()(form);
                    else { Unexpected++; form.DialogResult = DialogResult.Cancel; }
                }
            };
            s_Timer.Start();
        }

        /// <summary>
        /// Answers still queued were never used; zero means every expected dialog appeared.
        /// </summary>
        public static int Unanswered { get { return s_Answers.Count; } }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Pumps messages on the calling thread in 10 ms steps, so a form that has just been
            // shown can load and lay out.
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; Single throws if the name is missing or matches more than
            // one control.
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a DotNetBar ButtonItem, shown as a ToolStrip item or a drop-down's item, by its text.</summary>
        public static void ClickItem(Control root, string text)
        {
            // Visits direct children in order. A ToolStrip is searched along with its nested
            // drop-downs. Any other child that has controls is searched by a recursive ClickItem,
            // which reports failure by exception. The first match is clicked.
            foreach (Control control in root.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                ToolStripItem item = strip == null ? null : FindItem(strip.Items, text);
                // On a split button, PerformButtonClick runs its ButtonClick handler for the main
                // part.
                if (item is ToolStripSplitButton) { ((ToolStripSplitButton)item).PerformButtonClick(); return; }
                if (item != null) { item.PerformClick(); return; }
                if (control.Controls.Count > 0 && TryClickItem(control, text)) return;
            }
            // Reached when no child matches; TryClickItem relies on this exception type during
            // recursion.
            throw new InvalidOperationException("No item " + text);
        }

        private static ToolStripItem FindItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                // Matches by exact text, otherwise recurses into a drop-down's items. A parent
                // whose text matches is returned before any of its children.
                ToolStripItem found = item.Text == text ? item : dropDown == null ? null : FindItem(dropDown.DropDownItems, text);
                if (found != null) return found;
            }
            return null;
        }

        private static bool TryClickItem(Control root, string text)
        {
            // Turns the not-found exception into false, so the caller can go on to the next
            // sibling.
            try { ClickItem(root, text); return true; } catch (InvalidOperationException) { return false; }
        }

        public static Action<Form> Password(string password)
        {
            // The answer fills the prompt's txtPassword box and closes the prompt with OK.
            return form => { Find<TextBox>(form, "txtPassword").Text = password; form.DialogResult = DialogResult.OK; };
        }

        public static readonly Action<Form> No = form => form.DialogResult = DialogResult.No;
    }

    [Collection("WMDSData")]
    public class OptionDialogTests
    {
        public OptionDialogTests() { WMDSTestFolder.Init(); }

        private static WMDSSecuritySetting Security(string password, bool openLog, bool alwaysAsk)
        {
            // Sets the shared security singleton and clears s_bChecked. That flag stays false
            // after a wrong password (see WrongPasswordRefused), so clearing it makes each
            // scenario start with no password accepted yet.
            WMDSSecuritySetting setting = AbstractXMLSetting<WMDSSecuritySetting>.GetInstance();
            setting.Security_Password = password;
            setting.Security_OpenLog = openLog;
            setting.Security_AlwaysAskForPassword = alwaysAsk;
            OptionSecurityAskHelper.s_bChecked = false;
            return setting;
        }

        [Fact]
        public void FeatureOpenWithoutPasswordOrFlag()
        {
            Ui.Run(delegate
            {
                Ui.Answer();
                // An empty password, or the open-log flag off, lets the feature open with no
                // prompt. With no answers queued, any prompt would be counted as unexpected.
                Security("", true, true);
                Assert.True(OptionSecurityAskHelper.btnOpenLogEnabled());
                Security("secret", false, true);
                Assert.True(OptionSecurityAskHelper.btnOpenLogEnabled());
                Assert.Equal(0, Ui.Unexpected);
            });
        }

        [Fact]
        public void RightPasswordAskedOnceUnlessAlwaysAsk()
        {
            Ui.Run(delegate
            {
                WMDSSecuritySetting setting = Security("secret", true, false);
                // One password answer serves two calls: after the right password, the second call
                // with always-ask off opens no prompt.
                Ui.Answer(Ui.Password("secret"));
                Assert.True(OptionSecurityAskHelper.btnOpenLogEnabled());
                Assert.True(OptionSecurityAskHelper.btnOpenLogEnabled());
                Assert.Equal(0, Ui.Unexpected);

                // With always-ask on, the first call uses the queued password. The second call
                // gets a prompt with no answer left, which the timer cancels; that yields false
                // and makes Unexpected 1.
                setting.Security_AlwaysAskForPassword = true;
                Ui.Answer(Ui.Password("secret"));
                Assert.True(OptionSecurityAskHelper.btnOpenLogEnabled());
                Assert.False(OptionSecurityAskHelper.btnOpenLogEnabled());
                Assert.Equal(1, Ui.Unexpected);
                // The password is emptied so that later tests on the shared setting open features
                // with no prompt.
                setting.Security_Password = "";
            });
        }

        [Fact]
        public void WrongPasswordRefused()
        {
            Ui.Run(delegate
            {
                WMDSSecuritySetting setting = Security("secret", true, false);
                string message = null;
                // Two answers, in order: the wrong password, then the message box that follows it,
                // whose type name is recorded before it is closed with OK.
                Ui.Answer(Ui.Password("guess"), form => { message = form.GetType().Name; form.DialogResult = DialogResult.OK; });
                Assert.False(OptionSecurityAskHelper.btnOpenLogEnabled());
                Assert.Equal("MessageBoxForm", message);
                Assert.False(OptionSecurityAskHelper.s_bChecked);
                setting.Security_Password = "";
            });
        }

        [Fact]
        public void PreferencesSavedThroughOKAndReadBack()
        {
            Ui.Run(delegate
            {
                // The current value is flipped, so reading it back proves it was written and not
                // merely defaulted.
                bool autoClear = !WMDSSetting.GetInstance().AutoClearGeneratedReports;
                using (OptionDialog dialog = new OptionDialog())
                {
                    dialog.Show();
                    Ui.Pump(500);
                    Ui.Find<CheckBox>(dialog, "chkAutoClearGeneratedReports").Checked = autoClear;
                    // The OK click is expected to open exactly one question, answered No. After
                    // the dialog, no answer may remain and none may be missing.
                    Ui.Answer(Ui.No);
                    Ui.ClickItem(dialog, "OK");
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
                Assert.Equal(0, Ui.Unanswered);
                Assert.Equal(0, Ui.Unexpected);
                // A fresh WMDSSetting is reloaded, so the value comes from storage rather than
                // from the singleton.
                WMDSSetting loaded = new WMDSSetting();
                Assert.True(loaded.ReLoad());
                Assert.Equal(autoClear, loaded.AutoClearGeneratedReports);
            });
        }

        /// <summary>
        /// No backup is made while read-only, so checking read-only turns the backup controls off.
        /// </summary>
        [Fact]
        public void ReadOnlyClickedTurnsBackupOff()
        {
            Ui.Run(delegate
            {
                using (OptionDialog dialog = new OptionDialog())
                {
                    dialog.Show();
                    Ui.Pump(500);
                    CheckBox readOnly = Ui.Find<CheckBox>(dialog, "chkReadOnly");
                    Assert.False(readOnly.Checked);
                    Assert.True(Ui.Find<CheckBox>(dialog, "chkBackUpWMDSData").Enabled);

                    // Control.OnClick is protected, so reflection calls it. CheckBox overrides it
                    // to toggle Checked and raise Click, as a user's click would, so the dialog's
                    // click handling runs.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(readOnly, new object[] { EventArgs.Empty });

                    Assert.True(readOnly.Checked);
                    Assert.False(Ui.Find<CheckBox>(dialog, "chkBackUpWMDSData").Enabled);
                    dialog.Close();
                }
            });
        }

        [Fact]
        public void DisplayLanguageAddedSavedAndLoaded()
        {
            Ui.Run(delegate
            {
                using (OptionDialog dialog = new OptionDialog())
                {
                    dialog.Show();
                    Ui.Pump(500);
                    // The answer runs inside the language dialog that the Add button opens: it
                    // picks German, changes one text and confirms with that dialog's own OK item.
                    Ui.Answer(form =>
                    {
                        Ui.Find<ComboBox>(form, "cmbLanguage").SelectedItem = "German";
                        ((OptionLanguageDialog)form).GetSelectedLanguageSetting().Button_OK = "Gut";
                        Ui.ClickItem(form, "OK");
                    });
                    // PerformClick blocks while the language dialog is modal; the timer answers it
                    // from that dialog's message loop.
                    Ui.Find<Button>(dialog, "btnAddDisplayLanguage").PerformClick();
                    Assert.Equal("German", Ui.Find<ComboBox>(dialog, "cmbDisplayLanguage").SelectedItem);
                    dialog.Close();
                }
                // The new language is checked on disk: it is listed in the language folder, and a
                // separately loaded copy reads back the changed text.
                Assert.Contains("German", LanguageHelper.GetExistLanguageEnglishNameList(WMDSFilePath.GetLanguagePath()));
                WMDSLanguage german = WMDSLanguageHelper.NewWMDSLanguage(false);
                german.SetFileName(LanguageHelper.GetSimplifyLanguageFileName("German"));
                Assert.True(german.ReLoad());
                Assert.Equal("Gut", german.Button_OK);
            });
        }

        private static RestartTime ShowRestartTime(bool enabled, string interval, string waitTime)
        {
            // The dialog starts with an interval of 30 * 60 * 1000 = 1,800,000 ms (30 minutes) and
            // a wait of "5". A null argument leaves that box as the dialog filled it.
            RestartTime form = new RestartTime(enabled, 30 * 60 * 1000, "5");
            form.Show();
            if (interval != null) Ui.Find<TextBox>(form, "txtInterval").Text = interval;
            if (waitTime != null) Ui.Find<TextBox>(form, "txtWaitTime").Text = waitTime;
            // OK is clicked without ShowDialog. On success DialogResult is set; on rejected input
            // the form stays visible and shows an error label.
            Ui.Find<Button>(form, "btnOK").PerformClick();
            return form;
        }

        [Fact]
        public void RestartTimeGivesIntervalAndWaitInMinutes()
        {
            Ui.Run(delegate
            {
                using (RestartTime form = ShowRestartTime(true, null, null))
                {
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    // GetResult gives interval|wait in minutes. Enabled with the defaults gives
                    // 30|5; disabled gives 0 for the interval, and the wait text " 2 " comes out
                    // as 2.
                    Assert.Equal("30|5", form.GetResult());
                }
                using (RestartTime form = ShowRestartTime(false, null, " 2 "))
                {
                    Assert.Equal("0|2", form.GetResult());
                }
            });
        }

        [Fact]
        public void RestartTimeRefusesBadInput()
        {
            Ui.Run(delegate
            {
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                // Three rejected intervals, each paired with the message it must show. The
                // messages come from the current language object, so the check holds whatever the
                // display language is.
                foreach (string[] input in new[] { new[] { "5", language.Features_RestartErrorMsg2 }, new[] { "ten", language.Features_RestartErrorMsg1 }, new[] { "-30", language.Features_RestartErrorMsg1 } })
                {
                    using (RestartTime form = ShowRestartTime(true, input[0], null))
                    {
                        Assert.Equal(DialogResult.None, form.DialogResult);
                        Assert.True(form.Visible);
                        Assert.Equal(input[1], Ui.Find<Label>(form, "labError").Text);
                    }
                }
            });
        }

        /// <summary>
        /// The toolbar's restart button: off on a fresh data folder leaves the program as it is,
        /// an interval writes the summary the restarted program reads, and off then disables it.
        /// </summary>
        [Fact]
        public void RestartButtonTurnsTheIntervalRestartOnAndOff()
        {
            string summary = Path.Combine(WMDSTestFolder.DataPath, "WMDS_Deploy.txt");
            // The summary is deleted first, so the first off click runs against a folder with no
            // summary.
            File.Delete(summary);
            Ui.Run(delegate
            {
                using (MainToolbarPanel toolbar = new MainToolbarPanel())
                using (Form form = new Form())
                {
                    form.Controls.Add(toolbar);
                    form.Show();
                    // Off, then 10, then off again. Each click opens the restart dialog, which the
                    // queued answer fills and confirms.
                    foreach (string interval in new[] { "0", "10", "0" })
                    {
                        Ui.Answer(dialog =>
                        {
                            Ui.Find<TextBox>(dialog, "txtInterval").Text = interval;
                            Ui.Find<Button>(dialog, "btnOK").PerformClick();
                        });
                        Ui.ClickItem(toolbar, "restart");
                        Assert.Equal(0, Ui.Unanswered);
                        if (interval == "10")
                        {
                            // With an interval set, the summary must begin with the enabled line.
                            Assert.StartsWith("Enable | 10 min | 1 min", File.ReadAllText(summary));
                        }
                        else
                        {
                            // When off, the summary may be absent (the first pass) or must record
                            // the interval as disabled (the last pass).
                            Assert.True(!File.Exists(summary) || File.ReadAllText(summary).StartsWith("Disable | 10 min"));
                        }
                    }
                }
            });
        }

        [Fact]
        public void CustomerKeyVerificationRefused()
        {
            // Runs outside the UI thread. A minimal XML key must come back Refused with no key
            // string.
            VerifyWMDSCustomerKeyResult result = WebLogClient.GetInstance().VerifyWMDSCustomerKey("<key/>");
            Assert.Equal(VerifyWMDSCustomerKeyResult.Type.Refused, result.ResultType);
            Assert.Null(result.WMDSCustomerKeyString);
        }

        [Fact]
        public void LogFormReceivesLogLines()
        {
            Ui.Run(delegate
            {
                // Logging is pointed at the test root, so that the file check below finds
                // wmds_*.txt there.
                LogManagerEx.GetInstance().Configure(WMDSTestFolder.Root, "wmds");
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(OptionDialogTests));
                log.Info("line before the log form");
                LogForm form = LogForm.GetInstance();
                // Both info lines, before and after StartLogUI, must reach the box, while the Warn
                // line must not.
                form.StartLogUI();
                log.Info("line after the log form");
                log.Warn("warning kept out of the log form");
                try
                {
                    form.ShowDialogEx();
                    string text = Ui.Find<TextBox>(form, "txtLog").Text;
                    Assert.Contains("line before the log form", text);
                    Assert.Contains("line after the log form", text);
                    Assert.DoesNotContain("warning", text);
                    Assert.NotEmpty(Directory.GetFiles(WMDSTestFolder.Root, "wmds_*.txt"));
                }
                finally
                {
                    // The log UI is detached before the form closes, so later logging no longer
                    // targets this form.
                    LogManagerEx.GetInstance().SetLogUI(null);
                    form.CloseDialog();
                }
            });
        }
    }
}
