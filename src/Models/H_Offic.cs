/*
 * Gives the row shape of the H_Offic table; DBHelper matches each property to a column of the same
 * name.
 */
using System;

namespace Models
{
    public class H_Offic
    {
        public int Id { get; set; }
        public string OName { get; set; }
        public int ViewUser { get; set; }
        public string IsUse { get; set; }
        public string Description { get; set; }
        public string ImgURL { get; set; }
        public int InUser { get; set; }
        public DateTime InTime { get; set; }
    }
}
