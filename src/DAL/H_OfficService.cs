/*
 * Reads and writes the H_Offic table through DBHelper, and also supplies a two-column list for the
 * drop-down.
 */
using System;
using System.Data;
using Models;

namespace DAL
{
    public class H_OfficService
    {
        public static int AddH_Offic(H_Offic model)
        {
            return DBHelper.Insert("H_Offic", model);
        }

        public static int ModifyH_Offic(H_Offic model)
        {
            // Every column except Id is written, so unset properties overwrite the stored values.
            return DBHelper.Update("H_Offic", model, "OName,ViewUser,IsUse,Description,ImgURL,InUser,InTime");
        }

        public static H_Offic GetH_OfficById(string id)
        {
            return DBHelper.GetById<H_Offic>("H_Offic", id);
        }

        public static int DeleteH_OfficById(int id)
        {
            return DBHelper.DeleteById("H_Offic", id);
        }

        //所有科室，供科室下拉框使用
        public static DataTable GetAllH_Offic()
        {
            // Only Id and OName are read, so the result stays a DataTable; ToModel would throw on
            // H_Offic's missing columns.
            return DBHelper.GetDataTable("select Id, OName from H_Offic order by Id");
        }
    }
}
