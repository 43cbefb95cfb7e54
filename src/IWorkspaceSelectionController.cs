/*
 * Internal disposable controller contract holding an auto selection flag, which raises a change
 * event, and a Continue event.
 */
using System;

namespace Agilent.BELDEREX.Profile
{
    internal interface IWorkspaceSelectionController : IDisposable
    {
        bool AutoSelectionStatus { get; set; }

        event EventHandler AutoSelectionStatusChanged;

        event EventHandler Continue;
    }
}
