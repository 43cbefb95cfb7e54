/*
 * Adapts a calibration form to the coordinator interface. The constructor hides the form, resets
 * its tabs and hooks its paging and apply events, then builds an SmuCalibrationController over the
 * form's SMU pane and the given calibration. Page-in and apply push the auto-calibration switch to
 * that controller, and page-out defers it. The controller's state events toggle the form's close
 * button and non-SMU panes. Dispose closes and disposes the form, then the controller.
 */
using System;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.GuiModels.Applications;

namespace Agilent.BELDEREX.Profile
{
  public class Ag415xCalibrationCoordinator : ICalibrationCoordinator, IDisposable
  {
    public Ag415xCalibrationCoordinator(ICalibration argCalib)
      :
      this(argCalib, new CalibrationForm())
    {
    }

    /// <summary>
    /// Both arguments are required; a null in either throws before the form is touched.
    /// </summary>
    public Ag415xCalibrationCoordinator(ICalibration argCalib, CalibrationForm argCalibForm)
    {
      if ((argCalib==null)||(argCalibForm==null) ) { throw new ArgumentNullException(); }

      this.calibForm = argCalibForm;
      calibForm.Visible = false;
      this.calibForm.CalibUI.SetCmuTabs(0);
      this.calibForm.CalibUI.InvalidateSmuZCTab();
      this.calibForm.CalibUI.PagedInSmuCalibration += new EventHandler(CalibUI_PagedInSmuCalibration);
      this.calibForm.CalibUI.PagedOutSmuCalibration += new EventHandler(CalibUI_PagedOutSmuCalibration);
      // If building the controller throws, the form is disposed before rethrowing, so a failed
      // construction does not leave a live form behind.
      try
      {
        this.smuInfo = new SmuCalibrationController(this.calibForm.CalibUI.SmuCalibPane, argCalib);
        this.smuInfo.DoChangeStateOutOfProcess += new EventHandler(this.calibForm.CalibUI.EnableCloseButton);
        this.smuInfo.DoChangeStateUnderProcess += new EventHandler(this.calibForm.CalibUI.DisableNotSmuPane);
      }
      catch
      {
        this.calibForm.Dispose();
        throw;
      }
      this.calibForm.CalibUI.CloseWithApply += new EventHandler(CalibUI_CloseWithApply);
    }

    private CalibrationForm calibForm;
    private SmuCalibrationController smuInfo;

    public void Dispose()
    {
      this.calibForm.Close();
      this.calibForm.Dispose();
      this.smuInfo.Dispose();
    }

    public bool GuiVisible
    {
      get { return calibForm.Visible; }
      set { calibForm.Visible = value; } 
    }

    /// <summary>
    /// Selects the SMU calibration page, then shows the form modally; ShowDialog blocks the caller
    /// until the form is dismissed.
    /// </summary>
    public void ShowGuiAsModal()
    {
      this.calibForm.CalibUI.PageInSmuCalibration();
      this.calibForm.ShowDialog();
    }

    public void ShowSmuZeroCancelPage()
    {
      //do nothing
    }

    public void SetIndicator(ISmuZeroCancelIndicator indicator)
    {
      //do nothing
    }
		
    public void SetOperability(bool operable)
    {
      this.calibForm.CalibUI.SetOperability(operable);
    }

    public void SetNoteVisibility(bool visible)
    {
      this.calibForm.CalibUI.SetNoteVisibility(visible);
    }

    private void CalibUI_PagedInSmuCalibration(object sender, System.EventArgs e)
    {
      this.smuInfo.ApplyAutoCalibrationSwitch();
    }
    private void CalibUI_PagedOutSmuCalibration(object sender, System.EventArgs e)
    {
      this.smuInfo.DeferAutoCalibrationSwitch();
    }
    /// <summary>
    /// The switch is applied before hiding because the form is only hidden here, not closed;
    /// Dispose does the real close.
    /// </summary>
    private void CalibUI_CloseWithApply(object sender, System.EventArgs e)
    {
      this.smuInfo.ApplyAutoCalibrationSwitch();
      calibForm.Visible = false;
    }
  }
}
