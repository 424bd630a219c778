/*
 * Exposes the culture a view model uses for localized output.
 */
namespace prilaTor.Mvvm.ViewModels.Interfaces
{
  using System.Globalization;

  public interface ILocalization
  {
    CultureInfo Culture { get; }
  }
}
