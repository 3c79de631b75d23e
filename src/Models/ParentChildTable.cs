/*
 * Entity Framework entity linking a child to a user id and a class id, with the student's name.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class ParentChildTable
    {
        /// <summary>
        /// Child_ID is the key and is supplied by the caller.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Child_ID { get; set; }
        public Nullable<int> User_ID { get; set; }
        public Nullable<int> Class_ID { get; set; }
        public string StdName { get; set; }
    }
}
