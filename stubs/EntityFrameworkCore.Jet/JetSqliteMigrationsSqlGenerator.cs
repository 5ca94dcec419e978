// Stand-in for the EntityFrameworkCore.Jet provider: the DDL it would send to Jet, written for
// SQLite. Jet's column defaults (Yes/No, "text", Now()) become SQLite's, Yes/No columns default
// to No as in Jet, text compares without regard to case as in Jet, and index names, which Jet keeps per table, are made unique in the database as
// SQLite requires.
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Sqlite.Migrations.Internal;

namespace EntityFrameworkCore.Jet
{
    public class JetSqliteMigrationsSqlGenerator : SqliteMigrationsSqlGenerator
    {
        private static readonly Regex DoubleQuotedText = new Regex("\"([^\"]*)\"");
        private static readonly Regex CurrentTime = new Regex(@"\b(getdate|now)\s*\(\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex CurrentDate = new Regex(@"\bdate\s*\(\s*\)", RegexOptions.IgnoreCase);

        public JetSqliteMigrationsSqlGenerator(MigrationsSqlGeneratorDependencies dependencies, IMigrationsAnnotationProvider migrationsAnnotations)
            : base(dependencies, migrationsAnnotations)
        {
        }

        protected override void ColumnDefinition(string schema, string table, string name, ColumnOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            if (operation.DefaultValueSql != null)
            {
                operation.DefaultValueSql = ToSqliteDefault(operation.DefaultValueSql);
            }
            else if (operation.DefaultValue == null && operation.ClrType == typeof(bool) && !operation.IsNullable)
            {
                // A Jet Yes/No column is never null: a row written without it holds No.
                operation.DefaultValueSql = "0";
            }

            base.ColumnDefinition(schema, table, name, operation, model, builder);

            if (operation.ClrType == typeof(string))
            {
                // Jet compares text without regard to case.
                builder.Append(" COLLATE NOCASE");
            }
        }

        protected override void Generate(CreateIndexOperation operation, IModel model, MigrationCommandListBuilder builder, bool terminate)
        {
            operation.Name = operation.Table + "_" + operation.Name;

            base.Generate(operation, model, builder, terminate);
        }

        /// <summary>
        /// Jet's Yes/True and No/False are 1 and 0, its double-quoted text is a string literal,
        /// and Now()/getdate() and Date() are the current time and date.
        /// </summary>
        internal static string ToSqliteDefault(string jetDefault)
        {
            switch (jetDefault.Trim().ToLowerInvariant())
            {
                case "yes":
                case "true":
                case "on":
                    return "1";
                case "no":
                case "false":
                case "off":
                    return "0";
            }

            var sql = DoubleQuotedText.Replace(jetDefault, m => "'" + m.Groups[1].Value.Replace("'", "''") + "'");
            sql = CurrentTime.Replace(sql, "CURRENT_TIMESTAMP");
            return CurrentDate.Replace(sql, "CURRENT_DATE");
        }
    }
}
