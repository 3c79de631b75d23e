/*
 * Entity Framework entity for a fee amount tied to a class id.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class FeeStructureTable
    {
        /// <summary>
        /// Not database-generated, so each new row needs an explicit Fee_ID.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Fee_ID { get; set; }
        public Nullable<int> Class_ID { get; set; }
        public Nullable<decimal> Fee { get; set; }
    }
}
