namespace prilaTor.Mvvm
{
    using System;
    using prilaTor.Mvvm.ViewModels.Interfaces;

    /// <summary>
    /// <para>Provides exucution of a delegate in an background thread while displayig a busy indicator.</para>
    /// </summary>
    public static class UiBackgroundHelper
    {
        /// <summary>
        /// <para>Executes a delegate in an background thread while displayig a busy indicator.</para>
        /// </summary>
        /// <param name="viewModel">View model to be updated with the busy indicator.</param>
        /// <param name="displayText">Text of the first busy indicator.</param>
        /// <param name="toExecute">Delegate to execute in background.</param>
        /// <param name="callback">Delegate to invoke in ui thread after the toExecute delegate exited.</param>
        public static void Execute(IContainerViewModel viewModel, string displayText, Action toExecute, Action<bool, Exception> callback = null)
        {
            Execute(viewModel, new string[] { displayText }, toExecute, callback);
        }

        /// <summary>
        /// <para>Executes a delegate in an background thread while displayig a busy indicator.</para>
        /// </summary>
        /// <param name="viewModel">View model to be updated with the busy indicator.</param>
        /// <param name="displayTexts">Array with texts of multiple busy indicators. Each item of the array must contain a unique display text!</param>
        /// <param name="toExecute">Delegate to execute in background.</param>
        /// <param name="callback">Delegate to invoke in ui thread after the toExecute delegate exited.</param>
        public static void Execute(IContainerViewModel viewModel, string[] displayTexts, Action toExecute, Action<bool, Exception> callback = null)
        {
            UiBackgroundExecuter executer = new UiBackgroundExecuter(viewModel, displayTexts, toExecute, callback);
            executer.Start();
        }
    }
}
