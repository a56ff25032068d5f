/*
 * Reads and writes the Drug table through DBHelper by Id, with inserts and column-listed updates.
 */
using System;
using Models;

namespace DAL
{
    public class DrugService
    {
        public static int AddDrug(Drug model)
        {
            return DBHelper.Insert("Drug", model);
        }

        public static int ModifyDrug(Drug model)
        {
            // Every column except Id is written, so unset properties overwrite the stored row with
            // null or default values.
            return DBHelper.Update("Drug", model, "DName,ImgURL,DContent,Effect,Usage,Description,BuyURL,ViewUser,IsUse,InUser,InTime");
        }

        public static Drug GetDrugById(string id)
        {
            return DBHelper.GetById<Drug>("Drug", id);
        }

        public static int DeleteDrugById(int id)
        {
            return DBHelper.DeleteById("Drug", id);
        }
    }
}
