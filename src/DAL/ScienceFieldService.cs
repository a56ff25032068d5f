/*
 * Reads and writes the ScienceField table through DBHelper by Id, with inserts and column-listed
 * updates.
 */
using System;
using Models;

namespace DAL
{
    public class ScienceFieldService
    {
        public static int AddScienceField(ScienceField model)
        {
            return DBHelper.Insert("ScienceField", model);
        }

        public static int ModifyScienceField(ScienceField model)
        {
            // Every column except Id is written, so unset properties overwrite the stored values.
            return DBHelper.Update("ScienceField", model, "FTitle,ViewUser,IsUse,Description,InUser,InTime");
        }

        public static ScienceField GetScienceFieldById(string id)
        {
            return DBHelper.GetById<ScienceField>("ScienceField", id);
        }

        public static int DeleteScienceFieldById(int id)
        {
            return DBHelper.DeleteById("ScienceField", id);
        }
    }
}
