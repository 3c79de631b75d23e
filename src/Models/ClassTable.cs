/*
 * Entity Framework entity for a class, holding only its id and name.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class ClassTable
    {
        /// <summary>
        /// The id is supplied by the caller, not generated.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Class_ID { get; set; }
        public string ClassName { get; set; }
    }
}
