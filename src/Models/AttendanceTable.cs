/*
 * Entity Framework entity for one attendance row; every column except the key is nullable or a
 * string.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class AttendanceTable
    {
        /// <summary>
        /// The key is not generated by the database, so each insert must supply its own Std_ID
        /// value.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Std_ID { get; set; }
        public Nullable<int> Child_ID { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string Month { get; set; }
        public string Status { get; set; }
        public Nullable<int> Class_ID { get; set; }
    }
}
