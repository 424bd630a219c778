namespace prilaTor.Validation
{
  /// <summary>
  /// Defines a validation rule for an object of the type <typeparamref name="TType"/> which receives a custom parameter of type <typeparamref name="TParameterType"/>
  /// </summary>
  /// <typeparam name="TType">Type of elements to validate against rules</typeparam>
  /// <typeparam name="TParameterType">Type of the parameter to pass</typeparam>
  public interface IParameterizedValidationRule<in TType, in TParameterType>
    where TType : class
    where TParameterType : class
  {
    /// <summary>
    /// Generates relevant messages according to Validation, if the element fails the validation
    /// </summary>
    /// <param name="obj">Objec to validate</param>
    /// <param name="parameter">Parameter to pass to the validation</param>
    void Validate(TType obj, TParameterType parameter);

    /// <summary>
    /// Checks, if the current instance is valid according to it's contained Validation
    /// </summary>
    /// <param name="obj">Objec to validate</param>
    /// <param name="parameter">Parameter to pass to the validation</param>
    /// <returns>True, if instance is valid, false otherwise</returns>
    bool IsValid(TType obj, TParameterType parameter);
  }
}
