/*
 * Entity Framework entity for an exam, with its type and an optional date.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class ExamTable
    {
        /// <summary>
        /// The caller must provide Exam_ID, since the database does not generate it.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Exam_ID { get; set; }
        public string ExamType { get; set; }
        public Nullable<System.DateTime> ExamDate { get; set; }
    }
}
