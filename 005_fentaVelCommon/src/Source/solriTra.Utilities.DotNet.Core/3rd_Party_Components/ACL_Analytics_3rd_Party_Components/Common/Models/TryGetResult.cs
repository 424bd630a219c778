namespace fentaVel.Common.Models
{
    /// <summary>
    /// The result of a try-get: the value, if one was found.
    /// </summary>
    /// <typeparam name="T">The type of the value</typeparam>
    public sealed class TryGetResult<T> where T : class
    {
        private TryGetResult(T value)
        {
            Value = value;
        }

        /// <summary>
        /// If a value was found.
        /// </summary>
        public bool HasValue => Value != null;

        /// <summary>
        /// The value found, or null.
        /// </summary>
        public T Value { get; }

        /// <summary>
        /// Creates a result from a value; a null value means none was found.
        /// </summary>
        public static TryGetResult<T> FromValue(T value) => new TryGetResult<T>(value);
    }
}
