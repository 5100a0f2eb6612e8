using System;

namespace DetectorThinClient
{
    /// <summary>One monitoring-station model, as listed in MindsetDetectorSystem.ModelsList.</summary>
    public class ModelProperties
    {
        /// <summary>The model's name, which is also its catalog's name; null in the repository's spare slot.</summary>
        public string Name { get; set; }
        public string Domain { get; set; }
        public string Description { get; set; }
        /// <summary>ModelStatus value; 0 models are not listed.</summary>
        public int Status { get; set; }
        /// <summary>EventSeverityLevel value as text, "0" to "5".</summary>
        public string AlarmStatus { get; set; }
        public double GIS_Lat { get; set; }
        public double GIS_Lon { get; set; }
        public int StationType { get; set; }
        public DateTime LastRecordTimeStamp { get; set; }
        /// <summary>The model's variables (ModelVariables); null until its semantics are loaded.</summary>
        public ModelVariable[] Variables { get; set; }
        /// <summary>The model's rules (ModelRules); null until its semantics are loaded.</summary>
        public ModelRule[] Rules { get; set; }
        /// <summary>The model's open event, or null when its alarm is cancelled.</summary>
        public MDEventClient CurrentEvent { get; set; }
    }

    /// <summary>A measured variable: a float column of the model's ModelData.</summary>
    public class ModelVariable
    {
        public string Name { get; set; }
        public string SemanticName { get; set; }
        public string Units { get; set; }
        /// <summary>0 is not a measured variable and is not offered in the charts.</summary>
        public int VarRole { get; set; }
        public double UserLow { get; set; }
        public double UserHigh { get; set; }
        /// <summary>The value of the newest ModelData row, as text.</summary>
        public string CurrentValue { get; set; }
    }

    /// <summary>A rule of the model: a condition on ModelData written in SQL.</summary>
    public class ModelRule
    {
        public string Logic { get; set; }
        /// <summary>The name of the model the rule was loaded for; null until loaded.</summary>
        public object Tag { get; set; }
    }
}
