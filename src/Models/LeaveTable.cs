/*
 * Entity Framework entity for a leave request for a child, with type, description, date and
 * status.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class LeaveTable
    {
        /// <summary>
        /// The key comes from the caller; the database does not generate it.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Leave_ID { get; set; }
        public string LeaveType { get; set; }
        public string leav_Description { get; set; }
        public Nullable<int> Child_ID { get; set; }
        public Nullable<System.DateTime> LeaveDate { get; set; }
        public string LeaveStatus { get; set; }
    }
}
