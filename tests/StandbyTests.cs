// Standby channels window (S1, S2), opened as the host opens it, on the simulated instrument.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Stubs.Instrument;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so the fields hold one instrument and one
    /// coordinator per test; Open builds them on its first call and Dispose disposes the
    /// coordinator.
    /// </summary>
    public class StandbyTests : IDisposable
    {
        private IConfiguration instrument;
        private IStandbyChannelControl control;
        private IStandbyChannelControlCoordinator coordinator;
        /// <summary>
        /// The host's standby status label, given to the coordinator; tests read its Applied flag
        /// to see whether standby is shown as on.
        /// </summary>
        private readonly Host.StandbyStatusLabel indicator = new Host.StandbyStatusLabel();
        /// <summary>
        /// Every message the coordinator sends through the Recorder, in arrival order; an empty
        /// list means no error was reported.
        /// </summary>
        private readonly List<Exception> notified = new List<Exception>();

        /// <summary>
        /// Turns both Notify overloads into list entries, wrapping plain strings in an Exception so
        /// that tests read every entry through Message.
        /// </summary>
        private class Recorder : IMessenger
        {
            private readonly List<Exception> list;
            public Recorder(List<Exception> list) { this.list = list; }
            public void Notify(string message) { list.Add(new Exception(message)); }
            public void Notify(Exception e) { list.Add(e); }
        }

        public void Dispose()
        {
            // Null when the test never opened the window; the 415x test assigns the field directly
            // so that its coordinator is disposed here too.
            if (coordinator != null) coordinator.Dispose();
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
        }

        /// <summary>Opens the window as the host does, runs the user's steps in it, then presses Close.</summary>
        private void Open(string model, Action<Form> user)
        {
            // Only the first call in a test builds anything; a later call reuses the same
            // instrument, coordinator and event subscriptions and ignores its model argument.
            if (coordinator == null)
            {
                instrument = Host.MainWindow.CreateInstrument(model);
                coordinator = new StandbyChannelControlCoordinatorProviderSet().Create(instrument);
                // The coordinator is conformed to the instrument's model and given its indicator
                // and messenger before the window is first shown.
                coordinator.ConformTo(instrument.QuerySpaModel());
                coordinator.SetIndicator(indicator);
                coordinator.SetMessenger(new Recorder(notified));
                // The cast throws InvalidCastException unless the created instrument implements
                // IAgB1500AConfiguration.
                control = ((IAgB1500AConfiguration)instrument).StandbyChannelControl;
            }
            Ui.Modal(coordinator.ShowGuiAsModal, form =>
            {
                user(form);
                // Lets the messages queued by the user's edits run before Close is pressed, so the
                // tests' checks after Open see their effect.
                Application.DoEvents();
                Ui.Find<Button>(form, "closeButton").PerformClick();
            });
        }

        /// <summary>
        /// The i-th child of the editor collection is the i-th channel row; the tests use that
        /// order as the row index.
        /// </summary>
        private static Control Row(Form form, int i) { return Ui.Find<Control>(form, "editors").Controls[i]; }

        private static T Field<T>(Form form, int row, string name) where T : Control { return Ui.Find<T>(Row(form, row), name); }

        /// <summary>
        /// Unit names from the instrument's definition, in entry order, so that tests can compare
        /// the window's row order with the instrument's.
        /// </summary>
        private string[] Units()
        {
            string[] names = new string[control.Definition.Count];
            for (int i = 0; i < names.Length; i++) names[i] = control.Definition[i].Unit.Name;
            return names;
        }

        [Fact]
        public void S1_DefineStandbyChannels()
        {
            Open("B1500A", form =>
            {
                Assert.Equal(4, Ui.Find<Control>(form, "editors").Controls.Count);
                Field<CheckBox>(form, 2, "checkBox_Standby").Checked = true;
                Field<ComboBoxDescriptorField>(form, 2, "comboBox_Mode").Text = "Current";
                // "20m" is read as 0.02, which the assertion below compares to nine decimal
                // places.
                Field<TextBoxNumericField>(form, 2, "textBox_Source").Text = "20m";
                Field<TextBoxNumericField>(form, 2, "textBox_Compliance").Text = "5";
            });
            IStandbyChannelAssignment a = control.Definition[2];
            Assert.True(a.Standby);
            Assert.Equal("Current", a.Mode.Name);
            Assert.Equal(0.02, a.Source.Value, 9);
            Assert.Equal(5, a.Compliance.Value, 9);
            Assert.Empty(notified);
        }

        [Fact]
        public void S1_ClearDisposesEveryRow()
        {
            Open("B1500A", form =>
            {
                StandbyChannelParamEditorCollection editors = Ui.Find<StandbyChannelParamEditorCollection>(form, "editors");
                // Copied to an array first, because Clear empties the Controls collection that
                // would otherwise be enumerated.
                Control[] rows = editors.Controls.Cast<Control>().ToArray();
                editors.Clear();
                Assert.All(rows, row => Assert.True(row.IsDisposed));
            });
        }

        [Fact]
        public void S1_A415xGetsItsOwnCoordinatorWithoutStandby()
        {
            // Built directly, without Open, since this model needs no window; IsType demands
            // exactly this coordinator type, and its state is Off.
            coordinator = new StandbyChannelControlCoordinatorProviderSet().Create(Host.MainWindow.CreateInstrument("4155C"));
            Assert.IsType<Ag415xStandbyChannelControlCoordinator>(coordinator);
            Assert.Equal(StandbyStates.Off, coordinator.State);
        }

        [Fact]
        public void S2_StandbyOnAndOff()
        {
            int on = 0, off = 0;
            // The first opening marks row 0 for standby, so the Standby On button has a channel to
            // act on in the second opening.
            Open("B1500A", form => Field<CheckBox>(form, 0, "checkBox_Standby").Checked = true);
            // Subscribed between the two openings, so the counts cover only the second window's
            // clicks.
            coordinator.StandbyOnAsserted += delegate { on++; };
            coordinator.StandbyOffAsserted += delegate { off++; };
            Open("B1500A", form =>
            {
                Ui.Find<Button>(form, "standbyOnButton").PerformClick();
                Assert.Equal(StandbyStates.StandbyOn, control.State);
                Assert.True(indicator.Applied);
                // While standby is on, the definition panel is disabled so that rows cannot be
                // edited.
                Assert.False(Ui.Find<Control>(form, "standbyDefinitionUI").Controls.Find("basepanel", false)[0].Enabled);
                Assert.True(Ui.Find<Button>(form, "standbyOffButton").Visible);
                Ui.Find<Button>(form, "standbyOffButton").PerformClick();
                Assert.True(Ui.Find<Control>(form, "standbyDefinitionUI").Controls.Find("basepanel", false)[0].Enabled);
            });
            Assert.Equal(StandbyStates.StandbyOff, control.State);
            Assert.False(indicator.Applied);
            Assert.Equal(1, on);
            Assert.Equal(1, off);
        }

        [Fact]
        public void S2_StandbyOnLocksTheHostsCalibrationWindowUntilOff()
        {
            // A full host main window, so the host's own buttons open the Standby Channels and
            // Calibration windows.
            Host.MainWindow main = new Host.MainWindow("B1500A", new Agilent.BELDEREX.Workspace.ServiceInterface.WorkspaceInfo(Guid.NewGuid(), "me", "Bench", true));
            main.Show();
            // Finds a host button by its caption among the children of the window's first control.
            Func<string, Button> button = text => main.Controls[0].Controls.OfType<Button>().First(b => b.Text == text);
            List<bool> operable = new List<bool>();
            Action<Form> calibrationWindow = w =>
            {
                operable.Add(Ui.Find<Control>(w, "smuCalibPane").Enabled);
                Ui.Find<Button>(w, "buttonOK").PerformClick();
            };
            try
            {
                // The click opens the Standby Channels window modally, so Modal hands the window
                // to the step while the click is still in progress.
                Ui.Modal(button("Standby Channels").PerformClick, form =>
                {
                    Field<CheckBox>(form, 0, "checkBox_Standby").Checked = true;
                    Ui.Find<Button>(form, "standbyOnButton").PerformClick();
                    Ui.Find<Button>(form, "closeButton").PerformClick();
                });
                Ui.Modal(button("Calibration").PerformClick, calibrationWindow);
                Ui.Modal(button("Standby Channels").PerformClick, form =>
                {
                    Ui.Find<Button>(form, "standbyOffButton").PerformClick();
                    Ui.Find<Button>(form, "closeButton").PerformClick();
                });
                Ui.Modal(button("Calibration").PerformClick, calibrationWindow);
            }
            finally { main.Close(); }
            // The calibration pane is disabled while standby is on and enabled again after standby
            // is turned off.
            Assert.Equal(new[] { false, true }, operable);
        }

        [Fact]
        public void UnitChangeSwapsWithTheRowThatHadIt()
        {
            Open("B1500A", form => Field<ComboBoxDescriptorField>(form, 0, "comboBox_Unit").Text = "SMU3 (B1511A)");
            // The instrument's units start as SMU1, SMU2, SMU3, SMU4; giving row 0 the unit that
            // row 2 had swaps the two rows, yielding SMU3, SMU2, SMU1, SMU4.
            Assert.Equal(new[] { "SMU3 (B1511A)", "SMU2 (B1517A)", "SMU1 (B1517A)", "SMU4 (B1511A)" }, Units());
        }

        [Fact]
        public void ModeChangeRereadsSourceAndCompliance()
        {
            Open("B1500A", form =>
            {
                Field<TextBoxNumericField>(form, 1, "textBox_Source").Text = "5";
                Field<ComboBoxDescriptorField>(form, 1, "comboBox_Mode").Text = "Current";
                // Changing the mode rereads source and compliance, so the 5 typed before is
                // replaced by the defaults 0 A and 2 V.
                Assert.Equal("0 A", Field<TextBoxNumericField>(form, 1, "textBox_Source").Text);
                Assert.Equal("2 V", Field<TextBoxNumericField>(form, 1, "textBox_Compliance").Text);
            });
        }

        [Fact]
        public void UpAndDownMoveTheRowAndTheInstrumentsEntry()
        {
            Open("B1500A", form =>
            {
                // Ui.Click raises OnClick directly to select row 2 as the mouse would.
                Ui.Click(Field<RadioButton>(form, 2, "radioButton_Selected"));
                Ui.Find<Button>(form, "button_Up").PerformClick();
                Assert.Equal("SMU3 (B1511A)", Field<ComboBoxDescriptorField>(form, 1, "comboBox_Unit").Text);
                Ui.Find<Button>(form, "button_Up").PerformClick();
                Assert.False(Ui.Find<Button>(form, "button_Up").Enabled);
                Ui.Find<Button>(form, "button_Down").PerformClick();
            });
            // Trace from SMU1, SMU2, SMU3, SMU4: Up gives SMU1, SMU3, SMU2, SMU4; Up again puts
            // SMU3 first and disables Up; Down gives SMU1, SMU3, SMU2, SMU4.
            Assert.Equal(new[] { "SMU1 (B1517A)", "SMU3 (B1511A)", "SMU2 (B1517A)", "SMU4 (B1511A)" }, Units());
        }

        [Fact]
        public void ChannelsThatCannotStandByShowTheNoteAndStayOff()
        {
            Open("B1505A", form =>
            {
                Assert.True(Ui.Find<Label>(form, "label_Note").Visible);
                Assert.StartsWith("* Note: Standby channels can be set only", Ui.Find<Label>(form, "label_Note").Text);
                // On this model, row 0's unit cannot stand by, so its box is disabled and the note
                // is shown.
                Assert.False(Field<CheckBox>(form, 0, "checkBox_Standby").Enabled);
                Field<CheckBox>(form, 3, "checkBox_Standby").Checked = true;
                Field<ComboBoxDescriptorField>(form, 3, "comboBox_Unit").Text = "SMU1 (B1512A)";
                // Changing row 3 to a unit that cannot stand by clears its box, leaving no standby
                // channel, so Standby On is disabled.
                Assert.False(Field<CheckBox>(form, 3, "checkBox_Standby").Checked);
                Assert.False(Ui.Find<Button>(form, "standbyOnButton").Enabled);
            });
            Assert.Equal("SMU7 (B1511A)", control.Definition[0].Unit.Name);
            Assert.False(control.Definition[3].Standby);
        }

        [Fact]
        public void OutOfRangeSourceIsRefusedAndReported()
        {
            // A source of 150 is out of range for row 0.
            Open("B1500A", form => Field<TextBoxNumericField>(form, 0, "textBox_Source").Text = "150");
            Assert.Equal(0, control.Definition[0].Source.Value);
            // The instrument keeps 0, and exactly one message, saying "out of range", reaches the
            // messenger.
            Assert.Contains("out of range", Assert.Single(notified).Message);
        }
    }
}
