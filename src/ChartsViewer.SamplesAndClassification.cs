/*
 * Loads manual water-quality samples for the chart's time window into a grid, and lets the user
 * reclassify an event from lstEvents through a classification dialog. The new classification is
 * written back to ModelEvents and used to tag the matching ModelData rows. The file also saves
 * trend-line gain and slope rows, applies preset time ranges and maps sensor names to chart
 * colours. Database work borrows a connection index from owner.myDBManager with GetFreeDBConn,
 * runs a query or command on it, and returns the index with FreeDBConn. Most exceptions are logged
 * through owner.myLogManager at WARNING level rather than rethrown. The XML helpers read the
 * UserDetails text stored on an event so the dialog can be prefilled.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.OleDb;

using System.Threading;

using ChartDirector;
using System.Data.Sql;
using Microsoft.Win32;
using System.IO;
using DetectorThinClient.GUI.General;


namespace DetectorThinClient
{
    public partial class ChartsViewer : UserControl
    {
        /// <summary>
        /// Fills dgSamples with one row per ManualQualitySamples record whose TimeStamp lies
        /// between ChartStartDate and ChartEndDate, both ends inclusive. The columns are timestamp,
        /// sample count padded to three digits (7 becomes "007") and FreeCL, TotalCL and Turbidity
        /// with two decimals (0.456 becomes "0.46").
        /// </summary>
        private void getManualSamples()
        {
            SqlDataReader reader = null;
            string qry = "";
            int db_c = -1;
            bool res;

            DateTime mydate = new DateTime();
            int SampleCount = 0;
            double FreeCL = 0;
            double TotalCL = 0;
            double Turbidity = 0;
            string[] rowValues = new string[5];

            try
            {

                // The dates are written into the SQL as literal strings in yyyy/MM/dd HH:mm:ss
                // form. The with(nolock) hint makes the read skip waiting on row locks.
                qry = "Select * from ManualQualitySamples with(nolock) where TimeStamp >='" + ChartStartDate.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                qry += " and  TimeStamp <= '" + ChartEndDate.ToString("yyyy/MM/dd HH:mm:ss") + "'";

                // When no connection is free the method returns after the message box, and the
                // grid keeps its previous rows because clearing happens later.
                db_c = owner.myDBManager.GetFreeDBConn("displayManualSamples"  ,modelname);
                if (db_c == -1)
                {
                    MessageBox.Show("Unable to get free database connection");
                    return;
                }

                res = owner.myDBManager.GetDataReader(qry, db_c, ref reader);

                // The grid is cleared only once a reader has been requested, so an earlier return
                // leaves the old samples on screen.
                dgSamples.Rows.Clear();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // A new array is created for every row so that a NULL column leaves its
                        // cell empty instead of repeating the previous row's value.
                        rowValues = new string[5];

                        if (reader["TimeStamp"] != DBNull.Value)
                        {
                            mydate = (DateTime)reader["TimeStamp"];
                            rowValues[0] = mydate.ToString("yyyy/MM/dd HH:mm:ss");
                        }

                        if (reader["SampleCount"] != DBNull.Value)
                        {
                            // The casts expect the columns to be int and double. Any other SQL
                            // type throws InvalidCastException, which the catch logs, and rows
                            // already added stay in the grid.
                            SampleCount = (int)reader["SampleCount"];
                            rowValues[1] = SampleCount.ToString("000");
                        }
                        if (reader["FreeCL"] != DBNull.Value)
                        {
                            FreeCL = (double)reader["FreeCL"];

                            rowValues[2] =  FreeCL.ToString("0.00");
                        }

                        if (reader["TotalCL"] != DBNull.Value)
                        {
                            TotalCL = (double)reader["TotalCL"];

                            rowValues[3] =  TotalCL.ToString("0.00");
                        }

                        if (reader["Turbidity"] != DBNull.Value)
                        {
                            Turbidity = (double)reader["Turbidity"];
                            rowValues[4] = Turbidity.ToString("0.00");
                        }
                        dgSamples.Rows.Add(rowValues);
                    }
                }
                // The reader is closed before the connection index is handed back to the manager.
                reader.Close();
                owner.myDBManager.FreeDBConn(db_c);

            }
            catch (Exception ex)
            {
                // When the failure happens before a connection was obtained, db_c is still -1 and
                // is passed to FreeDBConn as is.
                owner.myDBManager.FreeDBConn(db_c);
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name);
            }

        }
        /// <summary>
        /// Refreshes the colour box whenever the control's visibility changes; any exception is
        /// ignored.
        /// </summary>
        private void ChartsViewer_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                updateColorBox();
            }
            catch { }
        }

        /// <summary>
        /// Same colour box refresh as on visibility change, run when the control gains focus.
        /// </summary>
        private void ChartsViewer_Enter(object sender, EventArgs e)
        {
            try
            {
                updateColorBox();
            }
            catch { }
        }

        /// <summary>
        /// Returns true only if XDocument.Parse accepts the text. Anything else, including an empty
        /// string, returns false and writes a warning line to the log.
        /// </summary>
        public Boolean IsValidXml(string xml)
        {
            try { var doc = System.Xml.Linq.XDocument.Parse(xml); return true; }
            catch (Exception ex) { owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); return false; }
        }
        /// <summary>
        /// Looks only at the direct children of the root element and returns the InnerText of the
        /// first one named UserFreeText. For example,
        /// &lt;UserDetails&gt;&lt;UserFreeText&gt;leak&lt;/UserFreeText&gt;&lt;/UserDetails&gt;
        /// gives "leak". It returns "" when no such child exists or when loading fails, and a load
        /// failure is logged.
        /// </summary>
        public string getUserFreeText(string xml)
        {

            string FreeText = "";
            System.Xml.XmlDocument myDocument = new System.Xml.XmlDocument();

            try
            {
                myDocument.LoadXml(xml);
                System.Xml.XmlElement xmlelem = myDocument.DocumentElement;

                foreach (System.Xml.XmlNode node in xmlelem)
                {
                    if (node.Name.Equals("UserFreeText"))
                    {
                        FreeText = node.InnerText;
                        break;
                    }
                }

                return FreeText;
            }
            catch (Exception ex) { owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); return FreeText; }

        }

        /// <summary>
        /// Joins the trimmed text of every Pattern child under the root path UserDetails/Patterns,
        /// each followed by Environment.NewLine. Patterns " A " and "B" give "A", newline, "B",
        /// newline. A missing Patterns node makes SelectSingleNode return null, the loop throws,
        /// and the logged catch returns the text built so far, which is "".
        /// </summary>
        private string getPatterns(string xml)
        {
            string patterns = "";
            System.Xml.XmlDocument myDocument = new System.Xml.XmlDocument();

            try
            {
                myDocument.LoadXml(xml);
                System.Xml.XmlNode myNode = myDocument.SelectSingleNode("UserDetails/Patterns"); ;
                foreach (System.Xml.XmlNode node in myNode.ChildNodes)
                {
                    if (node.Name.Equals("Pattern"))
                    {

                        patterns += node.InnerText.Trim() + Environment.NewLine;

                    }

                }

                return patterns;
            }
            catch (Exception ex) { owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); return patterns; }

        }

        private void btnTagHistoricalRecords_Click(object sender, EventArgs e)
        {
            TagHistoricalRecords();
        }

        /// <summary>
        /// Appends a delimited text block describing the classification change for eventid to
        /// C:\DetectorChanges\&lt;modelname&gt;.txt, creating the folder first if needed. The event
        /// group is written as the combo box index number.
        /// </summary>
        private void recordEventsClassification(frmClassifiyEvent f, int eventid)
        {
            StreamWriter sw = null;
            try
            {
                if (!Directory.Exists("DetectorChanges"))
                {
                    // CreateDirectory leaves an existing folder untouched, so running this again
                    // does not fail.
                    Directory.CreateDirectory("C:\\DetectorChanges\\");

                }

                sw = new StreamWriter(@"C:\DetectorChanges\" + modelname + ".txt", true);
                sw.WriteLine("=========================================================");
                sw.WriteLine("Event id...................:" + eventid.ToString());
                sw.WriteLine("Date of change.............:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                sw.WriteLine("User first classification..:" + f.LastClassification);
                sw.WriteLine("User description...........:" + f.txtUserDescription.Text);
                sw.WriteLine("Pending time stamp.........:" + f.lblPendingTimeStamp.Text);
                sw.WriteLine("Trigger time stamp.........:" + f.lblTriggerTimeStamp.Text);
                sw.WriteLine("Closing time stamp.........:" + f.lblClosingTimeStamp.Text);
                sw.WriteLine("User second classification.:" + f.txtUserClassification.Text);
                sw.WriteLine("User description...........:" + f.txtUserDescription.Text);
                sw.WriteLine("Event Group................:" + f.cmbEventGroupClassification.SelectedIndex.ToString());
                 
                sw.WriteLine("=========================================================");
                sw.Close();
            }
            catch (Exception ex)
            {   owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); }
            finally
            {
                // The finally block closes the writer when an exception happened after it was
                // opened. Closing it again after the normal Close has no further effect.
                if (sw != null) sw.Close();
            }
        }

        /// <summary>
        /// Takes the first checked event, loads its ModelEvents row and prefills frmClassifiyEvent
        /// from it. After the user confirms, it updates the event's classification and tags the
        /// ModelData rows between the trigger and closing times with the chosen classification
        /// value.
        /// </summary>
        private void TagHistoricalRecords()
        {
            int modeleventid = -1;
            int dbc_ModelData = -1;
            int dbc_query = -1;
            int dbc = -1;
            string SystemClassification = "";
            string UserClassification = "";
            string PendingTimeStamp = "";
            string TriggerTimeStamp = "";
            string ClosingTimeStamp = "";
            string ClassificationTimeStamp = "";
            string UserDetails = "";
            string userText = "";
            string EventUserDetails = "";
            SqlDataReader dr = null;
            string qry = "";
            int result = 0;
            int result2 = 0;
            bool res = false;
            bool res2 = false;
            int i = 0;
            int EventGroupClassification = 0;
            string Event_comments = "";

            try
            {
                // Only the first checked item is processed, even when several are checked.
                if (lstEvents.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Please select event for classification");
                    return;
                }
                string s = lstEvents.CheckedItems[0].ToString();
                string[] fields = s.Split(new char[] { ',' });
                // The item text is split on commas and the second field must be the event Id, so
                // "Leak, 42" gives 42. A missing or non-numeric field throws, and the catch logs
                // it.
                modeleventid = int.Parse(fields[1].Trim());

                qry = "select * from ModelEvents where Id = " + modeleventid.ToString();
                dbc = owner.myDBManager.GetFreeDBConn("getmodeleventdata" , modelname);

                // When the query returns several rows, the loop keeps the values from the last row
                // read.
                if(owner.myDBManager.GetDataReader(qry,dbc,ref dr))
                {
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            PendingTimeStamp = dr["PendingTimeStamp"].ToString();
                            TriggerTimeStamp = dr["TriggerTimeStamp"].ToString();
                            ClosingTimeStamp = dr["CloseTimeStamp"].ToString();
                            ClassificationTimeStamp = dr["CLassificationTimeStamp"].ToString();
                            UserClassification = dr["UserClassification"].ToString();
                            userText = dr["UserDetails"].ToString();

                            string groupText = dr["EventGroupClassification"].ToString();

                            // A NULL column gives "" from ToString, which leaves the group at 0.
                            // Enum.Parse accepts either a member name or a numeric string, and its
                            // integer value is later used as the combo box index.
                            if (!groupText.Equals(""))
                            {
                                EventGroupClassification = (int)Enum.Parse(typeof(Definitions.EventGroupClassification), groupText);
                            }

                           EventUserDetails = dr["UserDetails"].ToString(); 
                        }
                    }
                }
                // The reader and connection are released before the modal dialog opens, so no
                // connection is held while the user works.
                if (dr != null) dr.Close();
                if (dbc != -1) owner.myDBManager.FreeDBConn(dbc);

                userText = getUserFreeText(EventUserDetails );

                frmClassifiyEvent f = new frmClassifiyEvent(ref owner, 1,modelindex );

                // The system description box shows the stored UserClassification value.
                f.txtSystemDescription.Text = UserClassification;           
                f.txtUserDescription.Text = UserDetails;
                f.lblPendingTimeStamp.Text = PendingTimeStamp;
                f.lblTriggerTimeStamp.Text = TriggerTimeStamp;
                f.lblClosingTimeStamp.Text = ClosingTimeStamp;
                f.lblClassificationTime.Text = ClassificationTimeStamp;
                f.txtSystemDescription.Text = UserClassification;
                f.txtUserClassification.Text = SystemClassification;

                f.MultiSelectList.Items.Add(s);

                // In single-class mode the description gets the stored free text. The patterns box
                // is filled only when the stored details parse as XML.
                if (f.SingleClass)
                {
                    f.txtUserDescription.Text = userText;

                    if (IsValidXml(EventUserDetails))
                    {
                        f.patternstext.Text = getPatterns(EventUserDetails);
                    }
                }

                // The combo box index comes from the enum's integer value. A value outside the
                // combo box's range throws, and the outer catch logs it.
                f.cmbEventGroupClassification.SelectedIndex = EventGroupClassification;
                f.LastClassification = SystemClassification;
                f.ShowDialog();

                // When ExistandUpdate is false, the dialog was left without saving and nothing is
                // written.
                if (f.ExistandUpdate == false)
                    return;

                // composeXML runs before the query is built because the single-class update reads
                // f.userdetails_xml_text. Single quotes in that text are doubled so it stays one
                // SQL string literal, and a null value becomes "".
                if (f.SingleClass)
                    f.composeXML();

                qry = "Update ModelEvents set UserClassification = " + f.Classification.ToString() + ",";

                qry += " EventGroupClassification = " + f.cmbEventGroupClassification.SelectedIndex.ToString() + ",";

                qry += " CLassificationTimeStamp = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "',";
                if (f.SingleClass)
                    qry += " UserDetails = '" + (f.userdetails_xml_text ?? "").Replace("'", "''") + "',";

                qry += " LastUpdateTimeStamp = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                qry += " where Id = " + modeleventid.ToString();
                // With Overwrite off, only events that have no classification yet (0 or NULL)
                // match. An already classified event then affects zero rows and gets the error
                // message below.
                if (f.Overwrite == false)
                {
                    qry += " and (UserClassification = 0 or UserClassification is null)";
                }

                dbc_ModelData = -1;
                dbc_ModelData = owner.myDBManager.GetFreeDBConn("UpdateEventsClassification",modelname);
                if (dbc_ModelData < 0)
                {
                    MessageBox.Show("No free connections!");
                    return;
                }

                // result receives the number of affected rows, and zero is treated the same as a
                // failed command.
                res = owner.myDBManager.ExeCmd(qry, dbc_ModelData, ref result);

                if (res == false || result == 0)
                {
                    owner.myDBManager.FreeDBConn(dbc_ModelData);
                    MessageBox.Show("Unable to update event classification. Please see log file for details");
                    return;
                }
                              
                // The audit file is written only when this checkbox is ticked, and only after the
                // event update has succeeded.
                if (f.cbIgrnorExistingStatus.Checked)
                {
                    recordEventsClassification(f,modeleventid);
                }

                // The loop body runs exactly once and reuses the connection from the event update.
                for (i = 0; i < 1; i++)
                {
                    qry = "Update ModelData ";
                    qry += " set UserTag = " + f.Classification.ToString();
                    // The trigger and closing times are inserted as the text produced by the
                    // reader's ToString. If there is no closing time, no upper bound is added and
                    // every row from the trigger onward is tagged.
                    qry += " where TimeStamp >='" + TriggerTimeStamp + "'";
                    if (ClosingTimeStamp.Equals("") == false)
                    {
                        // When the trigger comes after the closing time, only records stamped
                        // exactly at the trigger time are tagged.
                        if (DateTime.Parse(TriggerTimeStamp) > DateTime.Parse(ClosingTimeStamp))
                        {
                            qry += " and TimeStamp <='" + TriggerTimeStamp + "'";
                        }
                        else
                        {
                            // This is the usual case: with a trigger of 10:00 and a close of
                            // 10:30, rows from 10:00 to 10:30 inclusive receive the tag.
                            qry += " and TimeStamp <='" + ClosingTimeStamp + "'";
                        }
                    }
                    // Only a failed command is reported; tagging zero ModelData rows is accepted.
                    res2 = owner.myDBManager.ExeCmd(qry, dbc_ModelData, ref result2);

                    if (res2 == false)
                    {
                        owner.myDBManager.FreeDBConn(dbc_ModelData);
                        MessageBox.Show("Unable to update data table user tag classification. Please see log file for details");
                           
                        return;
                    }
                }
                
                owner.myDBManager.FreeDBConn(dbc_ModelData);
            }

            catch (Exception ex) { owner.myDBManager.FreeDBConn(dbc); owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); }
        }

        private void btnCreatePDF_Click(object sender, EventArgs e)
        {

            try
            {
                // doShowChart is called with true for the PDF path; any exception is logged.
                doShowChart(true);    
            }
            catch (Exception ex) { owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); }
        }

        private void lstEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string EventDetails = lstEvents.SelectedItem.ToString();                
            }
            catch (Exception ex) { owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); }
        }

        /// <summary>
        /// Rebuilds EventToMarkDate from the checked events, using each item's first
        /// comma-separated field as the key and the second as the value. An exception stops the
        /// rebuild, leaving only the entries added so far.
        /// </summary>
        private void updateMarksList()
        {
            string[] res = new string[1];
            try
            {
                EventToMarkDate.Clear();
                for (int i = 0; i < lstEvents.Items.Count; i++)
                {
                    if (lstEvents.GetItemChecked(i))
                    {
                        res = lstEvents.Items[i].ToString().Split(new char[] { ',' });
                        EventToMarkDate.Add(res[0].Trim(), res[1].Trim());
                    }
                }
            }
            catch (Exception ex) { owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); }
        }

        /// <summary>
        /// Rebuilds SamplesToMarkDate from the selected grid rows, mapping the timestamp text to
        /// the sample-count text. A row with an empty cell throws on ToString, which is logged and
        /// leaves the map partly filled.
        /// </summary>
        private void updateSamplesList()
        {
            string[] res = new string[1];
            try
            {
                SamplesToMarkDate.Clear();
                for (int i = 0; i < dgSamples.Rows.Count; i++)
                {
                    if (dgSamples.Rows[i].Selected)
                    {
                        SamplesToMarkDate.Add(dgSamples[0, i].Value.ToString(), dgSamples[1, i].Value.ToString());
                    }
                }
            }
            catch (Exception ex) { owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); }
        }

        private void grpBox_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picks a fixed colour by the lower-cased semantic name, so "pH" gives Fuchsia. Unknown
        /// names fall back to _defaultcolor, where 1 to 4 give Blue, Red, DarkGreen or Orange and
        /// any other value gives Black. ToLower runs before the try block, so a null name throws to
        /// the caller.
        /// </summary>
        private System.Drawing.Color getColor(string semanticName, int _defaultcolor)
        {
            Color retColor = Color.Black;
            string lowerName = semanticName.ToLower();
            try
            {
                switch (lowerName)
                {
                    case "ph":
                        retColor = Color.Fuchsia;
                        break;
                    case "chlorine":
                        retColor = Color.DarkGreen;
                        break;
                    case "conductivity":
                        retColor = Color.Purple;
                        break;
                    case "pressure":
                        retColor = Color.Black;
                        break;
                    case "redox":
                        retColor = Color.Red;
                        break;
                    case "turbidity":
                        retColor = Color.DarkBlue;
                        break;
                    case "temperature":
                        retColor = Color.Olive;
                        break;
                    case "flow":
                        retColor = Color.Orange;
                        break;
                    case "toc":
                        retColor = Color.DarkCyan;
                        break;
                    case "freecl":
                        retColor = Color.DarkGreen;
                        break;
                    case "totalcl":
                        retColor = Color.LawnGreen;
                        break;
                    case "uv":
                        retColor = Color.Brown;
                        break;
                    case "level":
                        retColor = Color.DarkGray;
                        break;
                    case "orp":
                        retColor = Color.DarkRed;
                        break;

                    case "diso2":
                        retColor = Color.Fuchsia;
                        break;
                    default:
                        {
                            switch (_defaultcolor)
                            {
                                case 1: retColor = Color.Blue;
                                    break;
                                case 2: retColor = Color.Red;
                                    break;
                                case 3: retColor = Color.DarkGreen;
                                    break;
                                case 4: retColor = Color.Orange;
                                    break;
                            }
                            break;
                        }
                }

                return retColor;

            }
            catch (Exception ex) { owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); return Color.Black; }

        }

        private void clbVars_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lblHighM_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the current trend line for the first checked variable as a Caliberation row, with
        /// the intercept in Gain and the slope in Slope. Nothing happens when trendline_calc is
        /// null. With no variable checked, CheckedItems[0] throws and the error message is shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
             
                      
            int dbc = -1;
             string qry;
             int res = -1;
            
             try
             {
                 if (trendline_calc != null)
                 {
                     qry = "insert into Caliberation(TimeStamp,Sensor,Gain,Slope) values('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + 
                                                          "','" + clbVars.CheckedItems[0].ToString().Replace("'", "''") + "'," + trendline_calc.Intercept.ToString() + "," +
                                                          trendline_calc.Slope.ToString() + ")";

                     dbc = -1;
                     dbc = owner.myDBManager.GetFreeDBConn("SaveNewGainAndSlope_" + modelname, modelname);

                     // When no connection is free, nothing is saved and no message is shown.
                     if (dbc != -1)
                     {

                         // A failed ExeCmd shows no message, but the connection is still freed
                         // below.
                         if (owner.myDBManager.ExeCmd(qry, dbc, ref res))
                         {
                             if (res > 0)
                             {
                                  
                                 MessageBox.Show("Gain and Slope Saved Successfully.");
                             }
                             else
                             {
                                 MessageBox.Show("Error. Gain and Slope were not saved.");
                             }
                              
                         }

                         owner.myDBManager.FreeDBConn(dbc);
                     } 
                 }

             }

             catch (Exception ex)
             {
                 MessageBox.Show("Error. Gain and Slope were not saved.");
                 owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name);
             }
              
        }

      

        /// <summary>
        /// Opens the preset time dialog and applies it only if the user saved. The preset name
        /// replaces the button text only when it is not empty, while the start and end pickers are
        /// always set from the dialog.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                PresetTimeSelection PTS = new PresetTimeSelection(owner);
                PTS.ShowDialog();
                if (PTS.ExitandSave)
                {
                    if (!PTS.timename.Equals(""))
                    {
                        advancedtimeb.Text = PTS.timename;
                    }
                    this.dtStartTime.Value = PTS.startD;

                    this.dtEnddate.Value = PTS.endD;

                }

            }
            catch (Exception ex)
            {               
                MessageBox.Show("Error.");
                owner.myLogManager.AddLine2LogFile(ex.Message, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, (int)(Definitions.LogLevel.WARNING), Thread.CurrentThread.Name); 
            }
        }

        /// <summary>
        /// Disposes the designer components container when called with disposing true, then lets
        /// the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
