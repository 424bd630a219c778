/*
 * Backs the error dialog. It holds either a plain message or an exception and exposes ErrorText
 * for display. Its commands close the dialog, copy a detailed report to the clipboard, or save
 * that report with the connection string to a text file. Each constructor sets only one of Error
 * and ErrorException, and each setter overwrites ErrorText, so the displayed text follows
 * whichever one was given. GetErrorText builds the detailed report from that same source.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using prilaTor.Wpf.Commands;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;

namespace dalriVio.Dialogs
{
    public sealed class ShowErrorDialogViewModel : INotifyPropertyChanged
    {
        private readonly ProgressDialogViewModel _viewModel;
        private readonly ShowErrorDialog _dialog;

        private readonly string _connectionString;

        private string _error;
        private Exception _errorException;

        private string _errorText;

        private DelegateCommand _closeCommand;
        private DelegateCommand _copyToClipboardCommand;
        private DelegateCommand _saveAsCommand;

        

        public ShowErrorDialogViewModel(string error, string connectionString, ShowErrorDialog dialog, ProgressDialogViewModel hostingViewModel)
        {
            Error = error;
            _connectionString = connectionString;
            _viewModel = hostingViewModel;
            _dialog = dialog;
        }

        public ShowErrorDialogViewModel(Exception exception, string connectionString, ShowErrorDialog dialog, ProgressDialogViewModel hostingViewModel)
        {
            ErrorException = exception;
            _connectionString = connectionString;
            _viewModel = hostingViewModel;
            _dialog = dialog;
        }



        public string Error
        {
            get => _error;
            private set
            {
                _error = value;
                // Error raises no change notification itself. Routing the value through ErrorText
                // notifies the view.
                ErrorText = _error;
            }
        }

        public Exception ErrorException
        {
            get => _errorException;
            private set
            {
                _errorException = value;
                // The null-conditional keeps a null exception from throwing and leaves ErrorText
                // null instead.
                ErrorText = _errorException?.Message;
            }
        }

        public string ErrorText
        {
            get => _errorText;
            set
            {
                _errorText = value;
                OnPropertyChanged();
            }
        }



        public DelegateCommand CloseCommand => _closeCommand ?? (_closeCommand = new DelegateCommand(ExecuteCloseCommand));

        private void ExecuteCloseCommand()
        {
            // Hides the dialog with the hosting progress view model as context, which is the
            // context the dialog was shown with.
            DialogCoordinator.Instance.HideMetroDialogAsync(_viewModel, _dialog);
        }



        public DelegateCommand CopyToClipboardCommand => _copyToClipboardCommand ?? (_copyToClipboardCommand = new DelegateCommand(ExecuteCopyToClipboardCommand));

        private void ExecuteCopyToClipboardCommand()
        {
            System.Windows.Clipboard.Clear();
            System.Windows.Clipboard.SetText(GetErrorText());
            // Flush keeps the copied text available on the clipboard after the application exits.
            System.Windows.Clipboard.Flush();
        }



        public DelegateCommand SaveAsCommand => _saveAsCommand ?? (_saveAsCommand = new DelegateCommand(ExecuteSaveAsCommand));

        private void ExecuteSaveAsCommand()
        {
            var saveFileDialog = new SaveFileDialog { Filter = "Text files (*.txt)|*.txt" };
            saveFileDialog.ShowDialog();


            // Cancelling the save dialog leaves FileName empty, so nothing is written.
            if (saveFileDialog.FileName == "") return;

            // OpenFile opens the chosen file for writing. Disposing the writer closes the file.
            // The file holds the connection string line, a blank line, and then the same report
            // that is copied to the clipboard.
            using (var writer = new StreamWriter(saveFileDialog.OpenFile()))
            {
                writer.Write("Connection String: " + _connectionString);
                writer.Write(Environment.NewLine);
                writer.Write(Environment.NewLine);
                writer.Write(GetErrorText());
            }
        }



        public event PropertyChangedEventHandler PropertyChanged;

        [Annotations.NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }



        private string GetErrorText()
        {
            // A plain message is returned unchanged. Only an exception gets the detailed format.
            if (ErrorException == null) return Error;


            var stringBuilder = new StringBuilder();

            FormatException(stringBuilder, ErrorException);

            // Only the first inner exception is formatted, under its own heading. Deeper inner
            // exceptions are not included.
            if (ErrorException.InnerException != null)
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("### INNER EXCEPTION ###");
                stringBuilder.AppendLine();

                FormatException(stringBuilder, ErrorException.InnerException);
            }


            return stringBuilder.ToString();
        }

        /// <summary>
        /// Writes one block per exception: its full type name and message, then for ERPConnect
        /// exceptions the ABAP exception and the runtime description when they are not blank, and
        /// finally the stack trace. A null stack trace adds only a line break.
        /// </summary>
        private static void FormatException(StringBuilder builder, Exception exception)
        {
            builder.AppendLine("Exception type: " + exception.GetType().FullName);
            builder.AppendLine("Message: " + exception.Message);

            if (exception is ERPConnect.ERPException erpException)
            {
                if (string.IsNullOrWhiteSpace(erpException.ABAPException) == false)
                {
                    builder.AppendLine("ABAP exception: " + erpException.ABAPException);
                }

                if (erpException is ERPConnect.ABAPRuntimeException abapRuntimeException && string.IsNullOrWhiteSpace(abapRuntimeException.Description) == false)
                {
                    builder.AppendLine("Description: " + abapRuntimeException.Description);
                }
            }

            builder.AppendLine(exception.StackTrace);
        }
    }
}
