/*
 * Builds an HTML report at construction with one table row per named model, reading each model's
 * open event through MDEventClient. It writes the page to ReportFile, then shows the file path and
 * the raw markup in the form. The markup is shown as text, not as a rendered page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>
    /// File > Reports: the current alarm table of all models (model, status, severity, trigger
    /// time of the open event, its alarms), written as HTML to the Alarms folder's Report.html and
    /// shown here.
    /// </summary>
    public partial class frmServerReports : Form
    {
        private Program owner;
        /// <summary>
        /// Program.RootFolder is a constant, so the path is fixed at compile time.
        /// File.WriteAllText does not create folders, so the Alarms folder must already exist, or
        /// the write throws and is logged.
        /// </summary>
        private const string ReportFile = Program.RootFolder + "Alarms\\Report.html";

        public frmServerReports(Program obj, int mode)
        {
            owner = obj;
            InitializeComponent();
            writeReport();
        }

        private void writeReport()
        {
            try
            {
                string html = "<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"><title>Alarms Report</title></head>\n<body>";
                html += "\n<h2>Alarms Report " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "</h2>";
                html += "\n<table border=\"1\">\n<tr><th>Model</th><th>Status</th><th>Severity</th><th>Trigger Time</th><th>Alarms</th></tr>";
                for (int i = 0; i < owner.myDataRepository.Models.Length; i++)
                {
                    ModelProperties model = owner.myDataRepository.Models[i];
                    if (model.Name == null) continue;
                    MDEventClient ev = new MDEventClient(owner, model.Name, i);
                    List<string> alarms = new List<string>();
                    // Descriptions are HTML-encoded so a < or & in them cannot break the markup.
                    // They are then joined with <br> into one cell, so two alarms A and B give
                    // "A<br>B".
                    foreach (EventAlarmDetails alarm in ev.EventAlarmDetailsList) alarms.Add(WebUtility.HtmlEncode(alarm.Description));
                    // Enum.GetName gives null for a Status with no ModelStatus member, which
                    // concatenates to an empty cell. Severity is parsed from AlarmStatus as a name
                    // or number. A trigger time in 1950 or earlier leaves its cell empty.
                    html += "\n<tr><td>" + WebUtility.HtmlEncode(model.Name) + "</td><td>" + Enum.GetName(typeof(ModelStatus), model.Status) +
                        "</td><td>" + Enum.Parse(typeof(EventSeverityLevel), model.AlarmStatus).ToString() +
                        "</td><td>" + (ev.TriggerTimeStamp.Year > 1950 ? ev.TriggerTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") : "") +
                        "</td><td>" + string.Join("<br>", alarms) + "</td></tr>";
                }
                html += "\n</table>\n</body>\n</html>\n";
                // Overwrites any earlier report. The label and text box are set only after this
                // write succeeds.
                File.WriteAllText(ReportFile, html);
                lblReportFile.Text = ReportFile;
                txtReport.Text = html.Replace("\n", Environment.NewLine);
            }
            catch (Exception ex)
            {
                // A failure before the write, such as one model's event lookup, drops the whole
                // report: no file is written and the form shows empty.
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 5, Thread.CurrentThread.Name);
            }
        }
    }
}
