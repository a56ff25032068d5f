/*
 * Reads and writes the HospitalMeg table through DBHelper by Id, with inserts and column-listed
 * updates.
 */
using System;
using Models;

namespace DAL
{
    public class HospitalMegService
    {
        public static int AddHospitalMeg(HospitalMeg model)
        {
            return DBHelper.Insert("HospitalMeg", model);
        }

        public static int ModifyHospitalMeg(HospitalMeg model)
        {
            // Only these four columns besides Id exist on the model, so the whole row is
            // rewritten.
            return DBHelper.Update("HospitalMeg", model, "Description,IsUse,InUser,InTime");
        }

        public static HospitalMeg GetHospitalMegById(string id)
        {
            return DBHelper.GetById<HospitalMeg>("HospitalMeg", id);
        }

        public static int DeleteHospitalMegById(int id)
        {
            return DBHelper.DeleteById("HospitalMeg", id);
        }
    }
}
