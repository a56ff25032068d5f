/*
 * Passes a delete by Id straight to the data layer and returns the affected row count.
 */
using System;
using DAL;

namespace BLL
{
    public class ImportantCaseManager
    {
        public static int DeleteImportantCaseById(int id)
        {
            return ImportantCaseService.DeleteImportantCaseById(id);
        }
    }
}
