/*
 * Adds, lists, renames and deletes users in the alluser table. Each method opens its own
 * connection through SqliteHelper. The duplicate-name test is a separate query that callers run
 * alongside insert or update.
 */
using System.Collections.ObjectModel;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 用户的数据库操作
    /// </summary>
    public class GetOrSetUserdb
    {
        /// <summary>
        /// Every user but the one logged in under username, oldest first.
        /// </summary>
        public ObservableCollection<AllUser> GetAllUserListByUserName(string username)
        {
            // Comparisons with NULL are never true in SQL. A null username therefore returns no
            // rows, and rows whose user_name is NULL are never listed.
            return SqliteHelper.Query<AllUser>("SELECT * FROM alluser WHERE user_name <> $username ORDER BY timestamp", new { username });
        }

        public ObservableCollection<AllUser> GetAUserListByUserName(string username)
        {
            // Returns an empty collection when no user has the name.
            return SqliteHelper.Query<AllUser>("SELECT * FROM alluser WHERE user_name = $username", new { username });
        }

        public int AddUserIntodb(AllUser allUser)
        {
            return SqliteHelper.Execute("INSERT INTO alluser (user_id, user_name, user_password, user_status, user_type, timestamp) "
                + "VALUES ($user_id, $user_name, $user_password, $user_status, $user_type, $timestamp)", allUser);
        }

        /// <summary>
        /// True when another user (any user, when the id is null) already has this name.
        /// </summary>
        public bool GetIsDoubleUserOndb(AllUser allUser)
        {
            // As with labware types, a null user_id counts every row with the name. A user keeping
            // its own name is not counted against itself.
            return SqliteHelper.Query<AllUser>("SELECT * FROM alluser WHERE user_name = $user_name AND ($user_id IS NULL OR user_id <> $user_id)", allUser).Count > 0;
        }

        public int UpdateUserFromdb(AllUser allUser)
        {
            // user_status and user_type are not updated.
            return SqliteHelper.Execute("UPDATE alluser SET user_name = $user_name, user_password = $user_password, timestamp = $timestamp WHERE user_id = $user_id", allUser);
        }

        public int DeleteUserFromdb(string userid)
        {
            return SqliteHelper.Execute("DELETE FROM alluser WHERE user_id = $userid", new { userid });
        }
    }
}
