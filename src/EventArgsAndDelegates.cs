/*
 * Declares the event delegate types raised by the profile pane interfaces, each following the
 * sender-plus-args shape of System.EventHandler with its own args type.
 */
using System;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Used by ICmuCalibrationPane for both the measure-button and checkbox click events.
    /// </summary>
    public delegate void CmuCorrectionTypeEventHandler(object sender, CmuCorrectionTypeEventArgs e);

    /// <summary>
    /// Used by ISmuCalibrationPane for its list selection change.
    /// </summary>
    public delegate void ProfileSelectedIndexEventHandler(object sender, ProfileSelectedIndexEventArgs e);
    /// <summary>
    /// Used by IAsuMountingPane for selection and ASU switching changes.
    /// </summary>
    public delegate void AsuMountingEventHandler(object sender, AsuMountingEventArgs e);

    public delegate void WorkspaceEventHandler(object sender, WorkspaceEventArgs e);
    public delegate void WorkspaceInfoEventHandler(object sender, WorkspaceInfoEventArgs e);
    public delegate void SlotConfigurationEventHandler(object sender, SlotConfigurationEventArgs e);
    /// <summary>
    /// Used by the standby channel editors to report a VF/VV unit change.
    /// </summary>
    public delegate void TextChangeEventHandler(Object sender, TextChangeEventArgs e);
}
