namespace prilaTor.Validation
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Controls that all rules in contoniner are executed in intended order
  /// </summary>
  /// <typeparam name="TType">Type of the elements to validate</typeparam>
  public interface IValidationRuleController<in TType> where TType : class
  {
    /// <summary>
    /// Validate the given elements
    /// </summary>
    /// <param name="elements">Elements to validate</param>
    /// <exception cref="ArgumentException">if elements is null or empty</exception>
    void Validate(IEnumerable<TType> elements);

    /// <summary>
    /// Validate the given element
    /// </summary>
    /// <param name="element">Element to validate</param>
    void Validate(TType element);
  }
}
