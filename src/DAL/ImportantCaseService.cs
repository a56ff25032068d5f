/*
 * Reads and writes the ImportantCase table through DBHelper by Id, with inserts and column-listed
 * updates.
 */
using System;
using Models;

namespace DAL
{
    public class ImportantCaseService
    {
        public static int AddImportantCase(ImportantCase model)
        {
            return DBHelper.Insert("ImportantCase", model);
        }

        public static int ModifyImportantCase(ImportantCase model)
        {
            // Every column except Id is written, so unset properties overwrite the stored values.
            return DBHelper.Update("ImportantCase", model, "ITitle,ViewUser,IsUse,Description,InUser,InTime");
        }

        public static ImportantCase GetImportantCaseById(string id)
        {
            return DBHelper.GetById<ImportantCase>("ImportantCase", id);
        }

        public static int DeleteImportantCaseById(int id)
        {
            return DBHelper.DeleteById("ImportantCase", id);
        }
    }
}
