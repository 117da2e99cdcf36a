/*
 * Passes user queries, insertions, updates and deletions to the database layer, and keeps an
 * in-memory user collection in step when a user is added or edited. AddNewUserInfoWithCheck
 * combines these steps. It first checks the database for a duplicate name, then either updates an
 * existing user or creates one with a new id. In both cases it changes the supplied collection
 * before the database call.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using XImagingXhandler.XDAL;

namespace XCore
{
    public class UserBll
    {
        GetOrSetUserdb getOrSetUserdb = new GetOrSetUserdb();
        /// <summary>
        /// 根据登录用户名查询所有的用户列表
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public ObservableCollection<AllUser> GetAllUserListByUserName(string username)
        {
            return getOrSetUserdb.GetAllUserListByUserName(username);
        }

        /// <summary>
        /// 查询单独某一个用户
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public ObservableCollection<AllUser> GetAUserListByUserName(string username)
        {
            return getOrSetUserdb.GetAUserListByUserName(username);
        }

        /// <summary>
        /// 添加新用户
        /// </summary>
        /// <param name="allUser"></param>
        /// <returns></returns>
        public int AddUserInfo(AllUser allUser)
        {
            return getOrSetUserdb.AddUserIntodb(allUser);
        }

        /// <summary>
        /// 查询或新增操作时，先检查是否有重复用户名
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public int AddNewUserInfoWithCheck(string username,string password, ObservableCollection<AllUser> custdata,
            string userid = "")
        {
            AllUser allUser = new AllUser();
            // An empty userid (the default) means a new user, and a non-empty one means an edit.
            // The id is set before the duplicate check so that the check receives it.
            if (userid != "")
            {
                allUser.user_id = userid;
            }
            allUser.user_name = username;
            allUser.user_password = password;
            allUser.user_status = 1;
            allUser.user_type = 1;
            allUser.timestamp = DateTime.Now;
            //先查询数据库，看看是否有重复的用户名
            bool isDoubleUser = getOrSetUserdb.GetIsDoubleUserOndb(allUser);
            if (isDoubleUser == true)
            {
                // -2 signals a duplicate name; in that case neither the collection nor the
                // database is changed.
                return -2;
            }
            else
            {
                if (userid != "")
                {
                    // An edit requires userid to match an entry in custdata, because the result of
                    // FirstOrDefault is used directly. Only the name and password of that entry
                    // change; its status, type and timestamp stay as they were.
                    custdata.FirstOrDefault(x => x.user_id == allUser.user_id).user_name = username;
                    custdata.FirstOrDefault(x => x.user_id == allUser.user_id).user_password = password;
                    return getOrSetUserdb.UpdateUserFromdb(allUser);
                }
                else
                {
                    //没有重复的，就把新用户信息先添加到数据库中，然后添加到界面上。
                    allUser.user_id = Guid.NewGuid().ToString("N");
                    // The new user is added to the collection before the database insert runs, and
                    // it stays there whatever value the insert returns.
                    custdata.Add(allUser);
                    //添加到数据库中
                    return AddUserInfo(allUser);
                }
            }
        }
        /// <summary>
        /// 删除用户 
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public int DeleteUserInfo( string userid)
        {
            return getOrSetUserdb.DeleteUserFromdb(userid);
        }
    }
}
