/*
 * Maps the SgtblEmployeePayValues entity onto the sgtbl_EmployeePayValues table for Entity
 * Framework Core. It sets the key, secondary indexes, column names, database defaults, column
 * types and sizes, and a one-to-one link to another entity. All of it lives in Configure, which
 * runs while EF Core builds the model and not per query or per save. Most numeric columns get a
 * database default of 0, so an insert that leaves such a property at its CLR default lets the
 * database supply the value. Reference is both this table's key and its foreign key, so a row
 * shares its identity with the related entity's row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Internal, so it can only be applied from inside this assembly. Every lambda below is typed
    /// against SgtblEmployeePayValues, so renaming or removing a property breaks compilation here
    /// rather than at run time.
    /// </summary>
    internal class SgtblEmployeePayValuesTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeePayValues>
    {
        /// <summary>
        /// EF Core calls this when the configuration is applied to the ModelBuilder, and the built
        /// model is cached. Edits here affect only newly built models, and they reach the database
        /// schema only through migrations or matching DDL.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblEmployeePayValues> entity)
        {
            // The table name is fixed here; without it EF Core would derive one from the DbSet or
            // class name.
            entity.ToTable("sgtbl_EmployeePayValues");

            // The key constraint is named "PrimaryKey", and migrations use that name when creating
            // or dropping the key.
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            // A non-unique index named after its column. The same pattern repeats below for
            // SAPPaid, SMPPaid, SPPAPaid, SPPPaid, SSPPaid, TaxCode and TaxPaid.
            entity.HasIndex(e => e.HolidayFundPaid)
                .HasName("HolidayFundPaid");

            // A unique index on the key column. Its name is the same literal string given to the
            // foreign-key constraint at the end of the method, and both use it verbatim as a
            // database identifier.
            entity.HasIndex(e => e.Reference)
                .HasName("{EDB7FCC9-7634-4C3B-A4F8-D6830FB5C86E}")
                .IsUnique();

            entity.HasIndex(e => e.Sappaid)
                .HasName("SAPPaid");

            entity.HasIndex(e => e.Smppaid)
                .HasName("SMPPaid");

            entity.HasIndex(e => e.Sppapaid)
                .HasName("SPPAPaid");

            entity.HasIndex(e => e.Spppaid)
                .HasName("SPPPaid");

            entity.HasIndex(e => e.Ssppaid)
                .HasName("SSPPaid");

            entity.HasIndex(e => e.TaxCode)
                .HasName("TaxCode");

            entity.HasIndex(e => e.TaxPaid)
                .HasName("TaxPaid");

            // The key also has a database default of 0. EF Core treats a property with default SQL
            // as generated on add, so a new entity whose Reference still holds 0 is inserted
            // without that column and takes the database's value. A nonzero Reference is sent as
            // set.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // HasColumnName is needed wherever the property name's casing differs from the
            // column's; for example, property AddPayTd maps to column AddPayTD. Properties without
            // it use their own name as the column name.
            entity.Property(e => e.AddPayTd)
                .HasColumnName("AddPayTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AdjustTaxPayTd)
                .HasColumnName("AdjustTaxPayTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.CashRndBf)
                .HasColumnName("CashRndBF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.CashRndCf)
                .HasColumnName("CashRndCF")
                .HasDefaultValueSql("0");

            // IsRequired makes the column non-nullable and bit fixes the store type. The default
            // SQL text "No" is written into the schema exactly as given, and EF Core leaves this
            // column out of an insert only while the property holds its CLR default.
            entity.Property(e => e.ConOutFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ConOutNicearns)
                .HasColumnName("ConOutNICEarns")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ConOutNicemployee)
                .HasColumnName("ConOutNICEmployee")
                .HasDefaultValueSql("0");

            entity.Property(e => e.CostOfNetPay).HasDefaultValueSql("0");

            entity.Property(e => e.CourtOrders).HasDefaultValueSql("0");

            // The Cur and Prv1 to Prv3 columns here and below are separate columns, each with its
            // own zero default; this mapping does not relate them to one another.
            entity.Property(e => e.DirEarnsAdjCur).HasDefaultValueSql("0");

            entity.Property(e => e.DirEarnsAdjPrv1).HasDefaultValueSql("0");

            entity.Property(e => e.DirEarnsAdjPrv2).HasDefaultValueSql("0");

            entity.Property(e => e.DirEarnsAdjPrv3).HasDefaultValueSql("0");

            entity.Property(e => e.DirEeniccur)
                .HasColumnName("DirEENICCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEenicprv1)
                .HasColumnName("DirEENICPrv1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEenicprv2)
                .HasColumnName("DirEENICPrv2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEenicprv3)
                .HasColumnName("DirEENICPrv3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebateCur)
                .HasColumnName("DirEERebateCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebatePrv1)
                .HasColumnName("DirEERebatePrv1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebatePrv2)
                .HasColumnName("DirEERebatePrv2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebatePrv3)
                .HasColumnName("DirEERebatePrv3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErniccur)
                .HasColumnName("DirERNICCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErnicprv1)
                .HasColumnName("DirERNICPrv1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErnicprv2)
                .HasColumnName("DirERNICPrv2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErnicprv3)
                .HasColumnName("DirERNICPrv3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebateCur)
                .HasColumnName("DirERRebateCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebatePrv1)
                .HasColumnName("DirERRebatePrv1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebatePrv2)
                .HasColumnName("DirERRebatePrv2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebatePrv3)
                .HasColumnName("DirERRebatePrv3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeNic)
                .HasColumnName("EmployeeNIC")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerNic)
                .HasColumnName("EmployerNIC")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployersClass1A).HasDefaultValueSql("0");

            entity.Property(e => e.FreePayTd)
                .HasColumnName("FreePayTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.GrossForNic)
                .HasColumnName("GrossForNIC")
                .HasDefaultValueSql("0");

            entity.Property(e => e.GrossForTax).HasDefaultValueSql("0");

            entity.Property(e => e.GrossForTaxTd)
                .HasColumnName("GrossForTaxTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.GrossPayForSalarySac).HasDefaultValueSql("0");

            // A worked example of the zero defaults: a new entity with HolidayFundAccrued left at
            // 0 is inserted without that column. The database writes 0, and EF Core reads the
            // stored value back into the entity during SaveChanges.
            entity.Property(e => e.HolidayFundAccrued).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFundAccruedHol).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFundPaid).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFundPaidByEmployer).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFundPaidHol).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFundToPay).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFundToPayHol).HasDefaultValueSql("0");

            // These three bit columns have no default and no IsRequired. Inserts therefore send
            // the property's value as it stands, and the column's nullability follows the
            // property's CLR type.
            entity.Property(e => e.HolidayFundIsPercentage)
                .HasColumnType("bit");

            entity.Property(e => e.HolidayFundAfterAccrual)
                .HasColumnType("bit");

            entity.Property(e => e.HolidayFundIsPercentageHol)
                .HasColumnType("bit");

            entity.Property(e => e.KcodeRegLimit)
                .HasColumnName("KCodeRegLimit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NetForGrossCur).HasDefaultValueSql("0");

            entity.Property(e => e.NetForGrossHol).HasDefaultValueSql("0");

            entity.Property(e => e.NetPay1).HasDefaultValueSql("0");

            entity.Property(e => e.NetPay2).HasDefaultValueSql("0");

            // The length limit shapes the generated schema only. EF Core does not check string
            // length before saving, so an over-long NICat value is left to the database to reject.
            entity.Property(e => e.Nicat)
                .HasColumnName("NICat")
                .HasMaxLength(50);

            entity.Property(e => e.NicearnsToEeEt)
                .HasColumnName("NICEarnsToEeET")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToErEt)
                .HasColumnName("NICEarnsToErET")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToEt)
                .HasColumnName("NICEarnsToET")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToLel)
                .HasColumnName("NICEarnsToLEL")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToUap)
                .HasColumnName("NICEarnsToUAP")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToUel)
                .HasColumnName("NICEarnsToUEL")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicostOfNetPay)
                .HasColumnName("NICostOfNetPay")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PaidTaxRefundWithheld).HasDefaultValueSql("0");

            entity.Property(e => e.PreTaxDed).HasDefaultValueSql("0");

            entity.Property(e => e.PreTaxPay).HasDefaultValueSql("0");

            entity.Property(e => e.PstTaxDed).HasDefaultValueSql("0");

            entity.Property(e => e.PstTaxPay).HasDefaultValueSql("0");

            entity.Property(e => e.RndNetPay).HasDefaultValueSql("0");

            entity.Property(e => e.RndNetPaySecAcc).HasDefaultValueSql("0");

            entity.Property(e => e.SalarySacAmount).HasDefaultValueSql("0");

            // SAPPaid, SMPPaid, SPPAPaid, SPPPaid and SSPPaid are indexed above. ShPPPaid,
            // SNCPPaid and SPBPPaid get the same zero default but no index.
            entity.Property(e => e.Sappaid)
                .HasColumnName("SAPPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPppaid)
                .HasColumnName("ShPPPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Smppaid)
                .HasColumnName("SMPPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sncppaid)
                .HasColumnName("SNCPPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spbppaid)
                .HasColumnName("SPBPPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sppapaid)
                .HasColumnName("SPPAPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spppaid)
                .HasColumnName("SPPPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Ssppaid)
                .HasColumnName("SSPPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.StdNicearns)
                .HasColumnName("StdNICEarns")
                .HasDefaultValueSql("0");

            entity.Property(e => e.StdNicearnsHol)
                .HasColumnName("StdNICEarnsHol")
                .HasDefaultValueSql("0");

            // An 8-character limit with the same schema-only effect as NICat. TaxCode is also
            // indexed above but gets no default, so inserts send whatever the property holds.
            entity.Property(e => e.TaxCode)
                .HasMaxLength(8);

            entity.Property(e => e.TaxCostOfNetPay).HasDefaultValueSql("0");

            entity.Property(e => e.TaxDue).HasDefaultValueSql("0");

            entity.Property(e => e.TaxDueTd)
                .HasColumnName("TaxDueTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TaxNotCol).HasDefaultValueSql("0");

            entity.Property(e => e.TaxPaid).HasDefaultValueSql("0");

            entity.Property(e => e.TaxPaidTd)
                .HasColumnName("TaxPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TaxRefundWithheld).HasDefaultValueSql("0");

            entity.Property(e => e.TotalGross).HasDefaultValueSql("0");

            entity.Property(e => e.TotalLoansPaid).HasDefaultValueSql("0");

            entity.Property(e => e.TotalLoansPaidHol).HasDefaultValueSql("0");

            // Configured the same way as ConOutFlag: non-nullable bit with the default SQL text
            // "No".
            entity.Property(e => e.Wk1BasisFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // This entity is the dependent in a one-to-one link: its Reference is the foreign key
            // to the principal's key, and the principal reaches it through its
            // SgtblEmployeePayValues navigation. Because the foreign key is also the primary key,
            // each principal row has at most one pay-values row, which carries the same key value.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithOne(p => p.SgtblEmployeePayValues)
                .HasForeignKey<SgtblEmployeePayValues>(d => d.Reference)
                .HasConstraintName("{EDB7FCC9-7634-4C3B-A4F8-D6830FB5C86E}");
        }
    }
}
