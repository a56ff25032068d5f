/*
 * Reads and writes the Science table through DBHelper by Id, with inserts and column-listed
 * updates.
 */
using System;
using Models;

namespace DAL
{
    public class ScienceService
    {
        public static int AddScience(Science model)
        {
            return DBHelper.Insert("Science", model);
        }

        public static int ModifyScience(Science model)
        {
            // Every column except Id is written, so unset properties overwrite the stored row.
            return DBHelper.Update("Science", model, "STitle,ViewUser,IsUse,Description,InUser,InTime");
        }

        public static Science GetScienceById(string id)
        {
            return DBHelper.GetById<Science>("Science", id);
        }

        public static int DeleteScienceById(int id)
        {
            return DBHelper.DeleteById("Science", id);
        }
    }
}
