using System;

namespace prilaTor.Mvvm.ViewModels.Interfaces
{
  public interface IObjectIdViewModel : IValidatableViewModel
  {
    Guid ObjectId { get; }

    /// <summary>
    /// Returns the object having the given object id if it exists within the child elements of this
    /// view model, otherwise null.
    /// </summary>
    IObjectIdViewModel GetObjectByObjectId(Guid objectId);

    /// <summary>
    /// Determines if an object having the given ObjectId is present within the child elements of
    /// this ViewModel.
    /// </summary>
    bool HasObjectWithObjectId(Guid objectId);
  }
}
