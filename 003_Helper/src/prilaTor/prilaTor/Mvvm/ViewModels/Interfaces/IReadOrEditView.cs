/*
 * Flags whether a view is in edit mode or read-only.
 */
namespace prilaTor.Mvvm.ViewModels.Interfaces
{
  public interface IReadOrEditView
  {
    bool IsEditable { get; set; }
  }
}
