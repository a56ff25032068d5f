/*
 * Gives the row shape of the Drug table; DBHelper matches each property to a column of the same
 * name.
 */
using System;

namespace Models
{
    public class Drug
    {
        public int Id { get; set; }
        public string DName { get; set; }
        public string ImgURL { get; set; }
        public string DContent { get; set; }
        public string Effect { get; set; }
        public string Usage { get; set; }
        public string Description { get; set; }
        public string BuyURL { get; set; }
        public int ViewUser { get; set; }
        public string IsUse { get; set; }
        public int InUser { get; set; }
        /// <summary>
        /// A NULL column leaves DateTime.MinValue after ToModel.
        /// </summary>
        public DateTime InTime { get; set; }
    }
}
