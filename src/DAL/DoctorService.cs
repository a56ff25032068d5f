/*
 * Reads and writes the Doctor table through DBHelper: inserts, column-listed updates, fetch and
 * delete by Id, and a lookup by name.
 */
using System;
using System.Collections.Generic;
using Models;
using MySqlConnector;

namespace DAL
{
    public class DoctorService
    {
        public static int AddDoctor(Doctor model)
        {
            return DBHelper.Insert("Doctor", model);
        }

        public static int ModifyDoctor(Doctor model)
        {
            // Every column except Id is rewritten, so model properties left unset overwrite the
            // stored values.
            return DBHelper.Update("Doctor", model, "DName,ImgURL,Duty,Position,GoodAt,Description,H_Offic_Id,Sex,WorkTime,ViewUser,IsUse,InUser,InTime");
        }

        public static Doctor GetDoctorById(string id)
        {
            return DBHelper.GetById<Doctor>("Doctor", id);
        }

        public static int DeleteDoctorById(int id)
        {
            return DBHelper.DeleteById("Doctor", id);
        }

        //按姓名取医生，没有时返回 null
        public static Doctor GetDoctorByName(string name)
        {
            // Names can repeat; ordering by Id makes the lowest matching Id win.
            List<Doctor> list = DBHelper.GetList<Doctor>("select * from Doctor where DName=@DName order by Id", new MySqlParameter("@DName", name));
            return list.Count == 0 ? null : list[0];
        }
    }
}
