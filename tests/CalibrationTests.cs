/*
 * Drives the calibration windows end to end against simulated instruments. Each test opens a
 * coordinator's window with Ui.Modal, works its controls in the callback, and then checks the
 * simulator's state once the window has closed. Runs, measurements and events finish
 * asynchronously, so Pump spins the message loop until a condition holds or ten seconds pass.
 * Close waits for the Close button to become enabled before pressing it. A few tests lengthen the
 * static simulated durations so they can catch a run while it is in progress, and the constructor
 * shortens them again for each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Stubs.Instrument;
using Xunit;

namespace Tests
{
    public class CalibrationTests : IDisposable
    {
        /// <summary>
        /// A fresh four-module simulator for each test, since xUnit creates a new instance of the
        /// class for every test.
        /// </summary>
        private readonly SimB1500A b1500 = new SimB1500A(SpaModel.AgB1500A);
        /// <summary>
        /// Built from b1500, so every action taken in its window lands on this simulator. It is
        /// released in Dispose.
        /// </summary>
        private readonly ICalibrationCoordinator coordinator;

        /// <summary>
        /// The durations are static members, so they outlive a test. Setting them here undoes a
        /// longer value that an earlier test left, and keeps each simulated module or CMU
        /// measurement short compared with Pump's ten-second limit.
        /// </summary>
        public CalibrationTests()
        {
            SimCalibration.ModuleMilliseconds = 100;
            SimCmuConsole.MeasureMilliseconds = 100;
            coordinator = new CalibrationCoordinatorProviderSet().Create(b1500);
        }

        /// <summary>
        /// The open forms are copied into an ArrayList before any is disposed, because disposing a
        /// form changes Application.OpenForms, which the loop would otherwise be enumerating.
        /// </summary>
        public void Dispose()
        {
            coordinator.Dispose();
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
        }

        /// <summary>
        /// Receives what the coordinator reports through SetIndicator, so the zero cancel tests can
        /// check whether the coordinator reported zero cancel as applied.
        /// </summary>
        private class Indicator : Agilent.BELDEREX.GuiModels.Applications.ISmuZeroCancelIndicator
        {
            public bool Applied { get; set; }
        }

        /// <summary>Runs the message loop until the condition holds (at most 10 s).</summary>
        private static void Pump(Func<bool> until)
        {
            Stopwatch w = Stopwatch.StartNew();
            // Each DoEvents call delivers events that were posted to this thread. The 10 ms sleep
            // gives background work time to progress. The final Assert turns a timeout into a test
            // failure instead of a silent return.
            while (!until() && w.ElapsedMilliseconds < 10000) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            Assert.True(until());
        }

        /// <summary>
        /// Setting DialogResult on a form shown modally closes it, so this answers a confirmation
        /// box with OK.
        /// </summary>
        private static void Ok(Form box) { box.DialogResult = DialogResult.OK; }

        /// <summary>Clicks a button of a shown window and answers the warning it opens with OK.</summary>
        private static void ClickAndConfirm(Control control)
        {
            // Buttons are pressed with PerformClick. Other controls, such as the check boxes, go
            // through Ui.Click. Either way the action's warning box is answered with OK.
            Ui.Modal(() => { if (control is Button) ((Button)control).PerformClick(); else Ui.Click(control); }, Ok);
        }

        /// <summary>Presses Close once the window allows it (a run's end reaches the window through the message loop).</summary>
        private static void Close(Form window)
        {
            Button close = Ui.Find<Button>(window, "buttonOK");
            // If a run never ends, the button stays disabled and Pump fails the test after ten
            // seconds.
            Pump(() => close.Enabled);
            close.PerformClick();
        }

        private static void Select(Form window, string tab)
        {
            TabControl tabs = Ui.Find<TabControl>(window, "tabControlCalibration");
            tabs.SelectedTab = Ui.Find<TabPage>(window, tab);
            // DoEvents lets work queued by the tab change run before the caller reads the
            // instrument's state. C3 reads that state right after switching tabs.
            Application.DoEvents();
        }

        /// <summary>
        /// The slot list is looked up inside smuCalibPane. As the tests read its rows, subitem 2
        /// shows the full-range setting and subitem 3 the calibration result.
        /// </summary>
        private static ListView SmuList(Form window) { return Ui.Find<ListView>(Ui.Find<Control>(window, "smuCalibPane"), "listViewSlots"); }

        private static ListView ZeroCancelList(Form window) { return Ui.Find<ListView>(window, "channelsListView"); }

        /// <summary>
        /// Finds one CMU correction console by name within cmuCalibPane. Each console has its own
        /// buttonMeasure and cbApply.
        /// </summary>
        private static Control Console(Form window, string console) { return Ui.Find<Control>(Ui.Find<Control>(window, "cmuCalibPane"), console); }

        [Fact]
        public void C1_TheWindowShowsTheModelsTabsAndCloseHidesIt()
        {
            string[] tabs = null;
            Form shown = null;
            Ui.Modal(coordinator.ShowGuiAsModal, window =>
            {
                shown = window;
                TabControl t = Ui.Find<TabControl>(window, "tabControlCalibration");
                // Only the array's length matters here: it yields TabCount empty strings, which
                // the loop then replaces with the page titles.
                tabs = Array.ConvertAll(new TabPage[t.TabCount], i => string.Empty);
                for (int i = 0; i < t.TabCount; i++) tabs[i] = t.TabPages[i].Text;
                Close(window);
            });
            Assert.Equal(new[] { "Self Calibration", "SMU Zero Cancel", "CMU Correction" }, tabs);
            // After Close the window must no longer be visible.
            Assert.False(shown.Visible);

            // A coordinator for a 4155C simulator must build a window with a single tab.
            using (ICalibrationCoordinator c415x = new CalibrationCoordinatorProviderSet().Create(new Sim415x(SpaModel.Model4155C)))
                Ui.Modal(c415x.ShowGuiAsModal, window =>
                {
                    Assert.Equal(1, Ui.Find<TabControl>(window, "tabControlCalibration").TabCount);
                    Close(window);
                });
        }

        [Fact]
        public void C2_CalibratingTwoModulesListsAResultForEachAndAbortStopsTheRest()
        {
            string[] status = new string[4];
            Ui.Modal(coordinator.ShowGuiAsModal, window =>
            {
                ListView list = SmuList(window);
                // With rows 2 and 3 unchecked, only two modules are calibrated, so the last two
                // rows must still read Not Calibrated.
                list.Items[2].Checked = false;
                list.Items[3].Checked = false;
                Button start = Ui.Find<Button>(window, "buttonCalibration");
                ClickAndConfirm(start);
                // Start becoming enabled again, together with module 1's Pass, marks the end of
                // the first run.
                Pump(() => b1500.Calibration[1].Result.ToString() == "Pass" && start.Enabled);
                for (int i = 0; i < 4; i++) status[i] = list.Items[i].SubItems[3].Text;

                // Abort after the first module: the second is left aborted.
                SimCalibration.ModuleMilliseconds = 600;
                ClickAndConfirm(start);
                // At 600 ms per module, the moment module 0 shows Pass and module 1 shows
                // Calibrating leaves time to press Abort before module 1 finishes.
                Pump(() => b1500.Calibration[0].Result.ToString() == "Pass" && b1500.Calibration[1].Result.ToString() == "Calibrating");
                Ui.Find<Button>(window, "buttonAbort").PerformClick();
                // Abort takes effect asynchronously, so the test waits for Calibrating to clear
                // before closing.
                Pump(() => !b1500.Calibration.Calibrating);
                Close(window);
            });
            Assert.Equal(new[] { "Pass", "Pass", "Not Calibrated", "Not Calibrated" }, status);
            Assert.Equal("Pass", b1500.Calibration[0].Result.ToString());
            Assert.Equal("Aborted", b1500.Calibration[1].Result.ToString());
        }

        [Fact]
        public void C2_FullRangeIsSetForAModuleWithAnAsuAndOfferedForNoneWithout()
        {
            // Starts true so that the final assertion fails unless the box was actually read as
            // disabled.
            bool withoutAsu = true;
            string shown = null;
            Ui.Modal(coordinator.ShowGuiAsModal, window =>
            {
                ListView list = SmuList(window);
                CheckBox box = Ui.Find<CheckBox>(window, "checkBoxFullRangeCalib");
                // With row 0 selected, the click on the full-range box must reach the instrument.
                // Calibration[0].Extended must become true, and the row's subitem 2 must read On.
                list.Items[0].Selected = true;
                Ui.Click(box);
                shown = list.Items[0].SubItems[2].Text;
                // Selecting row 2 must disable the full-range box.
                list.Items[2].Selected = true;
                withoutAsu = box.Enabled;
                Close(window);
            });
            Assert.False(withoutAsu);
            Assert.True(b1500.Calibration[0].Extended);
            Assert.Equal("On", shown);
        }

        [Fact]
        public void C2_AfterARunTheHighlightedRowsFullRangeBoxFollowsItAgain()
        {
            bool enabled = false, ticked = false;
            Ui.Modal(coordinator.ShowGuiAsModal, window =>
            {
                SmuList(window).Items[0].Selected = true;
                // Lets the selection change update the full-range box before the box is clicked.
                Application.DoEvents();
                CheckBox fullRange = Ui.Find<CheckBox>(window, "checkBoxFullRangeCalib");
                Ui.Click(fullRange);
                Button start = Ui.Find<Button>(window, "buttonCalibration");
                ClickAndConfirm(start);
                Pump(() => !b1500.Calibration.Calibrating && start.Enabled);
                // After the run, the box must again be enabled and ticked, matching row 0, which
                // is still selected.
                enabled = fullRange.Enabled;
                ticked = fullRange.Checked;
                Close(window);
            });
            Assert.True(enabled);
            Assert.True(ticked);
        }

        [Fact]
        public void C2_ARefreshWithFewerModulesThanTheHighlightedRowListsThemAll()
        {
            // A second simulator, trimmed to two modules by removing entries 2 and 3.
            SimB1500A twoSmus = new SimB1500A(SpaModel.AgB1500A);
            twoSmus.Modules.RemoveRange(2, 2);
            SmuCalibrationPane pane = new SmuCalibrationPane();
            Ui.Show(pane);
            // The pane is filled from the four-module simulator first, so that row 3 exists and
            // can be highlighted. The refresh with only two modules must then succeed and list
            // exactly two rows.
            pane.Refresh(b1500.Calibration);
            ListView list = Ui.Find<ListView>(pane, "listViewSlots");
            list.Items[3].Selected = true;
            pane.Refresh(twoSmus.Calibration);
            Assert.Equal(2, list.Items.Count);
        }

        [Fact]
        public void C2_SwitchesSetOnAWorkerThreadChangeTheControlsOnTheWindowsThread()
        {
            SmuCalibrationPane pane = new SmuCalibrationPane();
            Ui.Show(pane);
            List<int> threads = new List<int>();
            EventHandler record = delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
            // Each handler records the thread it runs on. The selection event goes through the
            // same delegate.
            Ui.Find<CheckBox>(pane, "checkBoxRegularCalib").CheckedChanged += record;
            Ui.Find<CheckBox>(pane, "checkBoxFullRangeCalib").CheckedChanged += record;
            pane.ListViewSelectedIndexChanged += delegate { record(null, EventArgs.Empty); };
            Exception failure = null;
            // The three setters are called from a background thread. Any exception is captured so
            // the test can assert on it after the thread ends.
            Thread worker = new Thread(() =>
            {
                try { pane.AutoCalibrationCbCheck = true; pane.FullRangeCalibrationCbCheck = true; pane.ListViewSlotsSwitch = false; }
                catch (Exception e) { failure = e; }
            });
            worker.Start();
            // Pumping while waiting lets the changes posted to the window's thread run.
            Pump(() => !worker.IsAlive);
            Assert.Null(failure);
            int ui = Thread.CurrentThread.ManagedThreadId;
            // Exactly one event per setter is expected, and each must have run on the test's own
            // thread.
            Assert.Equal(new[] { ui, ui, ui }, threads);
        }

        [Fact]
        public void C3_TheAutoCalibrationSwitchWarnsIsOffOutsideTheSmuTabAndBackOnReturn()
        {
            // Each flag starts opposite to its expected value, so a read that never happens makes
            // its assertion fail.
            bool afterOn = false, onZeroCancelTab = true, back = false, afterOff = true;
            Ui.Modal(coordinator.ShowGuiAsModal, window =>
            {
                CheckBox box = Ui.Find<CheckBox>(window, "checkBoxRegularCalib");
                // Turning automatic calibration on opens a warning, which ClickAndConfirm answers
                // with OK.
                ClickAndConfirm(box);
                afterOn = b1500.Calibration.Automation.Enabled;
                // Automation.Enabled must go false while the zero cancel tab is selected and come
                // back true when the SMU tab is selected again.
                Select(window, "tabPageSmuZeroCancel");
                onZeroCancelTab = b1500.Calibration.Automation.Enabled;
                Select(window, "tabPageSmuCalibration");
                back = b1500.Calibration.Automation.Enabled;
                // Turning the box off is done with a plain click and no confirmation box is
                // answered.
                Ui.Click(box);
                afterOff = b1500.Calibration.Automation.Enabled;
                Close(window);
            });
            Assert.True(afterOn);
            Assert.False(onZeroCancelTab);
            Assert.True(back);
            Assert.False(afterOff);
        }

        [Fact]
        public void C4_ZeroCancelMeasuresTheCheckedItemsListsOffsetsAndAppliesOnClose()
        {
            Indicator indicator = new Indicator();
            coordinator.SetIndicator(indicator);
            // The items are fetched before the window opens, and their Applied flags are read
            // after it closes.
            ISmuZeroCancelItem[] items = b1500.SmuZeroCancel.GetAvailableItems();
            string offset = null;
            // The full window is opened and closed once. The zero cancel page is then opened on
            // its own.
            Ui.Modal(coordinator.ShowGuiAsModal, Close);
            Ui.Modal(coordinator.ShowSmuZeroCancelPage, window =>
            {
                ListView list = ZeroCancelList(window);
                // Items 0 and 2 are measured. Unchecking item 2 before Close must leave only item
                // 0 applied. Item 1 is never checked.
                list.Items[0].Checked = true;
                list.Items[2].Checked = true;
                ClickAndConfirm(Ui.Find<Button>(window, "measureButton"));
                // The measurement has ended once Measuring has cleared and the list is enabled
                // again.
                Pump(() => !b1500.SmuZeroCancel.Measuring && list.Enabled);
                // Subitem 3 holds the measured offset, which must be nonzero and given in amperes.
                offset = list.Items[2].SubItems[3].Text;
                list.Items[2].Checked = false;
                Close(window);
            });
            Assert.NotEqual("0 A", offset);
            Assert.EndsWith("A", offset);
            Assert.True(items[0].Applied);
            Assert.False(items[2].Applied);
            Assert.False(items[1].Applied);
            // The indicator must be on, since item 0 was applied.
            Assert.True(indicator.Applied);
        }

        [Fact]
        public void C4_LeavingTheZeroCancelTabAppliesTheChecksEvenWhenItWasOpenedDirectly()
        {
            Indicator indicator = new Indicator();
            coordinator.SetIndicator(indicator);
            ISmuZeroCancelItem[] items = b1500.SmuZeroCancel.GetAvailableItems();
            bool autoCalibration = true;
            // Automatic calibration is switched on first, so the test can see the zero cancel page
            // turn it off and see Close restore it.
            Ui.Modal(coordinator.ShowGuiAsModal, window => { ClickAndConfirm(Ui.Find<CheckBox>(window, "checkBoxRegularCalib")); Close(window); });
            Ui.Modal(coordinator.ShowSmuZeroCancelPage, window =>
            {
                // ShowSmuZeroCancelPage opens the same window with the zero cancel tab already
                // selected.
                Assert.Same(Ui.Find<TabPage>(window, "tabPageSmuZeroCancel"), Ui.Find<TabControl>(window, "tabControlCalibration").SelectedTab);
                autoCalibration = b1500.Calibration.Automation.Enabled;
                // Item 3 is measured and then unchecked. Switching to the CMU tab must apply that
                // unchecked state at once, so item 3 stays unapplied and the indicator stays off.
                ZeroCancelList(window).Items[3].Checked = true;
                ClickAndConfirm(Ui.Find<Button>(window, "measureButton"));
                Pump(() => !b1500.SmuZeroCancel.Measuring && ZeroCancelList(window).Enabled);
                ZeroCancelList(window).Items[3].Checked = false;
                Select(window, "tabPageCmuCalibration");
                Assert.False(items[3].Applied);
                Assert.False(indicator.Applied);
                // Returning to the tab must keep item 3 unchecked.
                Select(window, "tabPageSmuZeroCancel");
                Assert.False(ZeroCancelList(window).Items[3].Checked);
                Close(window);
            });
            // Automation was off while the page was open and must be on again after Close.
            Assert.False(autoCalibration);
            Assert.True(b1500.Calibration.Automation.Enabled);
        }

        [Fact]
        public void C5_ACmuCorrectionMeasuresTogglesAndAborts()
        {
            ICmuCalibrationItem cmu = b1500.CmuCalibration[0];
            bool appliedAfterMeasure = false;
            Ui.Modal(coordinator.ShowGuiAsModal, window =>
            {
                Select(window, "tabPageCmuCalibration");
                ClickAndConfirm(Ui.Find<Button>(Console(window, "OpenCorrPane"), "buttonMeasure"));
                // After a measurement the console ticks cbApply itself. The test waits for that
                // tick rather than polling the instrument.
                Pump(() => Ui.Find<CheckBox>(Console(window, "OpenCorrPane"), "cbApply").Checked);
                appliedAfterMeasure = cmu.OpenCorrection.Applied;
                // A second click on cbApply turns the open correction off. Because data was
                // measured, it must remain Applicable.
                Ui.Click(Ui.Find<CheckBox>(Console(window, "OpenCorrPane"), "cbApply"));
                Pump(() => !Ui.Find<CheckBox>(Console(window, "OpenCorrPane"), "cbApply").Checked);

                // A 5 s measurement keeps the short correction in progress long enough for a
                // second press of the same button. That press must stop it and leave no applicable
                // short correction.
                SimCmuConsole.MeasureMilliseconds = 5000;
                Button shortButton = Ui.Find<Button>(Console(window, "ShortCorrPane"), "buttonMeasure");
                ClickAndConfirm(shortButton);
                Pump(() => cmu.ShortCorrection.InProgress);
                shortButton.PerformClick();
                Pump(() => !cmu.ShortCorrection.InProgress);
                Close(window);
            });
            Assert.True(appliedAfterMeasure);
            Assert.False(cmu.OpenCorrection.Applied);
            Assert.True(cmu.OpenCorrection.Applicable);
            Assert.False(cmu.ShortCorrection.Applicable);
        }

        [Fact]
        public void C5_StandbyLocksAndFreesTheCorrectionTabOfEachCmu()
        {
            // A second CMU module is added so that the window gets one correction tab per CMU. The
            // test reads pages 2 and 3.
            SimB1500A twoCmus = new SimB1500A(SpaModel.AgB1500A);
            twoCmus.Modules.Add(new SimModule(6, "B1520A", ModuleKind.CMU));
            bool[] locked = null, freed = null;
            using (ICalibrationCoordinator c = new CalibrationCoordinatorProviderSet().Create(twoCmus))
            {
                // Operability is set to false before the window opens, so the first control on
                // each CMU page must start disabled. Setting it to true while the window is open
                // must enable both at once.
                c.SetOperability(false);
                Ui.Modal(c.ShowGuiAsModal, window =>
                {
                    TabControl tabs = Ui.Find<TabControl>(window, "tabControlCalibration");
                    Func<bool[]> enabled = () => new[] { tabs.TabPages[2].Controls[0].Enabled, tabs.TabPages[3].Controls[0].Enabled };
                    locked = enabled();
                    c.SetOperability(true);
                    freed = enabled();
                    Close(window);
                });
            }
            Assert.Equal(new[] { false, false }, locked);
            Assert.Equal(new[] { true, true }, freed);
        }

        /// <summary>
        /// Presses buttonOptions, which opens the correction options dialog that the enclosing
        /// Ui.Modal hands to its callback.
        /// </summary>
        private static void Options(Form window) { Ui.Find<Button>(window, "buttonOptions").PerformClick(); }

        [Fact]
        public void C6_TheOptionsOkWritesFrequenciesAveragingAndStandardsToTheInstrument()
        {
            ICmuCalibrationItem cmu = b1500.CmuCalibration[0];
            Ui.Modal(coordinator.ShowGuiAsModal, window =>
            {
                Select(window, "tabPageCmuCalibration");
                Ui.Modal(() => Options(window), options =>
            {
                CheckedListBox frequencies = Ui.Find<CheckedListBox>(options, "listFrequency");
                // The first frequency must read 1 kHz. Unchecking it must reach the instrument as
                // Frequencies[0] disabled, while Frequencies[1] stays enabled.
                Assert.Equal("1 kHz", frequencies.Items[0]);
                frequencies.SetItemChecked(0, false);
                // Choosing PLC averaging must make the option's Averaging the same object as its
                // PlcAveraging.
                Ui.Find<RadioButton>(options, "rbPlc").PerformClick();
                // Entering 2p as the open standard's primary value must give 2e-12, compared to 15
                // decimal places.
                Ui.Find<Control>(Ui.Find<Control>(options, "cmuCalibrationOptionsTwoElementsModelPaneOpen"), "numFieldPrimary").Text = "2p";
                // OK asks for confirmation, and answering Yes writes the options to the
                // instrument.
                Ui.Modal(Ui.Find<Button>(options, "buttonOk").PerformClick, box => box.DialogResult = DialogResult.Yes);
            });
                Close(window);
            });
            ICmuCorrectionOption option = cmu.GetCorrectionOption();
            Assert.False(option.Frequencies[0].Enabled);
            Assert.True(option.Frequencies[1].Enabled);
            Assert.Same(option.PlcAveraging, option.Averaging);
            Assert.Equal(2e-12, cmu.OpenCorrection.Standard.Primary.Value, 15);
        }

        [Fact]
        public void C6_NoLeavesTheOptionsAndNoFrequencyAtAllIsRefusedWithAMessage()
        {
            ICmuCalibrationItem cmu = b1500.CmuCalibration[0];
            string message = null;
            Ui.Modal(coordinator.ShowGuiAsModal, window =>
            {
                Select(window, "tabPageCmuCalibration");
                Ui.Modal(() => Options(window), options =>
            {
                Ui.Find<CheckedListBox>(options, "listFrequency").SetItemChecked(0, false);
                // Answering No leaves the options unwritten, so reopening the dialog must show
                // frequency 0 still checked.
                Ui.Modal(Ui.Find<Button>(options, "buttonOk").PerformClick, box => box.DialogResult = DialogResult.No);
            });
                Ui.Modal(() => Options(window), options =>
            {
                CheckedListBox frequencies = Ui.Find<CheckedListBox>(options, "listFrequency");
                Assert.True(frequencies.GetItemChecked(0));
                // With every frequency unchecked, Yes must bring up a refusal. The extra callback
                // passed to Ui.Modal reads that box's text and closes it with OK.
                for (int i = 0; i < frequencies.Items.Count; i++) frequencies.SetItemChecked(i, false);
                Ui.Modal(Ui.Find<Button>(options, "buttonOk").PerformClick, box => box.DialogResult = DialogResult.Yes);
            }, box => { message = Ui.MessageText(box); box.DialogResult = DialogResult.OK; });
                Close(window);
            });
            Assert.Equal("At least one correction frequency must be on.", message);
            // The refused attempt must leave frequency 0 enabled on the instrument.
            Assert.True(cmu.GetCorrectionOption().Frequencies[0].Enabled);
        }

        [Fact]
        public void C7_ThePromptsYesCalibratesSkipDoesNothingAndNoSwitchesAutoCalibrationOff()
        {
            // Automatic calibration is switched on through the main window first.
            Ui.Modal(coordinator.ShowGuiAsModal, window => { ClickAndConfirm(Ui.Find<CheckBox>(window, "checkBoxRegularCalib")); Close(window); });
            Assert.True(b1500.Calibration.Automation.Enabled);
            // The prompt works on the instrument's RegularCalibration and is disposed at the end
            // of the using block.
            using (AutoCalibrationCoordinator prompt = new AutoCalibrationCoordinator(b1500.RegularCalibration))
            {
                // Skip must leave module 3 uncalibrated and keep automatic calibration on.
                Ui.Modal(prompt.ShowGuiAsModal, dialog => Ui.Find<Button>(dialog, "buttonSkip").PerformClick());
                Assert.Equal("Not Calibrated", b1500.Calibration[3].Result.ToString());
                Assert.True(b1500.Calibration.Automation.Enabled);

                // Yes opens a warning that is answered with OK. The calibration runs after the
                // dialog closes, so the test waits for it to end before checking module 3.
                Ui.Modal(prompt.ShowGuiAsModal, dialog => ClickAndConfirm(Ui.Find<Button>(dialog, "buttonYes")));
                Pump(() => !b1500.Calibration.Calibrating);
                Assert.Equal("Pass", b1500.Calibration[3].Result.ToString());

                // No must switch automatic calibration off. The main window's check box must show
                // this the next time the window opens.
                Ui.Modal(prompt.ShowGuiAsModal, dialog => Ui.Find<Button>(dialog, "buttonNo").PerformClick());
                Assert.False(b1500.Calibration.Automation.Enabled);
            }
            bool ticked = true;
            Ui.Modal(coordinator.ShowGuiAsModal, window => { ticked = Ui.Find<CheckBox>(window, "checkBoxRegularCalib").Checked; Close(window); });
            Assert.False(ticked);
        }

        [Fact]
        public void C7_ASecondYesWhileThePeriodicCalibrationRunsLetsItFinish()
        {
            // At 600 ms per module, the first run is still going when the second Yes is pressed.
            SimCalibration.ModuleMilliseconds = 600;
            using (AutoCalibrationCoordinator prompt = new AutoCalibrationCoordinator(b1500.RegularCalibration))
            {
                Ui.Modal(prompt.ShowGuiAsModal, dialog => ClickAndConfirm(Ui.Find<Button>(dialog, "buttonYes")));
                // This second Yes arrives during the running calibration, which must still end
                // with module 3 at Pass.
                Ui.Modal(prompt.ShowGuiAsModal, dialog => ClickAndConfirm(Ui.Find<Button>(dialog, "buttonYes")));
                Pump(() => !b1500.Calibration.Calibrating);
            }
            Assert.Equal("Pass", b1500.Calibration[3].Result.ToString());
        }
    }
}
