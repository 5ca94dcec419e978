/*
 * Adds a nullable boolean WageVerificationStatus column to the Employees table, which the Person
 * entity maps to, and removes it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    public partial class WageVerificationStatus : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows need no default and read null until set.
            migrationBuilder.AddColumn<bool>(
                name: "WageVerificationStatus",
                table: "Employees",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "WageVerificationStatus",
                table: "Employees");
        }
    }
}
