/*
 * Holds one value whose getter and setter each lock a private object; a read followed by a write
 * is still two separate locks.
 */
namespace prilaTor.Data
{
  public sealed class ValueProxy<TType>
  {
    private TType _value;

    public ValueProxy(TType value)
    {
      this._value = value;
    }

    public ValueProxy()
    {
    }

    public TType Value
    {
      get { lock (this._threadingSyncObject) { return this._value; } }
      set { lock (this._threadingSyncObject) { this._value = value; } }
    }

    #region Threading Flag & Methods

    private readonly object _threadingSyncObject = new object();
    #endregion
  }
}
