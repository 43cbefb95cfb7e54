/*
 * Drives the online configuration window for simulated instruments the way an operator would, one
 * behaviour per test. Each test makes a coordinator with Open, shows the window with Show, works
 * on controls found by name inside the step, and checks the simulated instrument after the window
 * has closed. The step runs while the window is modal, so anything it must wait for goes through
 * WaitFor, which pumps messages until a condition holds. Dialogs that the window opens itself are
 * answered by timers from Answer, which tick inside that same modal loop. Dispose releases the
 * coordinator and any forms still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Stubs.Instrument;
using Xunit;

namespace Tests
{
    public class OnlineTests : IDisposable
    {
        /// <summary>
        /// A fresh simulator for each test, because xUnit makes a new instance per test; tests that
        /// remove modules or add log records affect only themselves.
        /// </summary>
        private readonly SimB1500A b1500a = new SimB1500A(SpaModel.AgB1500A);
        /// <summary>
        /// Null until Open, hence the check in Dispose.
        /// </summary>
        private IOnlineConfigurationCoordinator coordinator;

        public void Dispose()
        {
            if (coordinator != null) coordinator.Dispose();
            // OpenForms is copied first because disposing a form removes it from that collection
            // while it is being enumerated.
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
        }

        /// <summary>Makes the coordinator as the host does, with a reader of the instrument's log.</summary>
        private void Open(IConfiguration instrument)
        {
            coordinator = new OnlineConfigurationCoordinatorProviderSet().Create(instrument, ((SimInstrument)instrument).OpenLogReader());
        }

        /// <summary>Shows the window modally; step works in it, then Close is pressed, which must end the dialog.</summary>
        private void Show(Action<Form> step, bool mainFrameInfo = false)
        {
            // The cast gives both branches of the conditional one delegate type; true shows the
            // mainframe-information view instead of the full window.
            Ui.Modal(mainFrameInfo ? (Action)coordinator.ShowMainFrameInfoAsModal : coordinator.ShowGuiAsModal, f =>
            {
                step(f);
                Ui.Find<Button>(f, "buttonOK").PerformClick();
            });
        }

        private static void SelectTab(Form f, string page)
        {
            TabControl tabs = Ui.Find<TabControl>(f, "baseTabControl");
            tabs.SelectedTab = tabs.TabPages[page];
            // DoEvents lets the tab-change handlers run before the step goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Checks every 10 ms and pumps messages in between, so work posted back to the UI thread
        /// can finish; after 10 seconds the assert throws and the test fails instead of hanging.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A timer that hands each visible window of type T to act, which must close it.</summary>
        private static System.Windows.Forms.Timer Answer<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Only the first visible window of type T is handed over on each tick; a second
                // one waits for a later tick.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(o => o.Visible);
                if (f != null) act(f);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// One string per row from the given sub-item; index 0 is the item's own text.
        /// </summary>
        private static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>
        /// Each row lists the model's tab pages in order; the mainframe diagnosis pane is expected
        /// for every model except the third row's.
        /// </summary>
        [Theory]
        [InlineData("B1500A", "tabPageGeneral tabPageModules tabPageAsuMounting tabPageMatrix tabPageSelector tabPageEventLog")]
        [InlineData("B1505A", "tabPageGeneral tabPageModules tabPageDualSmuConfiguration tabPageN1258ASelector tabPageSmuOutputSettingLimits tabPageEventLog")]
        [InlineData("4155C", "tabPageGeneral tabPageModules tabPageMatrix tabPageSelector tabPageEventLog")]
        public void O1_TheWindowOpensWithTheModelsTabsAndClosesWithClose(string model, string tabs)
        {
            Open(Host.MainWindow.CreateInstrument(model));
            bool shown = false;
            Show(f =>
            {
                // Recorded inside the step, because the window is already closed when Show
                // returns.
                shown = f.Visible;
                Assert.Equal(tabs, string.Join(" ", Ui.Find<TabControl>(f, "baseTabControl").TabPages.Cast<TabPage>().Select(p => p.Name)));
                // 415x: the mainframe page holds the information only
                Assert.Equal(model != "4155C", f.Controls.Find("mainFrameDiagPane", true).Length == 1);
            });
            Assert.True(shown);
        }

        [Fact]
        public void O2_MainframeInformationShowsTheInstrumentAndSetsTheLineFrequency()
        {
            Open(b1500a);
            // Passing true opens the mainframe-information view, which starts on the general tab;
            // the line frequency chosen reaches the simulator once the window closes.
            Show(f =>
            {
                Assert.Equal("tabPageGeneral", Ui.Find<TabControl>(f, "baseTabControl").SelectedTab.Name);
                Assert.Equal("B1500A", Ui.Find<Control>(f, "textBoxID").Text);
                Assert.Equal(b1500a.MainFrame.LicensingHostId, Ui.Find<Control>(f, "textBoxLicensingId").Text);
                Ui.Find<ComboBoxDescriptorField>(f, "comboBoxDescriptorFieldLineFreq").Text = "60 Hz";
            }, true);
            Assert.Equal("60 Hz", b1500a.MainFrame.LineFrequency.Name);
        }

        [Theory]
        [InlineData("B1500A")]
        [InlineData("B1505A")]
        [InlineData("4155C")]
        public void O2_AfterMainframeInformationTheWindowShowsTheMarkedTabsPage(string model)
        {
            // Modules is chosen in a normal showing; the mainframe-information view is then shown;
            // a third normal showing must still be on Modules.
            Open(Host.MainWindow.CreateInstrument(model));
            Show(f => SelectTab(f, "tabPageModules"));
            Show(f => { }, true);
            List<string> seen = new List<string>();
            Show(f =>
            {
                TabControl tabs = Ui.Find<TabControl>(f, "baseTabControl");
                seen.Add(tabs.SelectedTab.Name);
                // Only the displayed page is a visible TabPage, so this names the page actually on
                // show, not just the selected tab.
                seen.Add(string.Join(" ", tabs.TabPages.Cast<TabPage>().Where(p => p.Visible).Select(p => p.Name)));
                SelectTab(f, "tabPageEventLog");
                seen.Add(string.Join(" ", tabs.TabPages.Cast<TabPage>().Where(p => p.Visible).Select(p => p.Name)));
            });
            Assert.Equal(new[] { "tabPageModules", "tabPageModules", "tabPageEventLog" }, seen);
        }

        [Fact]
        public void O3_DiagnosisRunsTheCheckedItemsThroughTheirPromptsAndShowsTheVerdicts()
        {
            Open(b1500a);
            List<string> prompted = new List<string>();
            int colors = 0;
            // one timer per kind of window: a timer does not tick again while its handler runs
            MethodInfo press = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            System.Windows.Forms.Timer answer = Answer<AgN1258ASelectorDiagPrompterForm>(f =>
            {
                string item = Ui.Find<Label>(f, "labelItem").Text;
                prompted.Add(item);
                Ui.Find<Button>(f, "buttonStart").PerformClick();
                // When the Pass button shows, a verdict is given: Fail for the LED item and Pass
                // for the others.
                if (Ui.Find<Button>(f, "buttonPass").Visible)
                    Ui.Find<Button>(f, item == "Measurement LED" ? "buttonFail" : "buttonPass").PerformClick();
            });
            System.Windows.Forms.Timer colorTest = Answer<ColorTestForm>(f =>
            {
                // the operator clicks through the colours
                for (; f.Visible; colors++)
                    press.Invoke(f, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            });
            string[] results = null;
            Show(f =>
            {
                Control pane = Ui.Find<Control>(f, "mainFrameDiagPane");
                ListView list = Ui.Find<ListView>(pane, "listViewDiag");
                // Checks rows 0, 3 and 7 and unchecks all the others, so the verdicts in column 2
                // are Pass, Pass and Fail at those rows and Not Tested everywhere else.
                foreach (ListViewItem row in list.Items) row.Checked = new[] { 0, 3, 7 }.Contains(row.Index);
                Ui.Find<Button>(pane, "buttonStart").PerformClick();
                results = Column(list, 2);
            });
            // The timers are disposed before the asserts, so a failed assert does not leave them
            // ticking.
            answer.Dispose();
            colorTest.Dispose();
            Assert.Equal(new[] { "Trigger I/O", "LCD", "Measurement LED" }, prompted);
            Assert.Equal(5, colors);
            Assert.Equal(new[] { "Pass", "Not Tested", "Not Tested", "Pass", "Not Tested", "Not Tested", "Not Tested", "Fail", "Not Tested" }, results);
        }

        [Fact]
        public void O3_TheLcdColourTestEndsByItselfWhenTheOperatorDoesNotClick()
        {
            // The screen has two colours and a 500 ms time, and no one clicks; ShowTestScreen must
            // return on its own well before the 10-second guard closes the screen and sets stuck.
            ColorTestForm test = new ColorTestForm(new[] { System.Drawing.Color.White, System.Drawing.Color.Black }, TimeSpan.FromMilliseconds(500));
            bool stuck = false;
            System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer();
            guard.Interval = 10000;
            guard.Tick += delegate { guard.Stop(); stuck = true; test.Close(); };
            guard.Start();
            // the check that a debugger turns on: a window touched from another thread throws
            bool check = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                test.ShowTestScreen();
            }
            finally
            {
                // The flag is static and shared by every control, so it is restored even when the
                // test throws.
                Control.CheckForIllegalCrossThreadCalls = check;
                guard.Dispose();
                test.Dispose();
            }
            Assert.False(stuck);
        }

        [Fact]
        public void O4_SelfTestRunsTheCheckedModulesAndLocksCloseWhileRunning()
        {
            Open(b1500a);
            SimUnitDiagnosis diag = (SimUnitDiagnosis)b1500a.UnitDiagnosis;
            // 100 ms steps keep the run short but long enough to catch a Testing status.
            diag.StepTime = TimeSpan.FromMilliseconds(100);
            Show(f =>
            {
                SelectTab(f, "tabPageModules");
                Control pane = Ui.Find<Control>(f, "slotConfigPane");
                ListView list = Ui.Find<ListView>(pane, "listViewSlots");
                Button close = Ui.Find<Button>(f, "buttonOK");
                // Row 3 is unchecked, so it ends Untested while the others pass.
                list.Items[3].Checked = false;
                Ui.Find<Button>(pane, "buttonSelfTest").PerformClick();
                WaitFor(() => Column(list, 4).Contains("Testing"));
                Assert.False(close.Enabled);
                // While modules are testing, Close and the event log tab stay disabled.
                Assert.False(Ui.Find<TabControl>(f, "baseTabControl").TabPages["tabPageEventLog"].Enabled);
                WaitFor(() => !diag.Diagnosing && close.Enabled);
                // Lets the last status update reach the list after Close is enabled again.
                Application.DoEvents();
                Assert.Equal(new[] { "Pass", "Pass", "Pass", "Untested", "Pass" }, Column(list, 4));
            });
        }

        [Fact]
        public void O4_AbortLeavesTheModuleUnderTestUnavailableAndRecoverBringsItBack()
        {
            Open(b1500a);
            SimUnitDiagnosis diag = (SimUnitDiagnosis)b1500a.UnitDiagnosis;
            // 30-second steps keep the first module in Testing long enough to abort it.
            diag.StepTime = TimeSpan.FromSeconds(30);
            Show(f =>
            {
                SelectTab(f, "tabPageModules");
                Control pane = Ui.Find<Control>(f, "slotConfigPane");
                ListView list = Ui.Find<ListView>(pane, "listViewSlots");
                Button recover = Ui.Find<Button>(pane, "buttonRecovMod");
                Assert.False(recover.Enabled);
                Ui.Find<Button>(pane, "buttonSelfTest").PerformClick();
                WaitFor(() => Column(list, 4)[0] == "Testing");
                Ui.Find<Button>(pane, "buttonAbort").PerformClick();
                WaitFor(() => !diag.Diagnosing && recover.Enabled);
                Application.DoEvents();
                Assert.Equal(new[] { "Aborted", "Untested" }, Column(list, 4).Take(2));
                // The aborted module is left unavailable and Recover is enabled; Recover resets
                // the status to Untested and disables itself.
                Assert.True(diag[0].TargetUnavailable);
                recover.PerformClick();
                WaitFor(() => Column(list, 4)[0] == "Untested");
                Assert.False(diag[0].TargetUnavailable);
                Assert.False(recover.Enabled);
            });
        }

        [Fact]
        public void O5_TheStatusLedModeIsSetOnTheInstrument()
        {
            Open(b1500a);
            Show(f =>
            {
                SelectTab(f, "tabPageModules");
                Ui.Find<ComboBoxDescriptorField>(f, "statusLed").Text = "Off";
            });
            Assert.Equal("Off", b1500a.Accessory.LedSwitch.Name);
        }

        [Fact]
        public void O6_TheMountedAsusAreListedAndThePathOfTheSelectedOneIsSet()
        {
            Open(b1500a);
            Show(f =>
            {
                SelectTab(f, "tabPageAsuMounting");
                Control pane = Ui.Find<Control>(f, "asuMountingPane");
                ListView list = Ui.Find<ListView>(pane, "listViewSlots");
                // Column 4 holds the ASU of each slot and is empty where none is mounted.
                Assert.Equal(new[] { "ASU10137", "ASU10274", "", "" }, Column(list, 4));
                ComboBoxDescriptorField path = Ui.Find<ComboBoxDescriptorField>(pane, "comboBoxAsuSwitching");
                list.Items[2].Selected = true;
                Application.DoEvents();
                // A slot without an ASU leaves the path box disabled; selecting a slot with one
                // enables it.
                Assert.False(path.Enabled);
                list.Items[2].Selected = false;
                list.Items[1].Selected = true;
                Application.DoEvents();
                Assert.True(path.Enabled);
                path.Text = "AUX";
                // Only the selected slot's path changes, here row 1, and it reaches AsuMounting[1]
                // once the window closes.
                Assert.Equal(new[] { "SMU", "AUX", "SMU", "SMU" }, Column(list, 5));
            });
            Assert.Equal("AUX", b1500a.AsuMounting[1].AsuSwitching.Name);
            Assert.Equal("SMU", b1500a.AsuMounting[0].AsuSwitching.Name);
        }

        [Fact]
        public void O10_TheEventLogShowsTheInstrumentsRecordsSortsByColumnAndRefreshAddsOnlyNewOnes()
        {
            Thread.Sleep(2);
            b1500a.Log("Zero check done.");
            Thread.Sleep(2);
            b1500a.Log("Another record.");
            Open(b1500a);
            Show(f =>
            {
                Control pane = Ui.Find<Control>(f, "eventLogPane");
                ListView list = Ui.Find<ListView>(pane, "listViewLog");
                Button refresh = Ui.Find<Button>(pane, "buttonRefresh");
                // Refresh becomes enabled once the first load of the log is ready.
                WaitFor(() => refresh.Enabled);
                SelectTab(f, "tabPageEventLog");
                Assert.Equal(new[] { "B1500A started with 5 modules.", "Zero check done.", "Another record." }, Column(list, 1));
                Assert.False(refresh.Enabled);
                // OnColumnClick is protected, so reflection raises ColumnClick as a header click
                // would; column 1 holds the message. The first click sorts ascending ("Another…"
                // before "B1500A…" before "Zero…") and the second reverses that order.
                MethodInfo click = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                click.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
                Assert.Equal(new[] { "Another record.", "B1500A started with 5 modules.", "Zero check done." }, Column(list, 1));
                click.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
                Assert.Equal("Zero check done.", Column(list, 1)[0]);
                // Changing the LED through the simulator adds a log record, and the window shows
                // this by enabling Refresh.
                b1500a.Accessory.LedSwitch = b1500a.Accessory.LedSwitches.ToArray()[1];
                WaitFor(() => refresh.Enabled);
                refresh.PerformClick();
                // Four rows, not seven: Refresh appended only the new record.
                Assert.Equal(4, list.Items.Count);
                Assert.Equal("Status LED set to Off.", Column(list, 1)[3]);
            });
        }

        /// <summary>
        /// Reports a model but is not a simulator type, so the provider set finds no configuration
        /// for it and Create returns null.
        /// </summary>
        private class OtherInstrument : IConfiguration
        {
            public SpaModel QuerySpaModel() { return SpaModel.AgB1500A; }
        }

        [Fact]
        public void ModelChoice_AnInstrumentWithoutItsModelsConfigurationGetsNoWindow()
        {
            Assert.Null(new OnlineConfigurationCoordinatorProviderSet().Create(new OtherInstrument(), b1500a.OpenLogReader()));
        }

        [Fact]
        public void AsuTab_IsRemovedWhenNoAsuIsMounted()
        {
            // Every module with an ASU is removed before the window opens, so the ASU tab must be
            // gone.
            b1500a.Modules.RemoveAll(m => m.HasAsu);
            Open(b1500a);
            Show(f => Assert.Null(Ui.Find<TabControl>(f, "baseTabControl").TabPages["tabPageAsuMounting"]));
        }
    }
}
