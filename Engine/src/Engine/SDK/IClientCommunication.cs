namespace Engine.SDK
{
    /// <summary>
    /// Raised for each event the engine sends, with its name and its typed argument.
    /// </summary>
    public delegate void EventDataHandler(string eventName, object eventArg);

    /// <summary>
    /// Raised for each property value the engine reports.
    /// </summary>
    public delegate void PropertyChangedHandler(string propertyName, object value);

    /// <summary>
    /// The channel between IdentificationEngine and the document engine process (EngineCommunication).
    /// </summary>
    public interface IClientCommunication
    {
        event EventDataHandler EngineEventReceived;
        event PropertyChangedHandler EnginePropertyChanged;

        void Initialize(string endpoint);
        void CallMethod(string methodName);
        void CallMethod(string methodName, object arg);
        void CallMethod(string methodName, params object[] args);
    }
}
