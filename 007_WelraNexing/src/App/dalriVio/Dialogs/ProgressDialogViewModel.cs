/*
 * Runs a four-step check of the SAP connection set up in the main window view model and shows each
 * step's state in the progress list. The steps are: open a connection and ping it, read the
 * installation number, read a table's structure, and download test rows from that table. Each step
 * runs on its own BackgroundWorker. The next step starts from the previous step's completion
 * callback, so the steps run strictly one after another and share one connection. The first
 * failure marks the current item as failed and opens an error dialog. The close command requests
 * cancellation, which is checked only between steps.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using prilaTor.Wpf.Commands;
using fentaVel.CommonServer.Logging.Impls;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Queries;
using fentaVel.PrivacyProtection;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands;
using fentaVel.SapConnection.SapCommands.Creation.ReadTableData;
using fentaVel.SapConnection.SapCommands.Reading;
using fentaVel.SapConnection.SapCommands.Reading.Ping;
using fentaVel.SapConnection.SapCommands.Reading.ReadTableData;
using fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties;
using dalriVio.Extensions;
using dalriVio.Model;
using dalriVio.Dialogs;
using ERPConnect;
using MahApps.Metro.Controls.Dialogs;

namespace dalriVio.Dialogs
{
    public sealed class ProgressDialogViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Taken from DialogCoordinator.Instance. It shows the error dialog and the message box
        /// with this view model as context, and hides the progress dialog with the main window view
        /// model as context.
        /// </summary>
        private readonly IDialogCoordinator _dialogCoordinator;
        private readonly ProgressDialog _progressDialog;
        /// <summary>
        /// Supplies the connection settings, the function module name and type, and the table names
        /// for the structure and download tests. These values are read again on every
        /// GetExtendedSapConnectionInfo call.
        /// </summary>
        private readonly ViewModels.MainWindowViewModel _viewModel;

        /// <summary>
        /// Each TestSapConnection call creates a new one. It stays null until the first call, which
        /// is why ExecuteCloseCommand uses a null-conditional call.
        /// </summary>
        private CancellationTokenSource _cancellationTokenTestSapConnection;

        private ObservableCollection<ProgressItemModel> _items;
        /// <summary>
        /// The step currently being run. The chain moves it through Items in order, and every
        /// SetState call in this class targets it.
        /// </summary>
        private ProgressItemModel _selectedItem;

        private DelegateCommand _closeCommand;



        public ProgressDialogViewModel(ProgressDialog dialog, ViewModels.MainWindowViewModel viewModel)
        {
            _dialogCoordinator = DialogCoordinator.Instance;
            _progressDialog = dialog;
            _viewModel = viewModel;

            // The order matters because TestSapConnection refers to the steps by index 0 to 3. The
            // "Ping" item also covers opening the connection.
            Items = new ObservableCollection<ProgressItemModel>
            {
                new ProgressItemModel("Ping"),
                new ProgressItemModel("Read installation number"),
                new ProgressItemModel("Structure test"),
                new ProgressItemModel("Test download")
            };
            // The first step must be current before TestSapConnection runs, because that method
            // marks SelectedItem as Running straight away.
            SelectedItem = Items[0];
        }



        public ObservableCollection<ProgressItemModel> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged();
            }
        }

        public ProgressItemModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                OnPropertyChanged();
            }
        }



        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public DelegateCommand CloseCommand => _closeCommand ?? (_closeCommand = new DelegateCommand(ExecuteCloseCommand));

        private void ExecuteCloseCommand()
        {
            // Cancelling does not stop a worker that is already running. It only keeps the next
            // step from starting once the current step completes successfully.
            _cancellationTokenTestSapConnection?.Cancel();

            _dialogCoordinator.HideMetroDialogAsync(_viewModel, _progressDialog);
        }



        public event PropertyChangedEventHandler PropertyChanged;

        [Annotations.NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling property's name, so the setters call this
            // without arguments.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }



        /// <summary>
        /// Builds the info fresh on each call from the main window's current settings. The
        /// connection info gets the function module name and the converted function type, and is
        /// wrapped with the default crypter and the raw TableToDownload value. Worker threads call
        /// this in DoWork, and ShowError calls it to rebuild the connection string.
        /// </summary>
        private ExtendedSapConnectionInfo GetExtendedSapConnectionInfo()
        {
            var sapConnectionInfo = _viewModel.SapConnectionViewModel.ToSapConnectionInfo();
            sapConnectionInfo.RfcFunctionName = _viewModel.NameFunctionModule;
            sapConnectionInfo.RfcFunctionType = _viewModel.RfcFunctionType.ToESapRfcFunctionType();

            return new ExtendedSapConnectionInfo
            {
                SapConnectionInfo = sapConnectionInfo,
                Crypter = CrypterFactory.DefaultCrypter(),
                TestDownloadTablename = _viewModel.TableToDownload
            };
        }

        /// <summary>
        /// BackgroundWorker raises RunWorkerCompleted through the synchronization context of the
        /// thread that started it. Because this method is called from the dialog's Loaded handler,
        /// every callback below, with its state changes and the start of the next worker, runs on
        /// the UI thread.
        /// </summary>
        public void TestSapConnection()
        {
            try
            {
                _cancellationTokenTestSapConnection = new CancellationTokenSource();

                SelectedItem.SetState(EProgressState.Running);


                OpenConnectionToSapInBackground((openSuccessfully, r3Conection, exceptionOpenConnection) =>
                {
                    // The chain stops if the open failed or returned no connection. In the second
                    // case the open is reported as successful, so the exception passed to
                    // ShowError is null.
                    if (openSuccessfully == false || r3Conection is null)
                    {
                        ShowError(exceptionOpenConnection);
                        return;
                    }

                    //Cancelled
                    if (_cancellationTokenTestSapConnection.IsCancellationRequested) return;


                    // The ping reuses the connection that was just opened, and every later step
                    // shares it too.
                    PingInBackground(r3Conection, (pingSuccessful, exceptionPing) =>
                    {
                        if (pingSuccessful == false)
                        {
                            if (exceptionPing != null)
                            {
                                ShowError(exceptionPing);
                            }
                            else
                            {
                                ShowError("Ping wasn´t successful");
                            }

                            return;
                        }

                        // The ping item succeeds and the installation-number item becomes current.
                        // That item is marked Running before the cancellation check below runs.
                        SelectedItem.SetState(EProgressState.Success);
                        SelectedItem = Items[1];
                        SelectedItem.SetState(EProgressState.Running);

                        //Cancelled
                        if (_cancellationTokenTestSapConnection.IsCancellationRequested) return;


                        GetInstallationNumberInBackground(r3Conection, (readInstallationNumberSuccessful, installationNumber, exceptionInstallationNumber) =>
                        {
                            // A null or whitespace installation number counts as a failure even
                            // without an exception. In that case ShowError receives null.
                            if (readInstallationNumberSuccessful == false || string.IsNullOrWhiteSpace(installationNumber))
                            {
                                ShowError(exceptionInstallationNumber);
                                return;
                            }

                            SelectedItem.SetState(EProgressState.Success);
                            SelectedItem = Items[2];
                            SelectedItem.SetState(EProgressState.Running);

                            //Cancelled
                            if (_cancellationTokenTestSapConnection.IsCancellationRequested) return;


                            // The structure test reads the table named in the main window, or
                            // DefaultTableToDownload when that name is empty or whitespace. For
                            // example, TableToDownload = "  " reads DefaultTableToDownload
                            // instead.
                            GetStructureOfTableInBackground(r3Conection, string.IsNullOrWhiteSpace(_viewModel.TableToDownload)
                                    ? _viewModel.DefaultTableToDownload : _viewModel.TableToDownload, (structureTestSuccessful, sapTableModel, exceptionStructureTest) =>
                            {
                                if (structureTestSuccessful == false || sapTableModel is null)
                                {
                                    ShowError(exceptionStructureTest);
                                    return;
                                }

                                SelectedItem.SetState(EProgressState.Success);
                                SelectedItem = Items[3];
                                SelectedItem.SetState(EProgressState.Running);

                                //Cancelled
                                if (_cancellationTokenTestSapConnection.IsCancellationRequested) return;


                                // The download test uses the structure that was just read and the
                                // configured function module. When the module name is empty or
                                // whitespace, it falls back to the fixed module name shown.
                                CanExtractTableDataInBackground(r3Conection, sapTableModel, string.IsNullOrWhiteSpace(_viewModel.NameFunctionModule)
                                    ? "/SELDELOR/RFC_SAPCONNECTOR" : _viewModel.NameFunctionModule, (canExtractTableData, exceptionTestDownload) =>
                                    {
                                        // False without an exception means no usable rows came
                                        // back. In that case ShowError receives null.
                                        if (canExtractTableData == false)
                                        {
                                            ShowError(exceptionTestDownload);
                                            // ReSharper disable once RedundantJumpStatement
                                            return;
                                        }

                                        // This is the last step: the final item is marked
                                        // successful and nothing follows.
                                        SelectedItem.SetState(EProgressState.Success);
                                        // ReSharper disable once RedundantJumpStatement
                                        return;
                                    });
                                // ReSharper disable once RedundantJumpStatement
                                return;
                            });
                            // ReSharper disable once RedundantJumpStatement
                            return;
                        });
                        // ReSharper disable once RedundantJumpStatement
                        return;
                    });
                    // ReSharper disable once RedundantJumpStatement
                    return;
                });
            }
            catch (Exception e)
            {
                // Only exceptions thrown while the chain is started synchronously arrive here,
                // such as from the first SetState call or from starting the first worker. Failures
                // in later steps come through the callbacks and go to ShowError.
                _dialogCoordinator.ShowMessageAsync(this, "Error", e.Message, MessageDialogStyle.Affirmative);
            }
        }

        /// <summary>
        /// Marks the step that was running as failed, then opens the error dialog for the
        /// exception. A null exception is passed on as is.
        /// </summary>
        private void ShowError(Exception errorToShow)
        {
            SelectedItem.SetState(EProgressState.Failure);


            // The inverted color scheme sets the error dialog apart from the progress dialog
            // underneath it.
            var settings = new MetroDialogSettings
            {
                ColorScheme = MetroDialogColorScheme.Inverted
            };


            // Produces a connection string from the current settings and a new R3Connection. The
            // out value is handed to the error dialog, which shows it and writes it into saved
            // reports.
            EstablishConnectionToSapCommand.GetConnectionString(GetExtendedSapConnectionInfo().SapConnectionInfo, new R3Connection(), out var connectionStringToLog);


            // Creates the error dialog on the UI thread through the application dispatcher and
            // waits for that call. The task returned by ShowMetroDialogAsync is not awaited. If
            // the dispatcher is null, no dialog appears, but the item stays marked as failed.
            Application.Current.Dispatcher?.Invoke(DispatcherPriority.Render, new Action(() =>
            {
                _dialogCoordinator.ShowMetroDialogAsync(this, new ShowErrorDialog(this, connectionStringToLog,
                    errorToShow, settings));
            }));
        }

        /// <summary>
        /// Works like the exception overload but passes a plain message. The error dialog shows
        /// that message and copies or saves it as is.
        /// </summary>
        private void ShowError(string errorToShow)
        {
            SelectedItem.SetState(EProgressState.Failure);


            var settings = new MetroDialogSettings
            {
                ColorScheme = MetroDialogColorScheme.Inverted
            };


            EstablishConnectionToSapCommand.GetConnectionString(GetExtendedSapConnectionInfo().SapConnectionInfo, new R3Connection(), out var connectionStringToLog);


            Application.Current.Dispatcher?.Invoke(DispatcherPriority.Render, new Action(() =>
            {
                _dialogCoordinator.ShowMetroDialogAsync(this, new ShowErrorDialog(this, connectionStringToLog,
                    errorToShow, settings));
            }));
        }



        #region Background tasks

        /// <summary>
        /// Opens the connection on a worker thread. Closure locals carry the result from DoWork to
        /// RunWorkerCompleted, which runs only after DoWork has finished. Exceptions are caught
        /// inside DoWork so they reach the callback directly.
        /// </summary>
        private void OpenConnectionToSapInBackground(Action<bool, R3Connection, Exception> callback)
        {
            var worker = new BackgroundWorker();
            Exception backgroundException = null;
            R3Connection r3Connection = null;

            worker.DoWork += (sender, args) =>
            {
                try
                {
                    var establishConnectionToSapCommand = new EstablishConnectionToSapCommand(GetExtendedSapConnectionInfo());
                    r3Connection = establishConnectionToSapCommand.Connect(false);
                }
                catch (Exception e)
                {
                    backgroundException = e;
                }
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (backgroundException != null)
                {
                    // ReSharper disable once ExpressionIsAlwaysNull
                    callback(false, null, backgroundException);
                    return;
                }

                // Reports success even when Connect returned null, because no exception occurred.
                // The caller checks the connection for null.
                callback(true, r3Connection, null);
            };

            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Pings on a worker thread. The flag becomes true only when Ping returns without throwing,
        /// so a false result always comes with the caught exception.
        /// </summary>
        private void PingInBackground(R3Connection r3Connection, Action<bool, Exception> callback)
        {
            var worker = new BackgroundWorker();
            Exception backgroundException = null;
            var pingSuccessfully = false;

            worker.DoWork += (sender, args) =>
            {
                try
                {
                    PingCommandFactory.Create(new DummyLogger(), r3Connection, GetExtendedSapConnectionInfo()).Ping();
                    pingSuccessfully = true;
                }
                catch (Exception e)
                {
                    backgroundException = e;
                }
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (backgroundException != null)
                {
                    callback(false, backgroundException);
                    return;
                }

                callback(pingSuccessfully, null);
            };

            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Reads the installation number on a worker thread. Whatever Retrieve returns, including
        /// null or blank, is reported as success here; the caller rejects blank numbers.
        /// </summary>
        private void GetInstallationNumberInBackground(R3Connection r3Connection, Action<bool, string, Exception> callback)
        {
            var worker = new BackgroundWorker();
            Exception backgroundException = null;
            string installationNumber = null;

            worker.DoWork += (sender, args) =>
            {
                try
                {
                    var readerInstallationNumber = new GetInstallationNumberCommand(new DummyLogger(), r3Connection, GetExtendedSapConnectionInfo());
                    installationNumber = readerInstallationNumber.Retrieve();
                }
                catch (Exception e)
                {
                    backgroundException = e;
                }
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (backgroundException != null)
                {
                    // ReSharper disable once ExpressionIsAlwaysNull
                    callback(false, null, backgroundException);
                    return;
                }

                callback(true, installationNumber, null);
            };

            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Reads the table's properties through the shared connection and maps the snapshot to a
        /// SapTableModel. An exception from either reading or mapping is passed to the callback
        /// with a null model.
        /// </summary>
        private void GetStructureOfTableInBackground(R3Connection r3Connection, string tableName, Action<bool, SapTableModel, Exception> callback)
        {
            var worker = new BackgroundWorker();
            Exception backgroundException = null;
            SapTableModel sapTableModel = null;

            worker.DoWork += (sender, args) =>
            {
                try
                {
                    var readerOfTableProperties = ReadTablePropertiesCommandFactory.Create(new DummyLogger(), r3Connection, GetExtendedSapConnectionInfo());
                    var sapTableSnapshot = readerOfTableProperties.Retrieve(tableName);

                    sapTableModel = sapTableSnapshot.Map();
                }
                catch (Exception e)
                {
                    backgroundException = e;
                }
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (backgroundException != null)
                {
                    // ReSharper disable once ExpressionIsAlwaysNull
                    callback(false, null, backgroundException);
                    return;
                }

                callback(true, sapTableModel, null);
            };

            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Builds a read-table-data function for the table with test export settings, runs it once
        /// and checks the records it returns. A thrown exception reports false together with that
        /// exception.
        /// </summary>
        private void CanExtractTableDataInBackground(R3Connection r3Connection, SapTableModel sapTable, string nameFunctionModule, Action<bool, Exception> callback)
        {
            var worker = new BackgroundWorker();
            Exception backgroundException = null;
            var canExtractTableData = false;

            worker.DoWork += (sender, args) =>
            {
                try
                {
                    var extendedSapConnectionInfo = GetExtendedSapConnectionInfo();
                    // Only the table name and its field names reach the query, through the basic
                    // table conversion.
                    var tableForDataQuery = sapTable.AsSapBasicTable();
                    var readerFunctionCreator = CreateReadTableDataFunctionCommandFactory
                        .Create(extendedSapConnectionInfo, r3Connection, tableForDataQuery, ReadTableExportSettings.TestSettings(), new QueryManager());

                    var function = readerFunctionCreator.Create(nameFunctionModule);


                    //Testwert holen
                    var readerData = ReadTableDataCommandFactory.Create(extendedSapConnectionInfo, function);
                    var records = readerData.ExtractData().Records;


                    // Success needs at least one record whose first entry is not blank. For
                    // example, null or an empty array gives false, {"  ", "x"} gives false because
                    // only the first record is checked, and {"x"} gives true.
                    canExtractTableData = records != null && records.Length > 0 && string.IsNullOrWhiteSpace(records[0]) == false;
                }
                catch (Exception e)
                {
                    backgroundException = e;
                }
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                if (backgroundException != null)
                {
                    callback(false, backgroundException);
                    return;
                }

                callback(canExtractTableData, null);
            };

            worker.RunWorkerAsync();
        }

        #endregion
    }
}
