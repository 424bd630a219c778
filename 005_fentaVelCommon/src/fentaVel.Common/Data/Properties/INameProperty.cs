namespace fentaVel.Common.Data.Properties
{
    /// <summary>
    /// An object with a settable name.
    /// </summary>
    public interface INameProperty
    {
        string Name { get; set; }
    }
}
