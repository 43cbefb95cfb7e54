/*
 * Feeds a mainframe-info panel from an Ag415x mainframe. The constructor copies the model, ROM
 * revision, licensing id and host software version into the panel once. It then wires the
 * line-frequency field to read from the mainframe through a descriptor proxy.
 */
using System;
using Ag415xC = Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.ServiceInterface;

using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Profile
{
	public class Ag415xMainFrameInfoController : SingleAutoRefHolder, IMessaging
	{
		public Ag415xMainFrameInfoController(IMainFrameInfoCoordinatorUI infoUI, Ag415xC.IMainFrame mainFrame)
      :base(mainFrame)
    {
      if ((infoUI==null)||(mainFrame==null)) { throw new ArgumentNullException(); }
      
      this.infoUI = infoUI;
      this.mainFrame = mainFrame;
      UpdateInfoUI();
      SetLineFreqProxy();
    }

    private IMainFrameInfoCoordinatorUI infoUI;
    private Ag415xC.IMainFrame mainFrame;

    public void SetMessenger(IMessenger messenger)
    {
      infoUI.LineFreq.Messenger = messenger;
    }

    private void UpdateInfoUI()
    {
      infoUI.Identification = mainFrame.Model;
      infoUI.HostRevision = HostControllerTraits.GetSoftwareVersion();
      infoUI.SMURevision = mainFrame.RomRevision;
      infoUI.LicensingID = mainFrame.LicensingHostId;
      // The line-frequency field is disabled for editing; its value comes only through the proxy
      // set next.
      infoUI.LineFreq.FieldEnabled = false;
    }

    private void SetLineFreqProxy()
    {
      // Only the get-value slot is filled; the other four proxy arguments are null.
      infoUI.LineFreq.Proxy = new DescriptorProxy(
        null,
        new DescriptorProxy.GetValueMethod(GetLineFrequency),
        null,
        null,
        null
        );
    }

    private IDescriptor GetLineFrequency()
    {
      return this.mainFrame.LineFrequency;
    }
  }
}
