namespace SherlogLite
{
    /// <summary>
    /// What the save dialog is saving; frmMain keeps it in the dialog's Tag.
    /// </summary>
    public enum SaveFile
    {
        SherlogReportDocument,
        SherlogReportCreatorFile
    }

    /// <summary>
    /// What the open dialog is opening; frmMain keeps it in the dialog's Tag.
    /// </summary>
    public enum OpenFile
    {
        Sherlog170Data,
        SherlogReportCreatorFile
    }
}
