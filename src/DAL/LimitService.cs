/*
 * Reads the whole Limits table as a DataSet instead of models.
 */
using System;
using System.Data;

namespace DAL
{
    public class LimitService
    {
        //所有菜单项
        public static DataSet GetAllLimitsDS()
        {
            return DBHelper.GetDataSet("select * from Limits order by LimitID");
        }
    }
}
