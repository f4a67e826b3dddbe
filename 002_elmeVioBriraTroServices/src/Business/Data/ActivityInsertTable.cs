namespace elmeVio.BriraTro.Business.Data
{
    /// <summary>
    /// Column ordinals of the activity row read back after an insert or edit.
    /// </summary>
    public enum ActivityInsertTable
    {
        ActivityId,
        ActivityStatusId,
        ActivityStatusTimestamp,
        ActivityNote
    }
}
