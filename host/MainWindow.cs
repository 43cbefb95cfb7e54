// The start's main window: it names the open workspace and the instrument, and holds one button
// for each of the module's windows.
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Logging.ServiceInterface;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Stubs.Instrument;
using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Host
{
    public class MainWindow : Form
    {
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
        private readonly IConfiguration instrument;
        private IOnlineConfigurationCoordinator configuration;
        private readonly StandbyStatusLabel standbyIndicator = new StandbyStatusLabel();
        private IStandbyChannelControlCoordinator standby;
        private readonly ICalibrationCoordinator calibration;

        public MainWindow(string model, WorkspaceInfo workspace)
        {
            instrument = CreateInstrument(model);
            Text = "Host - " + model + " - " + workspace.Name;
            ClientSize = new System.Drawing.Size(480, 240);
            buttons.Dock = DockStyle.Fill;
            Controls.Add(buttons);
            // Standby goes off (and unlocks the configuration window) before that window is disposed.
            FormClosed += delegate { if (standby != null) standby.Dispose(); };
            AddButton("Configuration", ShowConfiguration);
            AddButton("Mainframe Information", ShowMainFrameInformation);
            FormClosed += delegate { if (configuration != null) configuration.Dispose(); };
            Controls.Add(standbyIndicator);
            AddButton("Standby Channels", ShowStandbyChannels);
            calibration = new CalibrationCoordinatorProviderSet().Create(instrument);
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

        /// <summary>The configuration window's coordinator, made on first use and kept; it reads the instrument's log.</summary>
        private IOnlineConfigurationCoordinator Configuration()
        {
            if (configuration == null)
            {
                ILogReader logReader = ((SimInstrument)instrument).OpenLogReader();
                configuration = new OnlineConfigurationCoordinatorProviderSet().Create(instrument, logReader);
                configuration.CommunicationErrorOccurred += ShowCommunicationError;
            }
            return configuration;
        }

        /// <summary>The module selector did not answer: the main application tells the user.</summary>
        private void ShowCommunicationError(object sender, EventArgs e)
        {
            MessageBox.Show(this, "Communication with the module selector failed. Check its control cable.",
                Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowConfiguration(object sender, EventArgs e)
        {
            Configuration().ShowGuiAsModal();
        }

        private void ShowMainFrameInformation(object sender, EventArgs e)
        {
            Configuration().ShowMainFrameInfoAsModal();
        }

        /// <summary>The standby channels window; its coordinator lives as long as this window.</summary>
        private void ShowStandbyChannels(object sender, EventArgs e)
        {
            if (standby == null)
            {
                standby = new StandbyChannelControlCoordinatorProviderSet().Create(instrument);
                standby.ConformTo(instrument.QuerySpaModel());
                standby.SetIndicator(standbyIndicator);
                // While standby is on the main application locks its other windows.
                standby.StandbyOnAsserted += delegate { Configuration().SetOperability(false); calibration.SetOperability(false); };
                standby.StandbyOffAsserted += delegate { Configuration().SetOperability(true); calibration.SetOperability(true); };
            }
            standby.ShowGuiAsModal();
        }

        /// <summary>Asks whether to run the due periodic calibration now (Yes / Skip / No).</summary>
        private void OpenAutoCalibrationPrompt(object sender, EventArgs e)
        {
            using (AutoCalibrationCoordinator prompt = new AutoCalibrationCoordinator(((SimInstrument)instrument).RegularCalibration))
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
