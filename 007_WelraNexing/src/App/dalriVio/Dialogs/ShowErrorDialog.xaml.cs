/*
 * Code-behind for the error dialog. Its two constructors take either a message or an exception and
 * pass it, with the connection string and the hosting progress view model, to a new
 * ShowErrorDialogViewModel that becomes the data context. The hosting view model is later the
 * context used to hide the dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace dalriVio.Dialogs
{
    /// <summary>
    /// Interaction logic for ShowErrorDialog.xaml
    /// </summary>
    public sealed partial class ShowErrorDialog : CustomDialog
    {
        public ShowErrorDialog(ProgressDialogViewModel viewModel, string connectionString, string error, MetroDialogSettings settings = null) : base(settings)
        {
            InitializeComponent();

            ViewModel = new ShowErrorDialogViewModel(error, connectionString, this, viewModel);
        }

        public ShowErrorDialog(ProgressDialogViewModel viewModel, string connectionString, Exception error, MetroDialogSettings settings = null) : base(settings)
        {
            InitializeComponent();

            ViewModel = new ShowErrorDialogViewModel(error, connectionString, this, viewModel);
        }



        /// <summary>
        /// Kept in DataContext so the XAML bindings see it. The getter returns null if DataContext
        /// holds another type.
        /// </summary>
        public ShowErrorDialogViewModel ViewModel
        {
            get => DataContext as ShowErrorDialogViewModel;
            set => DataContext = value;
        }
    }
}
