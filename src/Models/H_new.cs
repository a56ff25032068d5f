/*
 * Gives the row shape of the H_new table; DBHelper matches each property to a column of the same
 * name.
 */
using System;

namespace Models
{
    public class H_new
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string SubHead { get; set; }
        public int ViewUser { get; set; }
        public string IsNew { get; set; }
        public string IsUse { get; set; }
        public string MainBody { get; set; }
        public int InUser { get; set; }
        public DateTime InTime { get; set; }
    }
}
