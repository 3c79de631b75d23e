/*
 * Entity Framework context with one DbSet per table entity; queries and saves on each set go
 * through this single connection.
 */
namespace Services.Models
{
    using System.Data.Entity;

    public partial class Database1Entities : DbContext
    {
        /// <summary>
        /// The name= form makes Entity Framework read the connection string entry called
        /// Database1Entities from the application's configuration file and fail if that entry is
        /// absent.
        /// </summary>
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }

        /// <summary>
        /// Virtual so a derived context or test double can replace the sets.
        /// </summary>
        public virtual DbSet<AttendanceTable> AttendanceTables { get; set; }
        public virtual DbSet<ClassLectureTable> ClassLectureTables { get; set; }
        public virtual DbSet<ClassTable> ClassTables { get; set; }
        public virtual DbSet<ExamTable> ExamTables { get; set; }
        public virtual DbSet<FeeStructureTable> FeeStructureTables { get; set; }
        public virtual DbSet<LeaveTable> LeaveTables { get; set; }
        public virtual DbSet<MeetingsTable> MeetingsTables { get; set; }
        public virtual DbSet<NoticeBoardTable> NoticeBoardTables { get; set; }
        public virtual DbSet<ParentChildTable> ParentChildTables { get; set; }
    }
}
