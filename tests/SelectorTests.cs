/*
 * Drives the selector-related tabs of the online configuration window through a coordinator built
 * as the host builds it, against simulated instruments. Each test makes an instrument and wraps it
 * with Open. It then gives OnTab a tab name and a step: OnTab opens the window through Ui.Modal,
 * selects the tab, runs the step on that page and presses OK. Results are checked on the page's
 * own controls while the window is open, or in the instrument's log records after it has closed.
 * Dispose gets rid of every form still open so that no window outlives its test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Stubs.Instrument;
using Xunit;

namespace Tests
{
    /// <summary>The selector tabs of the configuration window, opened as the host opens it.</summary>
    public class SelectorTests : IDisposable
    {
        public void Dispose()
        {
            // Application.OpenForms is copied into an ArrayList first because disposing a form
            // removes it from that collection, and changing a collection while enumerating it
            // throws.
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
        }

        /// <summary>Opens the window on a tab, runs step there, then closes it with its Close button.</summary>
        private static void OnTab(IOnlineConfigurationCoordinator coordinator, string tab, Action<Control> step)
        {
            // ShowGuiAsModal blocks until the window closes, so the tab work has to run as a Modal
            // step that receives the form once it shows; Modal also fails the test unless that one
            // step ran.
            Ui.Modal(() => coordinator.ShowGuiAsModal(), form =>
            {
                Ui.Find<TabControl>(form, "baseTabControl").SelectedTab = Ui.Find<TabPage>(form, tab);
                // Lets the window handle the messages queued by the tab switch before the step
                // reads or edits controls on the page.
                Application.DoEvents();
                // The step gets the TabPage, not the form, so its own Find calls search only that
                // page's controls.
                step(Ui.Find<TabPage>(form, tab));
                // Pressing OK ends ShowGuiAsModal; the tests read the instrument's log only after
                // OnTab returns.
                Ui.Find<Button>(form, "buttonOK").PerformClick();
            });
        }

        private static IOnlineConfigurationCoordinator Open(IConfiguration sim)
        {
            // The coordinator gets the instrument together with a log reader opened on it; the
            // cast throws InvalidCastException unless sim is a SimInstrument.
            return new OnlineConfigurationCoordinatorProviderSet().Create(sim, ((SimInstrument)sim).OpenLogReader());
        }

        private static string LastLog(IConfiguration sim)
        {
            // Last() throws when nothing has been logged, so a test that expects a log entry fails
            // here rather than at its Assert.
            return ((SimInstrument)sim).LogRecords.Last().NlsMessageValue;
        }

        private static ComboBoxDescriptorField Combo(Control root, string name, int index = 0)
        {
            // Controls.Find with searchAllChildren set returns every same-named field in the tree;
            // the tests use index 0 for the first selector channel's field and 1 for the second.
            return (ComboBoxDescriptorField)root.Controls.Find(name, true)[index];
        }

        /// <summary>The selector pane validates as focus leaves it; false when it refused.</summary>
        private static bool Validate(Control tab)
        {
            // ValidateChildren raises Validating on the form's visible children and returns false
            // if any handler cancelled, which is how a refused selector setting shows up.
            return tab.FindForm().ValidateChildren(ValidationConstraints.Visible);
        }

        [Theory]
        [InlineData("B1500A")]
        [InlineData("4155C")]
        public void O9_SelectorChannelsReachTheInstrumentWhenThePaneValidates(string model)
        {
            // Built through the host's main window, so the instrument is made as the host makes it
            // for each model in the InlineData rows.
            IConfiguration sim = Host.MainWindow.CreateInstrument(model);
            using (IOnlineConfigurationCoordinator c = Open(sim))
                OnTab(c, "tabPageSelector", tab =>
                {
                    Ui.Find<CheckBox>(tab, "checkBox_Enabled").Checked = true;
                    // Unit index 1 for channel 1 and index 2 for channel 2; the expected log names
                    // SMU1 and SMU2 for these indices.
                    Combo(tab, "comboBox_Unit", 0).SelectedIndex = 1;
                    Combo(tab, "comboBox_Switching", 0).Text = "SMU";
                    Combo(tab, "comboBox_Unit", 1).SelectedIndex = 2;
                    Combo(tab, "comboBox_Switching", 1).Text = "PG";
                    // No Apply button is pressed here: validation alone has to send both channel
                    // settings, which the log check below proves.
                    Assert.True(Validate(tab));
                });
            // The ".*" after each unit accepts whatever module name follows it, so one pattern
            // holds for both models.
            Assert.Matches("^SMU/PG selector enabled: Channel 1=SMU1 .*/SMU, Channel 2=SMU2 .*/PG$", LastLog(sim));
        }

        [Fact]
        public void O9_ABadSelectorSettingIsRefusedOnValidatingWithItsMessage()
        {
            SimB1500A sim = new SimB1500A(SpaModel.AgB1500A);
            string message = null;
            using (IOnlineConfigurationCoordinator c = Open(sim))
                OnTab(c, "tabPageSelector", tab =>
                {
                    Combo(tab, "comboBox_Unit", 0).Text = "SMU3 (B1511A)";
                    Combo(tab, "comboBox_Unit", 1).Text = "SMU3 (B1511A)";
                    // A refused validation shows a message box, so Validate runs inside Modal; the
                    // step keeps the box's text and closes it, and Modal fails unless exactly one
                    // box appeared.
                    Ui.Modal(() => Assert.False(Validate(tab)), box => { message = Ui.MessageText(box); box.Close(); });
                    // A second bad setting: channel 2 has no unit but still asks for SMU
                    // switching; it too must be refused with a box, whose text is not checked.
                    Combo(tab, "comboBox_Unit", 1).Text = "Not Used";
                    Combo(tab, "comboBox_Switching", 1).Text = "SMU";
                    Ui.Modal(() => Assert.False(Validate(tab)), box => box.Close());
                });
            Assert.Equal("SMU3 (B1511A) is assigned to more than one selector channel.", message);
            // Neither refusal may reach the instrument, so no log record may start with the
            // selector's log prefix.
            Assert.DoesNotContain(sim.LogRecords, r => r.NlsMessageValue.StartsWith("SMU/PG"));
        }

        [Fact]
        public void O11_DualHcSmuCombinationIsAppliedOnlyWhenMasterAndSlaveDiffer()
        {
            SimB1500A sim = new SimB1500A(SpaModel.AgB1505A);
            using (IOnlineConfigurationCoordinator c = Open(sim))
                OnTab(c, "tabPageDualSmuConfiguration", tab =>
                {
                    Button apply = Ui.Find<Button>(tab, "applyButton");
                    Ui.Find<CheckBox>(tab, "enabledCheckBox").Checked = true;
                    Combo(tab, "masterSmuField").Text = "SMU3 (B1512A)";
                    Combo(tab, "slaveSmuField").Text = "SMU3 (B1512A)";
                    // Apply stays disabled while master and slave name the same unit and becomes
                    // enabled as soon as they differ.
                    Assert.False(apply.Enabled);
                    Combo(tab, "slaveSmuField").Text = "SMU1 (B1512A)";
                    Assert.True(apply.Enabled);
                    apply.PerformClick();
                });
            // Only the single Apply click, made with differing units, may have been logged last.
            Assert.Equal("Dual HCSMU: master SMU3 (B1512A), slave SMU1 (B1512A)", LastLog(sim));
        }

        [Fact]
        public void O12_ModuleSelectorSettingsAreAppliedAndShownAndACommunicationErrorReachesTheHost()
        {
            SimB1500A sim = new SimB1500A(SpaModel.AgB1505A);
            int errors = 0;
            using (IOnlineConfigurationCoordinator c = Open(sim))
            {
                // Subscribed before the window opens so that the error raised by the second Apply
                // is counted.
                c.CommunicationErrorOccurred += delegate { errors++; };
                OnTab(c, "tabPageN1258ASelector", tab =>
                {
                    Combo(tab, "comboBox_HvSmu").Text = "SMU5 (B1513A)";
                    // The Enabled box is expected to be checked once the HV unit has been chosen,
                    // without the test checking it.
                    Assert.True(Ui.Find<CheckBox>(tab, "checkBox_Enabled").Checked);
                    // Once the HV unit is chosen, the output list is expected to offer exactly
                    // these two entries, in this order.
                    Assert.Equal(new[] { "Open", "HVSMU" }, Combo(tab, "comboBox_Output").Items);
                    Combo(tab, "comboBox_Output").Text = "HVSMU";
                    Ui.Find<CheckBox>(tab, "hvSmuSeriesResistorSwitch").Checked = true;
                    Ui.Find<CheckBox>(tab, "checkBox_AutoDetection").Checked = true;
                    Ui.Find<Button>(tab, "button_Apply").PerformClick();
                    // Lets the messages queued by Apply run before the status label is read.
                    Application.DoEvents();
                    Assert.Equal("Status: Enabled, output HVSMU, HVSMU series resistor on", Ui.Find<Label>(tab, "label_Status").Text);
                    ((SimN1258ASelectorSetControl)sim.AgN1258ASelectorSetControl).Connected = false;
                    // The selector is disconnected, so this Apply must raise
                    // CommunicationErrorOccurred exactly once, as the assertion on errors checks
                    // after the window closes.
                    Ui.Find<Button>(tab, "button_Apply").PerformClick();
                    Application.DoEvents();
                });
            }
            Assert.Equal(1, errors);
            // Contains rather than LastLog, because the test does not fix what the failing second
            // Apply adds to the log.
            Assert.Contains(sim.LogRecords, r => r.NlsMessageValue == "Module selector Enabled, output HVSMU, HVSMU series resistor on (HVSMU SMU5 (B1513A), HCSMU Open, HPSMU Open, auto detection).");
        }

        [Fact]
        public void O12_ThePaneFollowsTheSelectorsOperabilityButStaysLockedWhileTheHostLocksIt()
        {
            SimB1500A sim = new SimB1500A(SpaModel.AgB1505A);
            SimN1258ASelectorSetControl selector = (SimN1258ASelectorSetControl)sim.AgN1258ASelectorSetControl;
            using (IOnlineConfigurationCoordinator c = Open(sim))
                OnTab(c, "tabPageN1258ASelector", tab =>
                {
                    Control pane = Ui.Find<Control>(tab, "agN1258ASelectorPane");
                    // Each assertion follows the property change with no DoEvents, so the pane's
                    // Enabled state must follow the selector's Operable state at once.
                    selector.Operable = false;
                    Assert.False(pane.Enabled);
                    selector.Operable = true;
                    Assert.True(pane.Enabled, "operable again");
                    // Once the host locks this item, the selector turning operable again must not
                    // re-enable the pane.
                    c.SetOperability(false, OnlineConfigurationItems.AgN1258ASelectorConfiguration);
                    selector.Operable = true;
                    Assert.False(pane.Enabled, "locked by the host");
                });
        }

        [Theory]
        [InlineData(false, "Status: PASS")]
        [InlineData(true, "Status: FAIL")]
        public void O13_TheDiagnosisPrompterRunsTheRelayTest(bool relayFault, string shown)
        {
            SimB1500A sim = new SimB1500A(SpaModel.AgB1505A);
            ((SimN1258ASelectorSetControl)sim.AgN1258ASelectorSetControl).RelayFault = relayFault;
            using (IOnlineConfigurationCoordinator c = Open(sim))
                OnTab(c, "tabPageN1258ASelector", tab =>
                {
                    // startDiag opens the diagnosis prompter as a modal window, and the step
                    // presses its Start button; the result label is read after the click returns.
                    Ui.Modal(() => Ui.Find<Button>(tab, "startDiag").PerformClick(),
                        prompter => Ui.Find<Button>(prompter, "buttonStart").PerformClick());
                    Assert.Equal(shown, Ui.Find<Label>(tab, "diagResult").Text);
                });
        }

        [Fact]
        public void O14_OutputLimitsAreAppliedAndReadBackAndAnOutOfRangeLimitIsRefused()
        {
            SimB1500A sim = new SimB1500A(SpaModel.AgB1505A);
            string message = null;
            using (IOnlineConfigurationCoordinator c = Open(sim))
            {
                OnTab(c, "tabPageSmuOutputSettingLimits", tab =>
                {
                    // An out-of-range voltage limit opens a message box; the step keeps its text
                    // and closes it, and the field then shows the upper bound, 3 kV.
                    Ui.Modal(() => Ui.Find<TextBoxNumericField>(tab, "voltageSettingLimit").Text = "5k",
                        box => { message = Ui.MessageText(box); box.Close(); });
                    Assert.Equal("3 kV", Ui.Find<TextBoxNumericField>(tab, "voltageSettingLimit").Text);
                    Ui.Find<TextBoxNumericField>(tab, "voltageSettingLimit").Text = "200";
                    Ui.Find<TextBoxNumericField>(tab, "currentSettingLimit").Text = "1.5";
                    // Only this Apply sends limits to the instrument; the later 20m edit is never
                    // applied.
                    Ui.Find<Button>(tab, "applyButton").PerformClick();
                    // The second opening still shows 1.5 A, so an edit left unapplied when OK is
                    // pressed does not reach the instrument.
                    Ui.Find<TextBoxNumericField>(tab, "currentSettingLimit").Text = "20m";
                });
                // Opening again on the same coordinator checks that the applied limits are read
                // back from the instrument.
                OnTab(c, "tabPageSmuOutputSettingLimits", tab =>
                {
                    Assert.Equal("200 V", Ui.Find<TextBoxNumericField>(tab, "voltageSettingLimit").Text);
                    Assert.Equal("1.5 A", Ui.Find<TextBoxNumericField>(tab, "currentSettingLimit").Text);
                });
            }
            Assert.Equal("The limit must be above 0 V and at most 3 kV.", message);
            Assert.Equal("SMU output setting limits: 200 V, 1.5 A", LastLog(sim));
        }
    }
}
