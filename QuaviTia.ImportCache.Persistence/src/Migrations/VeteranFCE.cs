/*
 * Adds a non-null flag column to Employees and creates a Veteran table whose Id is both its
 * primary key and a foreign key to Employees, so each Veteran row belongs to one employee; Down
 * undoes both changes.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    public partial class VeteranFCE : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of false lets the non-null column be added while Employees already holds
            // rows.
            migrationBuilder.AddColumn<bool>(
                name: "HasVeteran",
                table: "Employees",
                nullable: false,
                defaultValue: false);

            migrationBuilder.CreateTable(
                name: "Veteran",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    FirstDayOfCivilianEmployment = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Veteran", x => x.Id);
                    // Deleting an employee cascades to remove its Veteran row.
                    table.ForeignKey(
                        name: "PK_Veteran_Employees_Id",
                        column: x => x.Id,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up's steps in reverse order.
            migrationBuilder.DropTable(
                name: "Veteran");

            migrationBuilder.DropColumn(
                name: "HasVeteran",
                table: "Employees");
        }
    }
}
