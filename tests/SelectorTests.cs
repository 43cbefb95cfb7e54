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

        [Fact]
        public void B1505A_Probe()
        {
            SimB1500A sim = new SimB1500A(SpaModel.AgB1505A);
            DualSmuConfigurationPane dual = new DualSmuConfigurationPane();
            new DualSmuConfigurationController(dual, sim.DualSmuConfiguration);
            Form form = Ui.Show(dual);
            Ui.Find<CheckBox>(dual, "enabledCheckBox").Checked = true;
            Console.WriteLine("apply enabled " + Ui.Find<Button>(dual, "applyButton").Enabled);
            Ui.Find<ComboBoxDescriptorField>(dual, "slaveSmuField").Text = "SMU1 (B1512A)";
            Console.WriteLine("apply enabled same " + Ui.Find<Button>(dual, "applyButton").Enabled);
            Ui.Find<ComboBoxDescriptorField>(dual, "slaveSmuField").Text = "SMU3 (B1512A)";
            Ui.Find<Button>(dual, "applyButton").PerformClick();

            AgN1258ASelectorPane sel = new AgN1258ASelectorPane();
            var sc = new AgN1258ASelectorController(sel, sim.AgN1258ASelectorSetControl);
            sc.CommunicationErrorOccurred += delegate { Console.WriteLine("COMERR"); };
            Form f2 = Ui.Show(sel);
            Ui.Find<ComboBoxDescriptorField>(sel, "comboBox_HcSmu").Text = "SMU1 (B1512A)";
            Console.WriteLine("enabled " + Ui.Find<CheckBox>(sel, "checkBox_Enabled").Checked);
            Ui.Find<ComboBoxDescriptorField>(sel, "comboBox_Output").Text = "HCSMU";
            Ui.Find<Button>(sel, "button_Apply").PerformClick();
            Application.DoEvents();
            Console.WriteLine("status " + Ui.Find<Label>(sel, "label_Status").Text);
            Ui.Modal(() => Ui.Find<Button>(sel, "startDiag").PerformClick(), f => Ui.Find<Button>(f, "buttonStart").PerformClick());
            Console.WriteLine("diag " + Ui.Find<Label>(sel, "diagResult").Text);
            ((SimN1258ASelectorSetControl)sim.AgN1258ASelectorSetControl).Connected = false;
            Ui.Find<Button>(sel, "button_Apply").PerformClick();
            Application.DoEvents();

            SmuOutputSettingLimitsPane lim = new SmuOutputSettingLimitsPane();
            new SmuOutputSettingLimitsController(lim, sim.SmuOutputSettingLimits);
            Form f3 = Ui.Show(lim);
            Console.WriteLine("V " + Ui.Find<TextBoxNumericField>(lim, "voltageSettingLimit").Text);
            Ui.Find<TextBoxNumericField>(lim, "voltageSettingLimit").Text = "200";
            Ui.Find<TextBoxNumericField>(lim, "currentSettingLimit").Text = "1";
            Ui.Find<Button>(lim, "applyButton").PerformClick();
            Console.WriteLine("V " + Ui.Find<TextBoxNumericField>(lim, "voltageSettingLimit").Text);
            foreach (var r in sim.LogRecords) Console.WriteLine(r.NlsMessageValue);
        }
    }
}
