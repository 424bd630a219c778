namespace prilaTor.Mvvm.ViewModels.Interfaces
{
  using System.ComponentModel;

  public interface IContainerViewModel : IViewModel, INotifyPropertyChanged, ISelectable, ICheckable, ILocalization
  {
    /// <summary>
    ///   Indicates whether the ViewModel is busy or not.
    /// </summary>
    bool IsBusy { get; set; }

    /// <summary>
    ///   Contains a message that explanis, why this ViewModel is busy at the moment.
    /// </summary>
    string BusyMessage { get; set; }

    /// <summary>
    /// Handles job orders for this ViewModel
    /// </summary>
    BusyMessageContainer BusyMessageContainer { get; set; }
  }
}
