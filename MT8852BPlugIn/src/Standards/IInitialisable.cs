namespace MT8852BPlugIn.Standards
{
    /// <summary>
    /// Creates an object that has an Initialise function as to restore an object to its original state
    /// </summary>
    public interface IInitialisable
    {
        /// <summary>
        /// GuardTime Config calls this from its constructor, so defaults are set in one place.
        /// </summary>
        void Initialise();
    }
}
