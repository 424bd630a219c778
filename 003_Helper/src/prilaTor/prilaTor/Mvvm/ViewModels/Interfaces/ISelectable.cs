/*
 * Selection state shared by selectable view models and containers.
 */
namespace prilaTor.Mvvm.ViewModels.Interfaces
{
  public interface ISelectable
  {
    bool IsSelected { get; set; }
  }
}
