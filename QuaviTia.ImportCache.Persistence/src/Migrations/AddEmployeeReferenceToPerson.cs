/*
 * An Entity Framework Core migration that adds a required integer Reference column to the
 * Employees table, and drops it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    public partial class AddEmployeeReferenceToPerson : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0, since a non-nullable column needs a value.
            migrationBuilder.AddColumn<int>(
                name: "Reference",
                table: "Employees",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back loses stored Reference values, and re-applying restores only zeros.
            migrationBuilder.DropColumn(
                name: "Reference",
                table: "Employees");
        }
    }
}
