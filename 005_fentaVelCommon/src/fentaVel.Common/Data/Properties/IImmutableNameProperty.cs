namespace fentaVel.Common.Data.Properties
{
    /// <summary>
    /// An object with a read-only name.
    /// </summary>
    public interface IImmutableNameProperty
    {
        string Name { get; }
    }
}
