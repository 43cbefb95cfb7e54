/*
 * Lists the workspace operations: Rename is fixed at 0, and Copy follows it as 1.
 */
namespace Agilent.BELDEREX.Profile
{
    #region event handler
    public enum WorkspaceOperationType
    {
        Rename = 0,
        Copy
    }
    #endregion
}
