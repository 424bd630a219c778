/*
 * Code-behind for the dialog that shows the SAP connection test. The constructor builds its
 * ProgressDialogViewModel as the data context. The first Loaded event starts the test.
 */
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace dalriVio.Dialogs
{
    /// <summary>
    /// Interaction logic for ProgressDialog.xaml
    /// </summary>
    public sealed partial class ProgressDialog : CustomDialog
    {
        public ProgressDialog(ViewModels.MainWindowViewModel viewModel, MetroDialogSettings settings = null) : base(settings)
        {
            InitializeComponent();

            ViewModel = new ProgressDialogViewModel(this, viewModel);
            IsFirstCall = true;
        }



        public ProgressDialogViewModel ViewModel
        {
            get => DataContext as ProgressDialogViewModel;
            set => DataContext = value;
        }

        public bool IsFirstCall { get; set; }



        private void ProgressDialog_OnLoaded(object sender, RoutedEventArgs e)
        {
            // WPF raises Loaded again each time the dialog is put back into the visual tree. The
            // flag makes sure the test starts only once.
            if(IsFirstCall == false) return;

            IsFirstCall = false;

            ViewModel.TestSapConnection();
        }
    }
}
