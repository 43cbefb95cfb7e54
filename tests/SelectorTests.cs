using System;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.Stubs.Instrument;
using Xunit;

namespace Tests
{
    public class SelectorTests : IDisposable
    {
        public void Dispose()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
        }

        [Fact]
        public void O9_Probe()
        {
            SimB1500A sim = new SimB1500A(SpaModel.AgB1500A);
            SelectorSwitchingPane pane = new SelectorSwitchingPane();
            SelectorSwitchingController c = new SelectorSwitchingController(pane, sim.SelectorSwitching);
            Form form = Ui.Show(pane);
            Ui.Find<CheckBox>(pane, "checkBox_Enabled").Checked = true;
            Control[] units = pane.Controls.Find("comboBox_Unit", true);
            Assert.Equal(2, units.Length);
            ((ComboBoxDescriptorField)units[0]).Text = "SMU1 (B1517A)";
            ((ComboBoxDescriptorField)units[1]).Text = "SMU1 (B1517A)";
            Ui.Modal(() => Assert.False(form.ValidateChildren()), f => { Console.WriteLine(Ui.MessageText(f)); f.Close(); });
            ((ComboBoxDescriptorField)units[1]).Text = "SMU2 (B1517A)";
            Assert.True(form.ValidateChildren());
            foreach (var r in sim.LogRecords) Console.WriteLine(r.NlsMessageValue);
        }
    }
}
