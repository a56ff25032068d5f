/*
 * Stores login accounts through DBHelper and answers login lookups by name and password hash.
 */
using System;
using System.Collections.Generic;
using Models;
using MySqlConnector;

namespace DAL
{
    public class HospitalUserService
    {
        public static int AddHospitalUser(HospitalUser model)
        {
            return DBHelper.Insert("HospitalUser", model);
        }

        public static int ModifyHospitalUser(HospitalUser model)
        {
            // Pwd is written as given, but login compares it with the lowercase MD5 hex of the
            // typed password, so a plain password stored here never matches.
            return DBHelper.Update("HospitalUser", model, "UserName,Pwd,IsUse");
        }

        public static HospitalUser GetHospitalUserById(string id)
        {
            return DBHelper.GetById<HospitalUser>("HospitalUser", id);
        }


        //禁用用户
        public static int ModifyHospitalUserIsUse(int id)
        {
            // Returns 0 when no user has that Id.
            return DBHelper.ExecuteNonQuery("update HospitalUser set IsUse='0' where Id=@Id", new MySqlParameter("@Id", id));
        }

        //用户名和加密后的密码都相符的用户
        public static List<HospitalUser> GetHospitalUserByLogin(string userName, string pwd)
        {
            // An empty list means no match; a list is returned so that duplicates can also be
            // seen.
            return DBHelper.GetList<HospitalUser>("select * from HospitalUser where UserName=@UserName and Pwd=@Pwd",
                new MySqlParameter("@UserName", userName), new MySqlParameter("@Pwd", pwd));
        }
    }
}
