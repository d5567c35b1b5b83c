/*
 * Checks that the synchronous and asynchronous ToDataTable build the same table: a nullable int
 * property gets an int column, and null values are stored as DBNull.
 */
using Valdafen.Utilities.Extensions;

namespace RenneLin.Desktop.Tests.Utilities;

public class DataTableTests
{
    public record Letter(string? Name, int? Pages);

    [Fact]
    public async Task ToDataTable_StoresNullPropertiesAsDBNull()
    {
        Letter[] letters = [new("a.pdf", 2), new(null, null)];

        foreach (var table in new[] { IEnumerableExtensions.ToDataTable(letters), await IEnumerableExtensions.ToDataTableAsync(letters) })
        {
            Assert.Equal(typeof(int), table.Columns["Pages"]!.DataType);
            Assert.Equal(("a.pdf", 2), (table.Rows[0]["Name"], table.Rows[0]["Pages"]));
            Assert.True(table.Rows[1].IsNull("Name") && table.Rows[1].IsNull("Pages"));
        }
    }
}
