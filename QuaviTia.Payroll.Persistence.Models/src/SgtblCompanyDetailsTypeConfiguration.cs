/*
 * Maps the SgtblCompanyDetails entity onto the sgtbl_CompanyDetails table for Entity Framework
 * Core, setting column names, SQL types, length limits, required flags and database-side default
 * expressions. All of the work happens in one Configure call, which the model builder runs once it
 * has been handed this configuration. Most flags are required bit columns with a SQL default, and
 * the Nlink and GlobalNl groups carry explicit column names with different capitalisation. The
 * MergedData property is left out of the mapping, and a one-to-one link to SgtblCompanyAddress
 * shares the Id key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Persistence.Models
{
	/// <summary>
	/// Internal, so only code in this assembly can create it; implementing IEntityTypeConfiguration
	/// lets a model builder apply it as one unit.
	/// </summary>
	internal class SgtblCompanyDetailsTypeConfiguration : IEntityTypeConfiguration<Models.SgtblCompanyDetails>
	{
		/// <summary>
		/// Each Property call returns the builder for that one property, so repeated calls on the
		/// same property add to its settings rather than replace them.
		/// </summary>
		public void Configure(EntityTypeBuilder<Models.SgtblCompanyDetails> entity)
		{
			entity.ToTable("sgtbl_CompanyDetails");

			// Creates a non-unique index on the Uuid column and gives the index itself the name
			// "UUID".
			entity.HasIndex(e => e.Uuid)
				.HasName("UUID");

			// HasDefaultValueSql marks the column as generated on insert. When a new entity's
			// property still holds its CLR default, EF Core leaves the column out of the INSERT
			// and the database expression is used instead.
			entity.Property(e => e.AddAbsCommentFlag)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("Yes");

			entity.Property(e => e.AdviseVariances)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			// The default SQL text keeps the double quotes exactly as written, so the expression
			// sent is "Analysis1" with its quotes. HasMaxLength(15) sets the column size used when
			// the schema is created from this model.
			entity.Property(e => e.Analysis1)
				.HasMaxLength(15)
				.HasDefaultValueSql("\"Analysis1\"");

			entity.Property(e => e.Analysis2)
				.HasMaxLength(15)
				.HasDefaultValueSql("\"Analysis2\"");

			entity.Property(e => e.Analysis3)
				.HasMaxLength(15)
				.HasDefaultValueSql("\"Analysis3\"");

			// Without HasColumnType the SQL type comes from the property's CLR type; only the
			// default expression "0" is fixed here.
			entity.Property(e => e.ApprenticeshipLevyCoAllowance)
				.HasDefaultValueSql("0");

			entity.Property(e => e.ApprenticeshipLevyCoSplit)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.ApprenticeshipLevyCoThreshold)
				.HasDefaultValueSql("0");

			entity.Property(e => e.AutoAdvanceNetToGross)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			// The explicit column name is needed because it differs from the property name only in
			// capitalisation (AutoNICHolFlag against AutoNicholFlag), and the mapping would not
			// match without it.
			entity.Property(e => e.AutoNicholFlag)
				.IsRequired()
				.HasColumnName("AutoNICHolFlag")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.AutoUpdateDiaryFlag)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			// Stores the SageHrSetupStatus enum as a nullable short: an enum member is written as
			// its underlying number cast to short, null stays null, and reads cast the number back
			// to the enum.
			entity.Property(e => e.CakeSetupStatus)
				.HasDefaultValueSql("0")
				.HasConversion<short?>(e => (short?)e, d => (SageHrSetupStatus?)d);

			entity.Property(e => e.CashRound)
				.HasDefaultValueSql("0");

			// Unlike most of the flags, this required bit uses the numeric default "0" rather than
			// a word.
			entity.Property(e => e.ClearEnterPaymentNotes)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("0");

			entity.Property(e => e.CompletedOnlinePayslipsSetup)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.CorporationTaxRef).HasMaxLength(255);

			entity.Property(e => e.CurrTaxMonth).HasDefaultValueSql("0");

			entity.Property(e => e.CurrTaxWeek).HasDefaultValueSql("0");

			entity.Property(e => e.CustomAbsence1)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 1\"");

			entity.Property(e => e.CustomAbsence2)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 2\"");

			entity.Property(e => e.CustomAbsence3)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 3\"");

			entity.Property(e => e.CustomAbsence4)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 4\"");

			entity.Property(e => e.CustomAbsence5)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 5\"");

			entity.Property(e => e.CustomAbsence6)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 6\"");

			entity.Property(e => e.CustomAbsence7)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 7\"");

			entity.Property(e => e.CustomAbsence8)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 8\"");

			entity.Property(e => e.CustomAbsence9)
				.HasMaxLength(30)
				.HasDefaultValueSql("\"Custom 9\"");

			entity.Property(e => e.CustomReportSettings)
				.HasDefaultValueSql("0");

			entity.Property(e => e.CsaRef).HasMaxLength(12);

			entity.Property(e => e.DefaultStatement).HasMaxLength(50);

			// The property name Econ maps to the upper-case column ECON, up to eight characters.
			entity.Property(e => e.Econ)
				.HasColumnName("ECON")
				.HasMaxLength(8);

			entity.Property(e => e.FirstCheque)
				.HasDefaultValueSql("0");

			entity.Property(e => e.ForecastByCv)
				.IsRequired()
				.HasColumnName("ForecastByCV")
				.HasColumnType("bit")
				.HasDefaultValueSql("Yes");

			// GlobalRecalcFlag gets only its default here. The required flag and bit type are
			// added by the later call on the same property, so both sets of settings apply
			// together.
			entity.Property(e => e.GlobalRecalcFlag).HasDefaultValueSql("No");

			// Each GlobalNl column is capped at six characters and needs an explicit name because
			// its capitalisation differs from the property's.
			entity.Property(e => e.GlobalNlnic)
				.HasColumnName("GlobalNLNIC")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalNlpensn)
				.HasColumnName("GlobalNLPensn")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalNlwage)
				.HasColumnName("GlobalNLWage")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalNladj)
				.HasColumnName("GlobalNLAdj")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalNlssp)
				.HasColumnName("GlobalNLSSP")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalNlsmp)
				.HasColumnName("GlobalNLSMP")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalNlnetBs)
				.HasColumnName("GlobalNLNetBS")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalNltaxBs)
				.HasColumnName("GlobalNLTaxBS")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalNlnicbs)
				.HasColumnName("GlobalNLNICBS")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalPensnBs)
				.HasColumnName("GlobalPensnBS")
				.HasMaxLength(6);

			entity.Property(e => e.GlobalRecalcFlag)
				.IsRequired()
				.HasColumnType("bit");

			// Only the column name is set for Id; it is also the foreign key used by the address
			// link at the end of Configure.
			entity.Property(e => e.Id).HasColumnName("ID");

			entity.Property(e => e.IncStatWkFlag)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.MaxAdj)
				.HasDefaultValueSql("0");

			entity.Property(e => e.MaxAnalysis)
				.HasDefaultValueSql("0");

			entity.Property(e => e.MaxAttach)
				.HasDefaultValueSql("0");

			entity.Property(e => e.MaxCompanyBank)
				.HasDefaultValueSql("0");

			entity.Property(e => e.MaxConcurrentUsers)
				.HasDefaultValueSql("0");

			entity.Property(e => e.MaxEmployeeBank)
				.HasDefaultValueSql("0");

			entity.Property(e => e.MaxHol)
				.HasDefaultValueSql("0");

			entity.Property(e => e.MaxPay)
				.HasDefaultValueSql("0");

			entity.Property(e => e.MaxPensn)
				.HasDefaultValueSql("0");

			// MergedData has no column: EF Core neither loads it from nor saves it to the table.
			entity.Ignore(e => e.MergedData);

			// No IsRequired or default here, so whether this column accepts null follows from the
			// property's CLR type.
			entity.Property(e => e.MinimumWageOptOut)
				.HasColumnType("bit");

			entity.Property(e => e.MultipleYtdsExist)
				.IsRequired()
				.HasColumnType("bit")
				.HasColumnName("MultipleYTDsExist")
				.HasDefaultValueSql("No");

			entity.Property(e => e.NationalHolidays)
				.HasDefaultValueSql("0");

			entity.Property(e => e.NetOfForeignTax)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.NextCheque)
				.HasDefaultValueSql("0");

			entity.Property(e => e.NlinkBlankOverride)
				.IsRequired()
				.HasColumnName("NLinkBlankOverride")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.NlinkCcoverride)
				.IsRequired()
				.HasColumnName("NLinkCCOverride")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.NlinkDataPath)
				.HasColumnName("NLinkDataPath")
				.HasMaxLength(255);

			// A numeric default rather than a bit, unlike the other NLink flags around it.
			entity.Property(e => e.NlinkDestination)
				.HasColumnName("NLinkDestination")
				.HasDefaultValueSql("0");

			entity.Property(e => e.NlinkEedataBs)
				.IsRequired()
				.HasColumnName("NLinkEEDataBS")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.NlinkEedataBscc)
				.IsRequired()
				.HasColumnName("NLinkEEDataBSCC")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.NlinkEedataPnl)
				.IsRequired()
				.HasColumnName("NLinkEEDataPNL")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.NlinkEedataPnlcc)
				.IsRequired()
				.HasColumnName("NLinkEEDataPNLCC")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.NlinkEnabled)
				.HasColumnName("NLinkEnabled")
				.HasColumnType("bit");

			entity.Property(e => e.NlinkPath)
				.HasColumnName("NLinkPath")
				.HasMaxLength(255);

			entity.Property(e => e.NlinkUseFunds)
				.IsRequired()
				.HasColumnName("NLinkUseFunds")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			// The default is the quoted six-character text PAYROL, which exactly fills the
			// six-character limit.
			entity.Property(e => e.NltransReference)
				.HasColumnName("NLTransReference")
				.HasMaxLength(6)
				.HasDefaultValueSql("\"PAYROL\"");

			entity.Property(e => e.OnlineUpdateCheck)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("Yes");

			entity.Property(e => e.OnlineUpdatePrompt)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("Yes");

			entity.Property(e => e.PensionPayeScheme)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.RegisteredForOnlineDocuments)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.RegisteredForOnlinePayslips)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.RegisteredForOnlineStarters)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.RegisteredForOnlineTimesheets)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("0");

			// Both retirement columns default to 65 when an insert leaves them out.
			entity.Property(e => e.RetireFemale)
				.HasDefaultValueSql("65");

			entity.Property(e => e.RetireMale)
				.HasDefaultValueSql("65");

			entity.Property(e => e.Sautref)
				.HasColumnName("SAUTRef")
				.HasMaxLength(255);

			entity.Property(e => e.ShowZeroVal)
				.HasColumnType("bit");

			// A new row that leaves this column out gets 4 from the database.
			entity.Property(e => e.StoreHistData)
				.HasDefaultValueSql("4");

			// Thirty-eight characters is the limit on the column behind the UUID index declared
			// above.
			entity.Property(e => e.Uuid)
				.HasColumnName("UUID")
				.HasMaxLength(38);

			entity.Property(e => e.UseOldSspentry)
				.IsRequired()
				.HasColumnName("UseOldSSPEntry")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.V52diaryStyleFlag)
				.IsRequired()
				.HasColumnName("V52DiaryStyleFlag")
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.VarianceBasedAvePay)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.VarianceBasedLastUpdate)
				.IsRequired()
				.HasColumnType("bit")
				.HasDefaultValueSql("No");

			entity.Property(e => e.VarianceBasis).HasMaxLength(50);

			entity.Property(e => e.WageVerificationStatus)
				.HasDefaultValueSql("0");

			// Sets up a one-to-one link in which SgtblCompanyAddress is the dependent: the address
			// row's Id is the foreign key that points back at this details row, so an address can
			// exist only with a matching details Id. The constraint name is given literally so the
			// model uses that exact name for the foreign key.
			entity.HasOne(d => d.SgtblCompanyAddress)
				.WithOne(p => p.SgtblCompanyDetails)
				.HasForeignKey<Models.SgtblCompanyAddress>(d => d.Id)
				.HasConstraintName("{91362E23-F676-4193-8BCC-94F86FB99FC9}");

		}
	}
}
