/*
 * Single-object validation rule without a result value or parameter.
 */
namespace prilaTor.Validation
{
  public interface IValidationRule<in TType> where TType : class
  {
    void Validate(TType obj);
  }
}
