namespace prilaTor.Mvvm.ViewModels.Interfaces
{
  using System.ComponentModel;

  public interface IValidatableViewModel : IViewModel, INotifyPropertyChanged, ISelectable, ICheckable, ILocalization,
                                           IDataErrorInfo
  {
    /// <summary>
    /// Indicates if the data of this view model is valid or not
    /// </summary>
    bool IsValid { get; }

    /// <summary>
    /// Triggers a validation of the viewmodel data
    /// </summary>
    void Validate();
  }
}
