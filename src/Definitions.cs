namespace Definitions
{
    /// <summary>Log levels passed to AddLine2LogFile.</summary>
    public enum LogLevel
    {
        FATAL = 1,
        ERROR = 2,
        WARNING = 3,
        INFO = 4,
        DEBUG = 5
    }

    /// <summary>
    /// The operator's classification of an event group, stored in ModelEvents.EventGroupClassification
    /// as the index of the classification dialog's combo item, so the values run 0..n-1 in its order.
    /// </summary>
    public enum EventGroupClassification
    {
        NotClassified = 0,
        WaterQualityEvent = 1,
        OperationalChange = 2,
        Maintenance = 3,
        SensorFault = 4,
        CommunicationFault = 5,
        FalseAlarm = 6,
        Other = 7
    }
}

namespace DetectorThinClient
{
    /// <summary>Log types passed in place of a log level.</summary>
    public static class LogType
    {
        public const int DataImportToolMan = 4;
    }

    /// <summary>A model's alarm status (ModelsList.ModelAlarmStatus, 0-5).</summary>
    public enum EventSeverityLevel
    {
        PowerOff = 0,
        Low = 1,
        Medium = 2,
        High = 3,
        Communication = 4,
        OK = 5
    }

    /// <summary>A model's status (ModelsList.ModelStatus); 0 models are not listed.</summary>
    public enum ModelStatus
    {
        Inactive = 0,
        Active = 1,
        Learning = 2,
        Started = 3,
        Paused = 4,
        Locked = 5
    }

    public class SM_Definitions
    {
        public enum SM_OperationResult
        {
            Success,
            Failure
        }
    }

    /// <summary>Logger handed to an SM_Pair_Predictor.</summary>
    public class SM_Logger
    {
    }
}
