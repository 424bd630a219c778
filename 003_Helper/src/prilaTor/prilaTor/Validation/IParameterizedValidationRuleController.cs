namespace prilaTor.Validation
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Controls that all rules in contoniner are executed in intended order
  /// </summary>
  /// <typeparam name="TType">Type of the elements to validate</typeparam>
  /// <typeparam name="TParameterType">Type of the validation parameter</typeparam>
  public interface IParameterizedValidationRuleController<in TType, in TParameterType>
    where TType : class
    where TParameterType : class
  {
    /// <summary>
    /// Validate the given elements
    /// </summary>
    /// <param name="elements">Elements to validate</param>
    /// <param name="parameter">Validation parameter</param>
    /// <exception cref="ArgumentException">if elements is null or empty</exception>
    void Validate(IEnumerable<TType> elements, TParameterType parameter);

    /// <summary>
    /// Validate the given element
    /// </summary>
    /// <param name="element">Element to validate</param>
    /// <param name="parameter">Validation parameter</param>
    void Validate(TType element, TParameterType parameter);

    /// <summary>
    /// Validate the given elements
    /// </summary>
    /// <param name="elements">Elements to validate</param>
    /// <param name="parameter">Validation parameter</param>
    /// <returns>True if all elements are valid, false otherwise</returns>
    bool IsValid(IEnumerable<TType> elements, TParameterType parameter);

    /// <summary>
    /// Validate the given element
    /// </summary>
    /// <param name="element">Element to validate</param>
    /// <param name="parameter">Validation parameter</param>
    /// <returns>True if the element is valid, false otherwise</returns>
    bool IsValid(TType element, TParameterType parameter);
  }
}
