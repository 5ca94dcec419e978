namespace Common.UI.Helpers
{
    /// <summary>
    /// What an async processor hands its callback: the result and how the run ended.
    /// </summary>
    public class CallbackArgs<T>
    {
        public T Result { get; set; }

        public AsyncProcessorState State { get; set; }
    }
}
