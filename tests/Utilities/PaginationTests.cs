/*
 * Checks paging of in-memory sequences and of EF Core queries against an in-memory SQLite
 * database, including the cap on page size.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Valdafen.Utilities.Paging.Extensions;

namespace RenneLin.Desktop.Tests.Utilities;

public class PaginationTests
{
    /// <summary>
    /// Pages count from 1. Page 3 of size 20 skips 40 items, so only 41 to 45 remain. Page 2 with
    /// size 10 is capped to 4, so it skips 4 and takes 5 to 8.
    /// </summary>
    [Theory]
    [InlineData(3, 20, 50, new[] { 41, 42, 43, 44, 45 })]
    [InlineData(2, 10, 4, new[] { 5, 6, 7, 8 })]
    public void Paginate_SelectsThePageAndCapsItsSize(int page, int pageSize, int maxPageSize, int[] expected)
    {
        var result = Enumerable.Range(1, 45).Paginate(page, pageSize, maxPageSize);

        Assert.Equal(expected, result.Items);
        Assert.Equal((page, Math.Min(pageSize, maxPageSize), 45), (result.Page, result.PageSize, result.TotalItems));
    }

    public record Job(int Id);

    private sealed class JobContext(DbContextOptions options) : DbContext(options)
    {
        public DbSet<Job> Jobs => Set<Job>();
    }

    [Fact]
    public async Task PaginateAsync_QueriesThePageFromTheDatabase()
    {
        using var connection = new SqliteConnection("Data Source=:memory:");
        // An in-memory SQLite database lives only while its connection is open, so the connection
        // is opened here and the context shares it.
        connection.Open();
        using var db = new JobContext(new DbContextOptionsBuilder().UseSqlite(connection).Options);
        db.Database.EnsureCreated();
        db.Jobs.AddRange(Enumerable.Range(1, 12).Select(i => new Job(i)));
        db.SaveChanges();

        var result = await db.Jobs.OrderBy(j => j.Id).PaginateAsync(2, 60, maxPageSize: 5);

        Assert.Equal((2, 5, 12), (result.Page, result.PageSize, result.TotalItems));
        Assert.Equal([6, 7, 8, 9, 10], (await result.Items.ToListAsync()).Select(j => j.Id));
    }
}
