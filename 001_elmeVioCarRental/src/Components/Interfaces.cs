namespace elmeVio.CarRental.Components
{
    /// <summary>
    /// Marks the project's own components
    /// </summary>
    public interface IISWComponent : BaseComponent
    {
    }

    /// <summary>
    /// Any of the project's own components, as the views list them (for example as a Query's outputs)
    /// </summary>
    public interface BaseComponent
    {
    }

    /// <summary>
    /// Validation basic interface
    /// </summary>
    public interface IISWComponentValidatable
    {
        /// <summary>
        /// Is component mandatiory
        /// </summary>
        bool Mandatory { get; set; }
    }

    /// <summary>
    /// Behaviours basic interface
    /// </summary>
    public interface IISWComponentBehaviours
    {
        /// <summary>
        /// Behaviour for case of new thing (BaseView)
        /// </summary>
        BaseViewModeComponentBehaviour NewModeBehaviour { get; set; }

        /// <summary>
        /// Behaviour for case of editing thing (BaseView)
        /// </summary>
        BaseViewModeComponentBehaviour EditModeBehaviour { get; set; }

        /// <summary>
        /// Behaviour for case of viewing thing (BaseView)
        /// </summary>
        BaseViewModeComponentBehaviour DetailModeBehaviour { get; set; }

        /// <summary>
        /// Update behaviours in component
        /// </summary>
        /// <param name="mode"></param>
        void UpdateBehaviour(BaseViewMode? mode);
    }
}
