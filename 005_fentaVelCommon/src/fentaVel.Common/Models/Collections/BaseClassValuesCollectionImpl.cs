namespace fentaVel.Common.Models.Collections {
    /// <typeparam name="TClassType">The <see cref="T:System.Type" /> of the base-collection</typeparam>
    /// <inheritdoc />
    /// <summary>
    /// A base collection implementation for class based values
    /// </summary>
    public abstract class BaseClassValuesCollectionImpl<TClassType> : BaseGenericValuesCollectionImpl<TClassType> where TClassType : class { }
}
