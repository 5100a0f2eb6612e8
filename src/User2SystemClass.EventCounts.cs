/*
 * Counts one model's events triggered between FromDate and ToDate, both ends included, into a grid
 * indexed by user class and system class, and keeps the event Ids of each cell. Errors are
 * returned through strError and logged, and the connection is closed on both the success and the
 * error path.
 */
using System;
using System.Data.SqlClient;

namespace DetectorThinClient
{
    public partial class User2SystemClass
    {
        // count the model's events triggered in the span: row = user class, column = system class, 0 = not classified
        private void getModelData(int modelListIndex, ref string strError)
        {
            try
            {
                // getDataReader builds its command from sqlcmd alone, which can't carry the span's values
                sqlcmd = "Select Id, UserClassification, SystemClassification from ModelEvents with(nolock) where TriggerTimeStamp >= @from and TriggerTimeStamp <= @to";
                getOpenConnection(modelsList[modelListIndex]);
                com = new SqlCommand(sqlcmd, con);
                com.Parameters.AddWithValue("@from", FromDate);
                com.Parameters.AddWithValue("@to", ToDate);
                dr = com.ExecuteReader();
                while (dr.Read())
                {
                    int u = dr["UserClassification"] == DBNull.Value ? 0 : Convert.ToInt32(dr["UserClassification"]);
                    int s = dr["SystemClassification"] == DBNull.Value ? 0 : Convert.ToInt32(dr["SystemClassification"]);
                    // isUserOnly drops events the user has not classified, and isMismatch drops
                    // events where both classes agree.
                    if (isUserOnly && u == 0) continue;
                    if (isMismatch && u == s) continue;
                    // An event with no user class and system class 2 goes to [0, 2]; Ids 7 and
                    // then 9 in that cell give "7,9".
                    scores[u, s]++;
                    drilldowngrid[u, s] = (drilldowngrid[u, s] == null ? "" : drilldowngrid[u, s] + ",") + dr["Id"];
                }
                dr.Close();
                con.Close();
            }
            catch (Exception error)
            {
                strError = error.Message;
                if (con != null) con.Close();
                owner.myLogManager.AddLine2LogFile(error.Message, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, 4, "");
            }
        }
    }
}
