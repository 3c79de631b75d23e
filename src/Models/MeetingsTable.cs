/*
 * Entity Framework entity for a meeting tied to a user id, with a description.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class MeetingsTable
    {
        /// <summary>
        /// Meeting_ID must be set by the caller, as it is not generated.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Meeting_ID { get; set; }
        public Nullable<int> User_ID { get; set; }
        public string meet_Description { get; set; }
    }
}
