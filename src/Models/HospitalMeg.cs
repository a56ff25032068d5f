/*
 * Gives the row shape of the HospitalMeg table, matched to columns by name.
 */
using System;

namespace Models
{
    public class HospitalMeg
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string IsUse { get; set; }
        public int InUser { get; set; }
        public DateTime InTime { get; set; }
    }
}
