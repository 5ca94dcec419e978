/*
 * Maps one row of sgtbl_AdhocReport into a flat record of generic slots: seven flags, ten text
 * fields and eight nullable numbers, plus a user id, a reference and a creation time. Attributes
 * set the key and the column names that differ from property names.
 * SgtblAdhocReportTypeConfiguration adds the lengths, defaults and indexes, and its fluent
 * settings win where both apply.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaviTia.Payroll.Persistence.Models
{
    [Table("sgtbl_AdhocReport")]
    public partial class SgtblAdhocReport
    {
        /// <summary>
        /// Id is the only key. As a single int key, EF Core by convention treats it as generated by
        /// the database on insert.
        /// </summary>
        [Key]
        [Column("ID")]
        public int Id { get; set; }
        public string ReportTableName { get; set; }
        [Column("BOOL1")]
        public bool Bool1 { get; set; }
        [Column("BOOL2")]
        public bool Bool2 { get; set; }
        [Column("BOOL3")]
        public bool Bool3 { get; set; }
        [Column("BOOL4")]
        public bool Bool4 { get; set; }
        [Column("BOOL5")]
        public bool Bool5 { get; set; }
        [Column("BOOL6")]
        public bool Bool6 { get; set; }
        [Column("BOOL7")]
        public bool Bool7 { get; set; }
        public DateTime? CreatedTime { get; set; }
        public int? Reference { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public string Text7 { get; set; }
        public string Text8 { get; set; }
        public string Text9 { get; set; }
        public string Text10 { get; set; }
        [Column("UserID")]
        public int? UserId { get; set; }
        public double? Value1 { get; set; }
        public double? Value2 { get; set; }
        public double? Value3 { get; set; }
        public double? Value4 { get; set; }
        public double? Value5 { get; set; }
        public double? Value6 { get; set; }
        public double? Value7 { get; set; }
        public double? Value8 { get; set; }
    }
}
