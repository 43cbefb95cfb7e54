// The start's main window: it names the open workspace and the instrument, and holds one button
// for each of the module's windows.
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Stubs.Instrument;
using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Host
{
    public class MainWindow : Form
    {
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
        private readonly IConfiguration instrument;
        private readonly Agilent.BELDEREX.Profile.ICalibrationCoordinator calibration;

        public MainWindow(string model, WorkspaceInfo workspace)
        {
            instrument = CreateInstrument(model);
            Text = "Host - " + model + " - " + workspace.Name;
            ClientSize = new System.Drawing.Size(480, 240);
            buttons.Dock = DockStyle.Fill;
            Controls.Add(buttons);
            calibration = new Agilent.BELDEREX.Profile.CalibrationCoordinatorProviderSet().Create(instrument);
            FormClosed += delegate { calibration.Dispose(); };
            AddButton("Calibration", delegate { calibration.ShowGuiAsModal(); });
            if (instrument is IAgB1500AConfiguration)
            {
                AddButton("Zero Cancel", delegate { calibration.ShowSmuZeroCancelPage(); });
                ZeroCancelIndicator zeroCancelIndicator = new ZeroCancelIndicator();
                buttons.Controls.Add(zeroCancelIndicator);
                calibration.SetIndicator(zeroCancelIndicator);
            }
            AddButton("Auto Calibration", OpenAutoCalibrationPrompt);
        }

        /// <summary>Asks whether to run the due periodic calibration now (Yes / Skip / No).</summary>
        private void OpenAutoCalibrationPrompt(object sender, EventArgs e)
        {
            SimB1500A b1500 = instrument as SimB1500A;
            Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface.IRegularCalibration regular =
                b1500 != null ? b1500.RegularCalibration : ((Sim415x)instrument).RegularCalibration;
            using (Agilent.BELDEREX.Profile.AutoCalibrationCoordinator prompt = new Agilent.BELDEREX.Profile.AutoCalibrationCoordinator(regular))
                prompt.ShowGuiAsModal();
        }

        /// <summary>The simulated instrument of the model named on the command line.</summary>
        public static IConfiguration CreateInstrument(string model)
        {
            switch (model)
            {
                case "B1500A": return new SimB1500A(SpaModel.AgB1500A);
                case "B1505A": return new SimB1500A(SpaModel.AgB1505A);
                case "4155C": return new Sim415x(SpaModel.Model4155C);
                case "4156C": return new Sim415x(SpaModel.Model4156C);
                default: throw new ArgumentException("Unknown model " + model + " (B1500A, B1505A, 4155C or 4156C)");
            }
        }

        private void AddButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            buttons.Controls.Add(button);
        }
    }
}
