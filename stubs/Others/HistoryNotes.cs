// Stand-in for the service desk's case history (Renlaza.ASDK): a note on a case, and the rule that adds
// it, appending it as a line to the file of appSettings "ServiceDeskHistoryFile" (default
// servicedesk-history.log in the temp folder).
using System;

namespace Renlaza.ASDK.Common.Entities
{
    /// <summary>
    /// A note in a case's history.
    /// </summary>
    public class HistoryNotes
    {
        #region Constructor
        /// <summary>
        /// noteId (-1: a new note) and the three arguments that the console passes as null are not kept.
        /// </summary>
        public HistoryNotes(int userId, DateTime date, string description, int noteId, int caseId, int caseType,
            string status, object extra1, object extra2, object extra3, string detail)
        {
            UserId = userId;
            Date = date;
            Description = description;
            CaseId = caseId;
            CaseType = caseType;
            Status = status;
            Detail = detail;
        }
        #endregion

        #region Properties
        public int UserId { get; private set; }
        public DateTime Date { get; private set; }
        public string Description { get; private set; }
        public int CaseId { get; private set; }
        public int CaseType { get; private set; }
        public string Status { get; private set; }
        public string Detail { get; private set; }
        #endregion
    }
}

namespace Renlaza.ASDK.Business.Rules
{
    /// <summary>
    /// Adds notes to the case history.
    /// </summary>
    public class HistoryNotes
    {
        public void Add(Renlaza.ASDK.Common.Entities.HistoryNotes notes)
        {
            Stubs.LogFile.Append("ServiceDeskHistoryFile", "servicedesk-history.log", string.Join("\t", new string[]
            {
                "case " + notes.CaseId, "type " + notes.CaseType, "user " + notes.UserId, notes.Date.ToString("yyyy-MM-dd HH:mm:ss"),
                notes.Status, notes.Description, notes.Detail
            }));
        }
    }
}
