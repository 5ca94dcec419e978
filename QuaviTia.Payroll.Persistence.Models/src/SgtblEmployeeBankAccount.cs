/*
 * Maps up to two bank or building-society accounts for one employee onto a single
 * sgtbl_EmployeeBankAccount row. The second account's columns are prefixed Second, alongside
 * fields describing how pay is divided into it. The configuration makes Reference both the primary
 * key and the foreign key to the employee details, which gives a one-to-one link. It also sets
 * string maximum lengths and adds non-unique lookup indexes on the sort codes and postcodes.
 */
namespace QuaviTia.Payroll.Persistence.Models
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using System.ComponentModel.DataAnnotations.Schema;

    

    public partial class SgtblEmployeeBankAccount
    {
        /// <summary>
        /// Serves as both the primary key and the foreign key to the employee details, so each
        /// employee has at most one row here.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// The Column type names set the stored sizes. HasMaxLength in Configure repeats each
        /// length in the model so EF Core knows it too.
        /// </summary>
        [Column(TypeName = "varchar (8)")]
        public string SortCode { get; set; }

        [Column(TypeName = "varchar (8)")]
        public string BankAcctNumber { get; set; }

        [Column(TypeName = "varchar (40)")]
        public string BankAcctName { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankAcctType { get; set; }

        /// <summary>
        /// No default is configured for the transfer flags, so a null stays NULL in the database.
        /// </summary>
        public bool? BankUseForTransfer { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BldSocNumber { get; set; }

        [Column("BACSReference", TypeName = "varchar (30)")]
        public string Bacsreference { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankName { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankAddress1 { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankAddress2 { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankAddress3 { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankAddress4 { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankAddress5 { get; set; }

        [Column(TypeName = "varchar (8)")]
        public string BankPostcode { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankTelephone { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string BankFax { get; set; }

        [Column("IBAN", TypeName = "varchar (40)")]
        public string Iban { get; set; }

        [Column("BIC", TypeName = "varchar (11)")]
        public string Bic { get; set; }

        /// <summary>
        /// The Second fields mirror the first account's columns with the same sizes. The exceptions
        /// are the IBAN and BIC columns, which are named SecondAcctIBAN and SecondAcctBIC rather
        /// than carrying the plain Second prefix.
        /// </summary>
        [Column(TypeName = "varchar (8)")]
        public string SecondSortCode { get; set; }

        [Column(TypeName = "varchar (8)")]
        public string SecondBankAcctNumber { get; set; }

        [Column(TypeName = "varchar (40)")]
        public string SecondBankAcctName { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankAcctType { get; set; }

        public bool? SecondBankUseForTransfer { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBldSocNumber { get; set; }

        [Column("SecondBACSReference", TypeName = "varchar (30)")]
        public string SecondBacsreference { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankName { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankAddress1 { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankAddress2 { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankAddress3 { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankAddress4 { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankAddress5 { get; set; }

        [Column(TypeName = "varchar (8)")]
        public string SecondBankPostcode { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankTelephone { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string SecondBankFax { get; set; }

        /// <summary>
        /// Unlike its neighbours, this string has no Column attribute and no length, so its column
        /// type comes from the provider's default string mapping.
        /// </summary>
        public string SecondAcctPercFixFlag { get; set; }
        /// <summary>
        /// Given a zero default in Configure, so leaving it null on a new row stores 0 and reads 0
        /// back after saving.
        /// </summary>
        [Column(TypeName = "double precision")]
        public double? SecondAcctPercFix { get; set; }

        /// <summary>
        /// No default is configured here, so a null amount is saved as NULL.
        /// </summary>
        [Column(TypeName = "double precision")]
        public double? SecondAcctAmt { get; set; }

        [Column("SecondAcctIBAN", TypeName = "varchar (40)")]
        public string SecondAcctIban { get; set; }

        [Column("SecondAcctBIC", TypeName = "varchar (11)")]
        public string SecondAcctBic { get; set; }

        /// <summary>
        /// Assigning an employee details entity here lets EF Core copy that employee's key into
        /// Reference when the change is tracked or saved.
        /// </summary>
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }

    internal class SgtblEmployeeBankAccountTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeBankAccount>
    {
        /// <summary>
        /// Called by the model builder when this configuration is applied. Each call only adds
        /// metadata to the entity, so their order carries no meaning.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblEmployeeBankAccount> entity)
        {
            entity.ToTable("sgtbl_EmployeeBankAccount");

            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            // These indexes are non-unique, so several employees may share a sort code or bank
            // postcode. Reference also gets its own named index alongside the primary key.
            entity.HasIndex(e => e.BankPostcode)
                .HasName("BankPostcode");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.HasIndex(e => e.SecondBankPostcode)
                .HasName("SecondBankPostcode");

            entity.HasIndex(e => e.SecondSortCode)
                .HasName("SecondSortCode");

            entity.HasIndex(e => e.SortCode)
                .HasName("SortCode");

            // Reference is the key and has a zero default, so on a new row still holding 0 the
            // column is omitted from the insert. Set Reference directly, or set
            // ReferenceNavigation, before saving.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.BankAcctName).HasMaxLength(40);

            entity.Property(e => e.BankAcctNumber).HasMaxLength(8);

            entity.Property(e => e.BankAcctType).HasMaxLength(30);

            entity.Property(e => e.BankAddress1).HasMaxLength(30);

            entity.Property(e => e.BankAddress2).HasMaxLength(30);

            entity.Property(e => e.BankAddress3).HasMaxLength(30);

            entity.Property(e => e.BankAddress4).HasMaxLength(30);

            entity.Property(e => e.BankAddress5).HasMaxLength(30);

            entity.Property(e => e.BankFax).HasMaxLength(30);

            entity.Property(e => e.BankName).HasMaxLength(30);

            entity.Property(e => e.BankPostcode).HasMaxLength(8);

            entity.Property(e => e.BankTelephone).HasMaxLength(30);

            entity.Property(e => e.BldSocNumber).HasMaxLength(30);

            // The column names given here match the attribute spellings; if they ever differ, the
            // fluent call takes precedence.
            entity.Property(e => e.Bacsreference)
                .HasColumnName("BACSReference")
                .HasMaxLength(30);

            entity.Property(e => e.Bic)
                .HasColumnName("BIC")
                .HasMaxLength(11);

            entity.Property(e => e.Iban)
                .HasColumnName("IBAN")
                .HasMaxLength(40);

            entity.Property(e => e.SecondAcctBic)
                .HasColumnName("SecondAcctBIC")
                .HasMaxLength(11);

            entity.Property(e => e.SecondAcctIban)
                .HasColumnName("SecondAcctIBAN")
                .HasMaxLength(40);

            entity.Property(e => e.SecondAcctPercFix)
                .HasDefaultValueSql("0")
                .HasMaxLength(20);

            entity.Property(e => e.SecondBankAcctName).HasMaxLength(40);

            entity.Property(e => e.SecondBankAcctNumber).HasMaxLength(8);

            entity.Property(e => e.SecondBankAcctType).HasMaxLength(30);

            entity.Property(e => e.SecondBankAddress1).HasMaxLength(30);

            entity.Property(e => e.SecondBankAddress2).HasMaxLength(30);

            entity.Property(e => e.SecondBankAddress3).HasMaxLength(30);

            entity.Property(e => e.SecondBankAddress4).HasMaxLength(30);

            entity.Property(e => e.SecondBankAddress5).HasMaxLength(30);

            entity.Property(e => e.SecondBankFax).HasMaxLength(30);

            entity.Property(e => e.SecondBankName).HasMaxLength(30);

            entity.Property(e => e.SecondBankPostcode).HasMaxLength(8);

            entity.Property(e => e.SecondBankTelephone).HasMaxLength(30);

            entity.Property(e => e.SecondBldSocNumber).HasMaxLength(30);

            entity.Property(e => e.SecondBacsreference)
                .HasColumnName("SecondBACSReference")
                .HasMaxLength(30);

            entity.Property(e => e.SecondSortCode).HasMaxLength(8);

            entity.Property(e => e.SortCode).HasMaxLength(8);

            // A one-to-one link must name its dependent, done here through the generic
            // HasForeignKey, because two reference navigations alone do not tell EF Core which
            // side holds the key. The non-nullable int key makes the link required, so deleting
            // the employee details cascades to this row by default.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithOne(p => p.SgtblEmployeeBankAccount)
                .HasForeignKey<SgtblEmployeeBankAccount>(d => d.Reference)
                .HasConstraintName("{E34C471E-6310-4592-AB24-A580BE87FA8D}");
        }
    }
}
