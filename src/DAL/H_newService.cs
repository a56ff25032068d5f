/*
 * Reads and writes the H_new table through DBHelper by Id, with inserts and column-listed updates.
 */
using System;
using Models;

namespace DAL
{
    public class H_newService
    {
        public static int AddH_new(H_new model)
        {
            return DBHelper.Insert("H_new", model);
        }

        public static int ModifyH_new(H_new model)
        {
            // Every column except Id is written, so unset properties overwrite the stored row.
            return DBHelper.Update("H_new", model, "Title,SubHead,ViewUser,IsNew,IsUse,MainBody,InUser,InTime");
        }

        public static H_new GetH_newById(string id)
        {
            return DBHelper.GetById<H_new>("H_new", id);
        }

        public static int DeleteH_newById(int id)
        {
            return DBHelper.DeleteById("H_new", id);
        }
    }
}
