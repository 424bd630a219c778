/*
 * FunctionCallResult bundles a success flag, a result and an exception from one call.
 * UppercaseStringWithRawValue keeps a string as given together with its invariant-uppercase form,
 * and bases equality, hashing and conversion to string on the uppercase form only.
 */
namespace prilaTor.Data
{
  using System;

  public class FunctionCallResult<TResult> where TResult : class
  {
    public FunctionCallResult(bool success, TResult result, Exception exception)
    {
      this.Success = success;
      this.Result = result;
      this.Exception = exception;
    }

    public bool Success { get; }
    public TResult Result { get; }
    public Exception Exception { get; }
  }
  
  #region UppercaseStringWithRawValue

  public sealed class UppercaseStringWithRawValue : IEquatable<UppercaseStringWithRawValue>
  {
    private string _raw;
    private string _uppercase;
    public string Raw
    {
      get { return this._raw; }
      // Both setters go through SetValue, so assigning Uppercase also stores the value unchanged
      // as Raw.
      set { this.SetValue(value); }
    }

    public string Uppercase
    {
      get { return this._uppercase; }
      set { this.SetValue(value); }
    }

    private void SetValue(string value)
    {
      // Null, empty or whitespace-only input clears both fields to null.
      if (string.IsNullOrWhiteSpace(value)) {
        this._raw = null;
        this._uppercase = null;
        return;
      }

      this._raw = value;
      this._uppercase = this._raw.ToUpperInvariant();
    }

    public bool Equals(UppercaseStringWithRawValue other)
    {
      if (ReferenceEquals(null, other)) {
        return false;
      }
      if (ReferenceEquals(this, other)) {
        return true;
      }

      // Case-insensitive in effect: "abc" and "ABC" both store "ABC" and compare equal.
      return string.Equals(this._uppercase, other._uppercase);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) {
        return false;
      }
      if (ReferenceEquals(this, obj)) {
        return true;
      }

      return obj is UppercaseStringWithRawValue && this.Equals((UppercaseStringWithRawValue) obj);
    }

    public override int GetHashCode()
    {
      // Instances cleared to null all hash to 0, matching their equality.
      if (this._uppercase == null) {
        return 0;
      }

      return this._uppercase.GetHashCode();
    }

    public static bool operator ==(UppercaseStringWithRawValue left, UppercaseStringWithRawValue right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(UppercaseStringWithRawValue left, UppercaseStringWithRawValue right)
    {
      return !Equals(left, right);
    }

    public static implicit operator string(UppercaseStringWithRawValue value)
    {
      // Converts to the uppercase form, not the raw text.
      return value == null ? null : value.Uppercase;
    }

    public static implicit operator UppercaseStringWithRawValue(string value)
    {
      // A null or blank string still produces a non-null instance whose fields are both null.
      return new UppercaseStringWithRawValue {Raw = value};
    }
  }

  #endregion UppercaseStringWithRawValue
}
