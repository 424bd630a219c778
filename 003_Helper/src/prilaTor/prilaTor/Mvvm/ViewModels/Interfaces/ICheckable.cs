namespace prilaTor.Mvvm.ViewModels.Interfaces
{
  public interface ICheckable
  {
    /// <summary>
    /// Is the control checked or not.
    /// </summary>
    bool IsChecked { get; set; }
  }
}
