namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Represents possible values for scene changes.
    /// </summary>
    public enum SceneChangedT
    {
        /// <summary>
        /// Default value for scene change.
        /// </summary>
        Default,
        /// <summary>
        /// Value that indicated changing in scene item source.
        /// </summary>
        ItemSourceUpdate
    }
}
