// Switching matrix tab (O7) and its extended configuration dialog (O8), through the configuration window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Stubs.Instrument;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test makes its own simulated instrument and coordinator in Show, drives the window
    /// through controls found by name, and checks the simulated matrix once the window has closed.
    /// Dispose releases the timer, the coordinator and any forms still open, so no window lingers
    /// into the next test.
    /// </summary>
    public class MatrixTests : IDisposable
    {
        /// <summary>
        /// Set by Show, and the Matrix property reads it, so Matrix can only be used after Show has
        /// run.
        /// </summary>
        private IConfiguration instrument;
        private IOnlineConfigurationCoordinator coordinator;
        /// <summary>
        /// The texts of every message box the timer answered, in the order they came; tests count
        /// these to prove which warnings appeared.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// The result the timer gives the next message box; a step may change it midway, as the
        /// save test does to cancel first and confirm after.
        /// </summary>
        private DialogResult answer = DialogResult.OK;
        /// <summary>
        /// Made in Show and null until then, which is why Dispose checks it.
        /// </summary>
        private Timer boxes;

        public void Dispose()
        {
            if (boxes != null) boxes.Dispose();
            if (coordinator != null) coordinator.Dispose();
            // OpenForms is copied first because disposing a form removes it from that collection
            // while it is being enumerated.
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
        }

        /// <summary>
        /// An instrument that is not SimB1500A is cast to Sim415x, so the cast throws if Show made
        /// neither type.
        /// </summary>
        private SimMatrix Matrix { get { return (SimMatrix)(instrument is SimB1500A ? ((SimB1500A)instrument).MatrixConfiguration : ((Sim415x)instrument).MatrixConfiguration); } }

        /// <summary>Opens the configuration window as the host does, on its Switching Matrix tab; step works in it, then Close is pressed.</summary>
        private void Show(string model, Action<Form> step)
        {
            instrument = Host.MainWindow.CreateInstrument(model);
            // The coordinator gets the same instrument and a reader of its log, so what the window
            // does shows up on the simulated instrument and in its log records.
            coordinator = new OnlineConfigurationCoordinatorProviderSet().Create(instrument,
                ((SimInstrument)instrument).OpenLogReader());
            // Message boxes are answered with `answer` and their texts kept.
            boxes = new Timer { Interval = 50 };
            boxes.Tick += delegate
            {
                // The box is found by the name of its form type; setting DialogResult on a modal
                // form closes it, so each box is recorded once.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box != null) { messages.Add(Ui.MessageText(box)); box.DialogResult = answer; }
            };
            // A Windows Forms timer ticks through the message loop, so it keeps answering boxes
            // while the modal window runs the step.
            boxes.Start();
            Ui.Modal(coordinator.ShowGuiAsModal, f =>
            {
                SelectTab(f, "tabPageMatrix");
                step(f);
                Ui.Find<Button>(f, "buttonOK").PerformClick();
            });
        }

        private static void SelectTab(Form f, string page)
        {
            TabControl tabs = Ui.Find<TabControl>(f, "baseTabControl");
            tabs.SelectedTab = tabs.TabPages[page];
            Ui.Click(tabs); // as the user's click on the tab, which the window watches
            // DoEvents lets the tab-change handlers finish before the step goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Writes the address and presses the poll button; an address with no matrix raises a
        /// message box, as address 5 does in the rejected-setup test.
        /// </summary>
        private static void Poll(Form f, string address)
        {
            Ui.Find<TextBoxNumericField>(f, "textBox_GPIBAddress").Text = address;
            Ui.Find<Button>(f, "button_GPIBAddress").PerformClick();
        }

        /// <summary>
        /// One editor per matrix input, in input order; the count follows the matrix found, 14 at
        /// address 22 and 10 at address 23 in these tests.
        /// </summary>
        private static Control[] Editors(Form f)
        {
            return Ui.Find<Control>(f, "editors").Controls.Cast<Control>().ToArray();
        }

        /// <summary>
        /// Inputs are numbered from 1: Port(f, 7) reads Editors(f)[6], and input 8, its coupled
        /// partner, is Editors(f)[7].
        /// </summary>
        private static ComboBoxDescriptorField Port(Form f, int input)
        {
            return Ui.Find<ComboBoxDescriptorField>(Editors(f)[input - 1], "comboBox_Port");
        }

        private static CheckBox Coupled(Form f, int input)
        {
            return Ui.Find<CheckBox>(Editors(f)[input - 1], "checkBox_Coupled");
        }

        /// <summary>Opens the extended configuration dialog; step works in it (and must end it).</summary>
        private static void Extended(Form f, Action<Form> step)
        {
            Ui.Modal(() => Ui.Find<Button>(f, "button_ExtConfig").PerformClick(), step);
        }

        /// <summary>
        /// Each row pairs a model with the matrix type expected at address 22 and a port value that
        /// model offers. Input 1 is set and coupled, so input 2 copies it while input 3 stays Open.
        /// </summary>
        [Theory]
        [InlineData("B1500A", "B2201A", "SMU1 (B1517A)")]
        [InlineData("4155C", "B2200A", "SMU1 (MPSMU)")]
        public void O7_PollFindsTheMatrixAndItsPortSettingsReachItOnLeavingTheTab(string model, string matrix, string smu)
        {
            Show(model, f =>
            {
                Poll(f, "22");
                Assert.Equal(matrix, Ui.Find<Control>(f, "textBox_MatrixType").Text);
                Assert.Equal(14, Editors(f).Length);
                Ui.Find<Button>(f, "button_SelfTest").PerformClick();
                Port(f, 1).Text = smu;
                Ui.Click(Coupled(f, 1));
                // Leaving the tab sends the port settings to the simulated matrix, which the
                // asserts after Show read.
                SelectTab(f, "tabPageModules");
            });
            // No message box means the setup was accepted.
            Assert.Empty(messages);
            SimMatrixDevice device = Matrix.Found;
            Assert.Equal(new[] { smu, smu, "Open" }, device.Resources.Take(3));
            Assert.True(device.Coupled[0]);
            Assert.Contains(((SimInstrument)instrument).LogRecords, r => r.NlsMessageValue == "Switching matrix " + matrix + " self test: PASS.");
        }

        /// <summary>
        /// The first save is answered with Cancel and leaves no profile; the second is confirmed.
        /// This gives two messages, and the profile starts with input 1 Open because no port was
        /// set.
        /// </summary>
        [Fact]
        public void O8_ExtendedDialogSetsTheCompensationAndSavesTheProfileAfterAsking()
        {
            Show("B1500A", f =>
            {
                Poll(f, "22");
                Extended(f, d =>
                {
                    Ui.Click(Ui.Find<RadioButton>(d, "radioButton_Select"));
                    Ui.Find<ComboBoxStringField>(d, "comboBox_DUT").Text = "Probe Card";
                    Ui.Find<ComboBoxStringField>(d, "comboBox_Cable").Text = "3 m Kelvin Triaxial";
                    answer = DialogResult.Cancel;
                    Ui.Find<Button>(d, "button_Save").PerformClick();
                    // Checked inside the step, so it proves the declined save wrote nothing.
                    Assert.Null(Matrix.HwProfile);
                    answer = DialogResult.OK;
                    Ui.Find<Button>(d, "button_Save").PerformClick();
                    Ui.Find<Button>(d, "button_Close").PerformClick();
                });
            });
            Assert.Equal(2, messages.Count);
            Assert.StartsWith("B2201A: Input 1=Open", Matrix.HwProfile);
            var cmu = Matrix.CmuCompensation;
            // Picking DUT and cable under the select option makes the default compensator the
            // working one.
            Assert.Same(cmu.DefaultCompensator, cmu.Working);
            Assert.Equal("3 m Kelvin Triaxial", cmu.DefaultCompensator.Cable);
        }

        [Fact]
        public void O8_TheUserCoaxialCableOffersTheCoaxialLengthsAndStoresThePickedOne()
        {
            Show("B1500A", f =>
            {
                Poll(f, "23");
                Extended(f, d =>
                {
                    TextBoxNumericField coaxial = Ui.Find<TextBoxNumericField>(d, "textBox_UserCoaxial");
                    double[] offered = coaxial.Coordinator.Proxy.Candidates.Select(q => q.Value).ToArray();
                    // The matrix at address 23 offers lengths from 0 to 1 in steps of 0.2.
                    Assert.Equal(new[] { 0, 0.2, 0.4, 0.6, 0.8, 1 }, offered);
                    // Invariant culture keeps the typed text independent of the machine's number
                    // format; the last length offered, 1, is what the assert after Show expects.
                    coaxial.Text = offered.Last().ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Ui.Find<Button>(d, "button_Close").PerformClick();
                });
            });
            Assert.Empty(messages);
            Assert.Equal(1, Matrix.CmuCompensation.E5250ACompensator.UserCoaxialLength.Value);
        }

        /// <summary>
        /// Input 8 is the slave of input 7 and sits at Editors(f)[7]; it follows each change of the
        /// master's port. Polling the 10-input matrix and then address 22 again must bring back the
        /// coupling that was set.
        /// </summary>
        [Fact]
        public void CouplingAMasterDisablesItsSlaveAndCopiesItsResource_AlsoAfterPollingAnotherMatrix()
        {
            Show("B1500A", f =>
            {
                Poll(f, "22");
                Port(f, 7).Text = "SMU3 (B1511A)";
                Ui.Click(Coupled(f, 7));
                Assert.False(Editors(f)[7].Enabled, "slave enabled");
                Assert.Equal("SMU3 (B1511A)", Port(f, 8).Text);
                Port(f, 7).Text = "SMU4 (B1511A)";
                Assert.Equal("SMU4 (B1511A)", Port(f, 8).Text);
                SelectTab(f, "tabPageModules");
                SelectTab(f, "tabPageMatrix");
                Poll(f, "23");
                Assert.Equal(10, Editors(f).Length);
                Poll(f, "22");
                Assert.True(Coupled(f, 7).Checked, "after polls");
                Assert.False(Editors(f)[7].Enabled);
            });
            Assert.Empty(messages);
        }

        /// <summary>
        /// Three messages are expected: no matrix at address 5, the same port on inputs 1 and 3
        /// when leaving the tab, and the same again on pressing Close. Only after input 3 changes
        /// does the final Close in Show succeed and write it as Resources[2].
        /// </summary>
        [Fact]
        public void ARejectedSetupKeepsTheUserOnTheTabWithItsMessage()
        {
            Show("B1500A", f =>
            {
                Poll(f, "5");
                Assert.Equal("No switching matrix answers at GPIB address 5.", messages.Single());
                Poll(f, "22");
                Port(f, 1).Text = "SMU1 (B1517A)";
                Port(f, 3).Text = "SMU1 (B1517A)";
                SelectTab(f, "tabPageModules");
                Assert.Equal("tabPageMatrix", Ui.Find<TabControl>(f, "baseTabControl").SelectedTab.Name);
                Assert.Equal("SMU1 (B1517A) is connected to both Input 1 and Input 3. Connect it to one input port only.", messages.Last());
                Ui.Find<Button>(f, "buttonOK").PerformClick();
                Application.DoEvents();
                // The window is still open, so the Close press was refused.
                Assert.True(f.Visible);
                Port(f, 3).Text = "SMU2 (B1517A)";
            });
            Assert.Equal(3, messages.Count);
            Assert.Equal("SMU2 (B1517A)", Matrix.Found.Resources[2]);
        }

        /// <summary>
        /// Probe Card offers three cables, while Test Fixture offers one, which is also selected.
        /// </summary>
        [Fact]
        public void TheDutChoiceReloadsTheCableList()
        {
            Show("B1500A", f =>
            {
                Poll(f, "22");
                Extended(f, d =>
                {
                    ComboBoxStringField cable = Ui.Find<ComboBoxStringField>(d, "comboBox_Cable");
                    Ui.Find<ComboBoxStringField>(d, "comboBox_DUT").Text = "Probe Card";
                    cable.Text = "3 m Kelvin Triaxial";
                    Assert.Equal(3, cable.Items.Length);
                    Ui.Find<ComboBoxStringField>(d, "comboBox_DUT").Text = "Test Fixture";
                    Assert.Equal(new object[] { "1.5 m Triaxial" }, cable.Items);
                    Assert.Equal("1.5 m Triaxial", cable.Text);
                    Ui.Find<Button>(d, "button_Close").PerformClick();
                });
            });
        }
    }
}
