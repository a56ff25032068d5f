/*
 * Passes a delete by Id straight to the data layer and returns the affected row count.
 */
using System;
using DAL;

namespace BLL
{
    public class H_newManager
    {
        public static int DeleteH_newById(int id)
        {
            return H_newService.DeleteH_newById(id);
        }
    }
}
