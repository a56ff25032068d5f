/*
 * Gives the row shape of the ImportantCase table, matched to columns by name.
 */
using System;

namespace Models
{
    public class ImportantCase
    {
        public int Id { get; set; }
        public string ITitle { get; set; }
        public int ViewUser { get; set; }
        public string IsUse { get; set; }
        public string Description { get; set; }
        public int InUser { get; set; }
        public DateTime InTime { get; set; }
    }
}
