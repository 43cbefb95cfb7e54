/*
 * Internal disposable view contract with read-only visibility and a method that performs the Enter
 * key action.
 */
using System;

namespace Agilent.BELDEREX.Profile
{
    internal interface IWorkspaceSelectionUI : IDisposable
    {
        bool Visible { get; }

        void PerformEnterKeyOperation();
    }
}
