/*
 * Gives the row shape of the Doctor table; DBHelper reads and writes these properties by name, so
 * each one must match a column.
 */
using System;

namespace Models
{
    public class Doctor
    {
        public int Id { get; set; }
        public string DName { get; set; }
        public string ImgURL { get; set; }
        public string Duty { get; set; }
        public string Position { get; set; }
        public string GoodAt { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// An int, so a NULL column reads back as 0.
        /// </summary>
        public int H_Offic_Id { get; set; }
        public string Sex { get; set; }
        public string WorkTime { get; set; }
        public int ViewUser { get; set; }
        public string IsUse { get; set; }
        public int InUser { get; set; }
        /// <summary>
        /// A NULL column leaves DateTime.MinValue after ToModel.
        /// </summary>
        public DateTime InTime { get; set; }
    }
}
