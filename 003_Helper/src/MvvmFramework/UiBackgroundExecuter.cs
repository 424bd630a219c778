namespace prilaTor.Mvvm
{
    using System;
    using System.ComponentModel;
    using prilaTor.Mvvm.ViewModels.Interfaces;

    /// <summary>
    /// <para>Provides exucution of a delegate in an background thread while displayig a busy indicator.</para>
    /// </summary>
    public sealed class UiBackgroundExecuter
    {
        #region Member variables
        private readonly IContainerViewModel _viewModel;
        private readonly string[]            _displayTexts;
        private readonly Action              _toExecute;
        private readonly Action<bool,Exception> _callback;

        private readonly object             _threadingSyncObject = new object();

        private BackgroundWorker            _backgroundWorker;
        private bool                        _executionResult;
        private Exception                   _backgroundException;
        #endregion // Member variables


        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UiBackgroundExecuter" /> class.</para>
        /// </summary>
        /// <param name="viewModel">View model displaying the busy indicator.</param>
        /// <param name="displayTexts">Array with texts of multiple busy indicators. Each item of the array must contain a unique display text!</param>
        /// <param name="toExecute">Delegate that is executed in background thead.</param>
        /// <param name="callback">Delegate to invoke in ui thread after exucution of the toExecute delegate has completed.</param>
        public UiBackgroundExecuter(IContainerViewModel viewModel, string[] displayTexts, Action toExecute, Action<bool,Exception> callback = null)
        {
            this._viewModel     = viewModel;
            this._displayTexts  = displayTexts;
            this._toExecute     = toExecute;
            this._callback      = callback;

            this._backgroundWorker      = null;
            this._executionResult       = false;
            this._backgroundException   = null;
        }


        #region Helper methods invoked on ui thread
        /// <summary>
        /// <para>Determines the execution status of this instance.</para>
        /// </summary>
        /// <returns><see langword="true" /> if this instance was started;
        /// otherwise, <see langword="false" /> to indicate that this instance was not started.</returns>
        private bool IsStarted()
        {
            return null != this._backgroundWorker;
        }

        private void DisplayTextsOnViewModel()
        {
            for (int pos = 0; pos < this._displayTexts.Length; pos++)
            {
                this._viewModel.BusyMessageContainer.AddOrUpdate(pos + 1, this._displayTexts[pos]);
            }
            this._viewModel.IsBusy = true;
        }

        private void CreateAndStartBackgroundWorker()
        {
            this._backgroundWorker = new BackgroundWorker();
            this._backgroundWorker.DoWork                += this.DoWorkHandler;
            this._backgroundWorker.RunWorkerCompleted    += this.RunWorkerCompletedHandler;

            this._backgroundWorker.RunWorkerAsync();
        }
        #endregion


        #region Callbacks called in background thread
        /// <summary>
        /// <para>Called in the background thread to execute the delegate.</para>
        /// </summary>
        /// <param name="sender">The object that has raised the event.</param>
        /// <param name="args">Contains additional information about the event.</param>
        private void DoWorkHandler(object sender, DoWorkEventArgs args)
        {
            try
            {
                this._toExecute();

                this._executionResult = true;
            }
            catch (Exception ex)
            {
                this._backgroundException   = ex;
            }
        }
        #endregion


        #region Callbacks called in ui thread
        /// <summary>
        /// <para>Called when the background worker did exit by returning from the <see cref="DoWorkHandler(object, DoWorkEventArgs)" /> method.</para>
        /// </summary>
        /// <param name="sender">The object that has notified about the completation.</param>
        /// <param name="args">Contains additional information about the notification.</param>
        private void RunWorkerCompletedHandler(object sender, RunWorkerCompletedEventArgs args)
        {
            this._viewModel.IsBusy = false;

            this._viewModel.BusyMessageContainer.Clear();

            this._callback?.Invoke(this._executionResult, this._backgroundException);
        }
        #endregion


        #region Method for starting this instance
        /// <summary>
        /// <para>Starts the execution of this instance and returns without waiting for the asynchronous operation.</para>
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when this instance was started before.</exception>
        public void Start()
        {
            lock (this._threadingSyncObject)
            {
                if (this.IsStarted())
                {
                    throw new InvalidOperationException();
                }

                this.DisplayTextsOnViewModel();
                this.CreateAndStartBackgroundWorker();
            }
        }
        #endregion
    }
}
