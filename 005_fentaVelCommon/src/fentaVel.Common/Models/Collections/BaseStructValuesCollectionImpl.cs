namespace fentaVel.Common.Models.Collections {
    /// <typeparam name="TStructType">The <see cref="T:System.Type" /> of the base-collection</typeparam>
    /// <inheritdoc />
    /// <summary>
    /// A base collection implementation for struct based values
    /// </summary>
    public abstract class BaseStructValuesCollectionImpl<TStructType> :
        BaseGenericValuesCollectionImpl<TStructType> where TStructType : struct { }
}
