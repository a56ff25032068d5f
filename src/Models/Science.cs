/*
 * Gives the row shape of the Science table, matched to columns by name.
 */
using System;

namespace Models
{
    public class Science
    {
        public int Id { get; set; }
        public string STitle { get; set; }
        public int ViewUser { get; set; }
        public string IsUse { get; set; }
        public string Description { get; set; }
        public int InUser { get; set; }
        public DateTime InTime { get; set; }
    }
}
