/*
 * Reads, replies to and deletes OnLineConsult rows through DBHelper.
 */
using System;
using Models;

namespace DAL
{
    public class OnLineConsultService
    {
        public static int ModifyOnLineConsult(OnLineConsult model)
        {
            // Only the four reply columns are written, so CName, DiseaseDes and the other fields
            // stay as stored.
            return DBHelper.Update("OnLineConsult", model, "ReplyContent,IsReply,ReplayDoctor,ReplayTime");
        }

        public static OnLineConsult GetOnLineConsultById(string id)
        {
            return DBHelper.GetById<OnLineConsult>("OnLineConsult", id);
        }

        public static int DeleteOnLineConsultById(int id)
        {
            return DBHelper.DeleteById("OnLineConsult", id);
        }
    }
}
