namespace elmeVio.CarRental.Components
{
    /// <summary>
    /// Enumeration of BaseView mode
    /// </summary>
    public enum BaseViewMode
    {
        DetailMode,
        NewMode,
        EditMode,
        CustomMode
    }

    /// <summary>
    /// Enumeration of BaseView components behaviour
    /// </summary>
    public enum BaseViewModeComponentBehaviour
    {
        Visible,
        ReadOnly,
        Hidden
    }
}
