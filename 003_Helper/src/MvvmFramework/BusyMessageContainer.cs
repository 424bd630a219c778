namespace prilaTor.Mvvm
{
    using System.Collections.Generic;

    /// <summary>
    /// <para>Holds the texts of the busy indicators of a view model, by position.</para>
    /// </summary>
    public sealed class BusyMessageContainer
    {
        private readonly SortedDictionary<int, string> _messages = new SortedDictionary<int, string>();

        public void AddOrUpdate(int position, string message)
        {
            lock (this._messages)
            {
                this._messages[position] = message;
            }
        }

        public void Clear()
        {
            lock (this._messages)
            {
                this._messages.Clear();
            }
        }
    }
}
