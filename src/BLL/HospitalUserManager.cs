/*
 * Turns a login attempt into a data-layer lookup. An empty list means no match, and more than one
 * row can come back.
 */
using System;
using System.Collections.Generic;
using Models;
using DAL;
using Tools;

namespace BLL
{
    public class HospitalUserManager
    {
        //管理员登录：用户名及 MD5 加密后的密码都相符的用户
        public static List<HospitalUser> AdminLogin(string userName, string pwd)
        {
            return HospitalUserService.GetHospitalUserByLogin(userName, EncryptHelp.MD5Encrypt(pwd));
        }
    }
}
