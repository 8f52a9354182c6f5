using System;

namespace ObsaTra.Model
{
    /// <summary>
    /// Ein Fehler zusammen mit dem SQL, das ihn in der angegebenen Datenbank behebt.
    /// </summary>
    [Serializable]
    public class SscErrorAndSolution
    {
        public SscMessage SscMessage { get; private set; }
        public string SqlString { get; private set; }
        public string SqlConnection { get; private set; }
        public bool Isfixed { get; set; }

        public SscErrorAndSolution(MessageType messageType, string text, string sqlString, string sqlConnection)
        {
            SscMessage = new SscMessage(messageType, text);
            SqlString = sqlString;
            SqlConnection = sqlConnection;
            Isfixed = false;
        }
    }
}
