/*
 * Holds one text message's fields as plain strings, plus an XML document of related stations,
 * filled through set methods and read back through get methods. Nothing is parsed, checked or
 * converted, so each value, including lat and lon, stays exactly as the caller passed it.
 */
using System.Xml;

namespace DetectorThinClient.GUI.Messages
{
    /// <summary>A text message of EDS_Text.HistoryMessages, as the map shows it.</summary>
    public class Message
    {
        /// <summary>
        /// Every string field starts as "", so a getter on a Message whose setter was never called
        /// returns "" rather than null.
        /// </summary>
        private string id = "";
        private string lat = "";
        private string lon = "";
        private string timeStamp_Reporting = "";
        private string timeStamp_Start = "";
        private string timeStamp_End = "";
        private string dataSource = "";
        private string address = "";
        private string eventDescription = "";
        /// <summary>
        /// Starts as an empty document of its own; setRelatedStations replaces this reference with
        /// the caller's document rather than copying it.
        /// </summary>
        private XmlDocument relatedStations = new XmlDocument();
        private string relatedTo = "";
        private string category = "";
        private string severity = "";

        public void setid(string value) { id = value; }
        public void setLat(string value) { lat = value; }
        public void setLon(string value) { lon = value; }
        public void setTimeStamp_Reporting(string value) { timeStamp_Reporting = value; }
        public void setTimeStamp_Start(string value) { timeStamp_Start = value; }
        public void setTimeStamp_End(string value) { timeStamp_End = value; }
        public void setDataSource(string value) { dataSource = value; }
        public void setAddress(string value) { address = value; }
        public void setEventDescription(string value) { eventDescription = value; }
        public void setRelatedStations(XmlDocument value) { relatedStations = value; }
        public void setRelatedTo(string value) { relatedTo = value; }
        public void setcategory(string value) { category = value; }
        public void setseverity(string value) { severity = value; }

        /// <summary>
        /// Only id, position, reporting time, address, description and severity have getters.
        /// </summary>
        public string get_id() { return id; }
        public string getLat() { return lat; }
        public string getLon() { return lon; }
        public string getTimeStamp_Reporting() { return timeStamp_Reporting; }
        public string getAddress() { return address; }
        public string getEventDescription() { return eventDescription; }
        public string getseverity() { return severity; }
    }
}
