/*
 * Entity Framework entity for a lecture row linking a user and a class to a subject.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class ClassLectureTable
    {
        /// <summary>
        /// Not database-generated, so callers choose the Lecture_ID themselves.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Lecture_ID { get; set; }
        public Nullable<int> User_ID { get; set; }
        public Nullable<int> Class_ID { get; set; }
        public string Subject { get; set; }
        public string LecStatus { get; set; }
    }
}
