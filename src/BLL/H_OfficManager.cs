/*
 * Passes a delete by Id straight to the data layer, returning the affected row count.
 */
using System;
using DAL;

namespace BLL
{
    public class H_OfficManager
    {
        public static int DeleteH_OfficById(int id)
        {
            return H_OfficService.DeleteH_OfficById(id);
        }
    }
}
