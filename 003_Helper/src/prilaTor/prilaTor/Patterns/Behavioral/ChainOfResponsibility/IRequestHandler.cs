namespace prilaTor.Patterns.Behavioral.ChainOfResponsibility
{
  /// <summary>
  ///   A common interface for handling requests.
  /// </summary>
  /// <typeparam name="TRequest">The type of the request.</typeparam>
  public interface IRequestHandler<in TRequest>
  {
    /// <summary>
    ///   Handels a request.
    /// </summary>
    /// <param name="request">The request.</param>
    bool HandleRequest(TRequest request);
  }
}
