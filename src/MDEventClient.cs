/*
 * Loads a model's newest open event from the model's own catalog and turns the event's
 * EventDetails XML into alarm records. The constructor reads one ModelEvents row and hands its
 * EventDetails text to parseEventDetails. A database or XML error is logged, and the fields keep
 * whatever was set before the failure. With no open event, EventId stays -1, TriggerTimeStamp
 * stays DateTime.MinValue and the alarm array stays empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Xml;

namespace DetectorThinClient
{
    /// <summary>One alarm of an event: an EventDetails/Alarm element.</summary>
    public class EventAlarmDetails
    {
        public int AlarmTypeKey;
        public string Key = "";
        public DateTime StartTimeStamp;
        public DateTime TriggerTimeStamp;
        public string Description = "";
    }

    /// <summary>
    /// A model's open event: the newest ModelEvents row with EventStatus 1 (pending) or 2
    /// (triggered), and the alarms of its EventDetails XML.
    /// </summary>
    public class MDEventClient
    {
        public int EventId = -1;
        /// <summary>
        /// Stays DateTime.MinValue when the row's TriggerTimeStamp is NULL;
        /// Program.OneMinuteProcess uses this value only when its year is after 1950, so it falls
        /// back to the current time.
        /// </summary>
        public DateTime TriggerTimeStamp;
        /// <summary>The event's alarms; empty when the model has no open event.</summary>
        public EventAlarmDetails[] EventAlarmDetailsList = new EventAlarmDetails[0];

        public MDEventClient(Program owner, string modelName, int modelIndex)
        {
            int conn = -1;
            SqlDataReader dr = null;
            try
            {
                // The model name is passed as the catalog, so each model's events are read from
                // its own database.
                conn = owner.myDBManager.GetFreeDBConn("MDEventClient_" + modelName, modelName);
                // Taking the top 1 row by descending Id picks the newest row whose status is 1 or
                // 2.
                if (conn != -1 && owner.myDBManager.GetDataReader("Select top 1 * from ModelEvents with(nolock) where EventStatus = 1 or EventStatus = 2 order by Id desc", conn, ref dr))
                {
                    if (dr.Read())
                    {
                        EventId = Convert.ToInt32(dr["Id"]);
                        if (dr["TriggerTimeStamp"] != DBNull.Value) TriggerTimeStamp = (DateTime)dr["TriggerTimeStamp"];
                        // Malformed XML throws here after EventId is set, so the catch leaves
                        // EventId filled but the alarm list empty.
                        EventAlarmDetailsList = parseEventDetails(dr["EventDetails"].ToString());
                    }
                }
                owner.myDBManager.FreeDBConn(conn);
            }
            catch (Exception exc)
            {
                owner.myDBManager.FreeDBConn(conn);
                owner.myLogManager.AddLine2LogFile(exc.Message, GetType().Name, MethodBase.GetCurrentMethod().Name, 4, Thread.CurrentThread.Name);
            }
        }

        /// <summary>The EventDetails/Alarm elements of the XML; a missing or unreadable value keeps its default.</summary>
        public static EventAlarmDetails[] parseEventDetails(string xml)
        {
            List<EventAlarmDetails> alarms = new List<EventAlarmDetails>();
            if (string.IsNullOrWhiteSpace(xml)) return alarms.ToArray();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlNode alarm in doc.SelectNodes("EventDetails/Alarm"))
            {
                EventAlarmDetails details = new EventAlarmDetails();
                // A missing element makes the argument null; TryParse then fails and leaves 0, and
                // the DateTime.TryParse calls below leave DateTime.MinValue, parsing in the
                // current culture.
                int.TryParse(alarm.SelectSingleNode("AlarmTypeKey")?.InnerText.Trim(), out details.AlarmTypeKey);
                details.Key = alarm.SelectSingleNode("Key")?.InnerText.Trim() ?? "";
                DateTime.TryParse(alarm.SelectSingleNode("StartTimeStamp")?.InnerText.Trim(), out details.StartTimeStamp);
                DateTime.TryParse(alarm.SelectSingleNode("TriggerTimeStamp")?.InnerText.Trim(), out details.TriggerTimeStamp);
                details.Description = alarm.SelectSingleNode("Description")?.InnerText.Trim() ?? "";
                alarms.Add(details);
            }
            return alarms.ToArray();
        }
    }
}
