namespace prilaTor.Mvvm.ViewModels.Interfaces
{
  /// <summary>
  /// Marks a view model.
  /// </summary>
  public interface IViewModel
  {
  }
}
