/*
 * Holds a login account row; Pwd holds the hash that login compares against.
 */
using System;

namespace Models
{
    public class HospitalUser
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Pwd { get; set; }
        public string IsUse { get; set; }
    }
}
