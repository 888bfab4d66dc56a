namespace SolneVik.Infrastructure.Interface
{
    /// <summary>
    /// States of the shell's progress bar.
    /// </summary>
    public enum ProgressBarStatus
    {
        Running,
        Free,
        CloseOnFailure
    }
}
