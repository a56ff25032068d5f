/*
 * Gives the row shape of the OnLineConsult table; DBHelper matches each property to a column of
 * the same name.
 */
using System;

namespace Models
{
    public class OnLineConsult
    {
        public int Id { get; set; }
        public string CName { get; set; }
        public string Sex { get; set; }
        /// <summary>
        /// A string, so ToModel copies whatever text the column holds.
        /// </summary>
        public string Age { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string DiseaseTime { get; set; }
        public string ContinueTime { get; set; }
        public string DiseaseDes { get; set; }
        public string Cure { get; set; }
        public string ReplyContent { get; set; }
        public string IsReply { get; set; }
        public int ReplayDoctor { get; set; }
        /// <summary>
        /// A NULL column reads back as DateTime.MinValue, and ModifyOnLineConsult writes whatever
        /// value is set.
        /// </summary>
        public DateTime ReplayTime { get; set; }
        public string IsUse { get; set; }
    }
}
