/*
 * Entity Framework entity for a dated notice, optionally tied to a class id.
 */
namespace Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class NoticeBoardTable
    {
        /// <summary>
        /// Not database-generated, so every insert must carry its own Notice_ID.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Notice_ID { get; set; }
        public Nullable<System.DateTime> NoticeDate { get; set; }
        public string NoticeText { get; set; }
        public Nullable<int> Class_ID { get; set; }
    }
}
