using System.Data.SqlClient;
using LinkCommon;

namespace SelteTec
{
    /// <summary>
    /// For logging file actions to the database.
    /// </summary>
    public enum BOFileAction
    {
        /// <summary>
        /// Values are explicit from 1 because they are logged to the database. Deleted is 2 and
        /// Complete is 3.
        /// </summary>
        Created = 1,
        Deleted,
        Complete
    }
}
