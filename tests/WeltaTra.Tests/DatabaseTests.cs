/*
 * Runs the Login form's maintenance menu handlers and the import and table-check routines against
 * a fresh SQLite-backed local database. Insert seeds rows, Choose invokes a handler by name inside
 * Answer.Yes, and Fresh.Scalar reads the outcome back. Each test checks both what an action
 * removes and what it keeps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Xunit;

namespace WeltaTra.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// One row goes into each of Organisation and TaskParameter, plus a Receive and a Send
        /// Synchronisation row. This lets each reset be told apart by which rows survive.
        /// </summary>
        private static void Insert(LocalDatabase database)
        {
            database.ExecuteSQLQuery("INSERT Synchronisation (LastSynchronisationDate, Type) VALUES ('" + DateTime.Now.ToString(Constants.DATE_FORMAT) + "','Receive')");
            database.ExecuteSQLQuery("INSERT Synchronisation (LastSynchronisationDate, Type) VALUES ('" + DateTime.Now.ToString(Constants.DATE_FORMAT) + "','Send')");
            database.ExecuteSQLQuery("INSERT Organisation (RowId, CreatedBy, CreatedOn, ParentOrganisationId, Name) VALUES ('" + Guid.NewGuid() + "','" + Guid.NewGuid() + "','" + DateTime.Now.ToString(Constants.DATE_FORMAT) + "','" + Guid.Empty + "','Org')");
            database.ExecuteSQLQuery("INSERT TaskParameter (RowId, CreatedBy, CreatedOn, TaskId, ParameterName, ParameterType, ParameterDisplay, Collect, ParameterValue) VALUES ('" + Guid.NewGuid() + "','" + Guid.NewGuid() + "','" + DateTime.Now.ToString(Constants.DATE_FORMAT) + "','" + Guid.NewGuid() + "','Accessible','FreeText','Accessible',1,'Yes')");
        }

        private static void Choose(string menuItem)
        {
            using (Answer.Yes())
            {
                Handler.Run(new Login(), menuItem);
            }
        }

        [Fact]
        public void ResetReceiveSynchKeepsTheSendDate()
        {
            Insert(Fresh.Database());
            Choose("MenuItemResetReceiveSynch_Click");
            // group_concat equal to "Send" proves exactly the Send row survived.
            Assert.Equal("Send", Fresh.Scalar("SELECT group_concat(Type) FROM Synchronisation"));
        }

        [Fact]
        public void ResetTaskDataKeepsTheReferenceData()
        {
            Insert(Fresh.Database());
            Choose("MenuItemResetTaskData_Click");
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM TaskParameter"));
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM Synchronisation"));
            // Task data and both synchronisation dates go, but Organisation, as reference data,
            // stays.
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM Organisation"));
        }

        [Fact]
        public void ResetAllDataEmptiesTheTablesButKeepsThem()
        {
            Insert(Fresh.Database());
            Choose("MenuItemResetAllData_Click");
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM Organisation"));
            // All 16 tables must still exist, only emptied.
            Assert.Equal(16, Fresh.Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'"));
        }

        [Theory]
        [InlineData("MenuItemRepairDatabase_Click")]
        [InlineData("MenuItemCompactDatabase_Click")]
        public void RepairAndCompactKeepTheDataAndLaterWritesReachTheLiveFile(string menuItem)
        {
            LocalDatabase database = Fresh.Database();
            Insert(database);
            Choose(menuItem);
            Assert.True(File.Exists(Session.LocalDatabasePathBackup));
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM Organisation"));
            // The delete goes through the connection opened before the repair. The backup is then
            // removed and Session.Database is closed and nulled, so the final count opens the live
            // file afresh; 0 there proves the delete reached it.
            database.ExecuteSQLQuery("DELETE FROM Organisation");
            File.Delete(Session.LocalDatabasePathBackup);
            Fresh.Scalar("SELECT 1");
            Session.Database.Close();
            Session.Database = null;
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM Organisation"));
        }

        // A repair file left by an earlier try makes the engine refuse to write it again.
        [Theory]
        [InlineData("MenuItemRepairDatabase_Click", "Database repaired")]
        [InlineData("MenuItemCompactDatabase_Click", "Database compacted")]
        public void AFailedRepairOrCompactIsNotReportedAsDone(string menuItem, string done)
        {
            Insert(Fresh.Database());
            // A leftover repair file must make the action fail. The test expects exactly one
            // message, not the success text, and the seeded row still present.
            File.WriteAllText(Session.LocalDatabasePathRepair, "left over");
            List<string> said = new List<string>();
            using (Answer.Yes(said))
            {
                Handler.Run(new Login(), menuItem);
            }
            Assert.Single(said);
            Assert.NotEqual(done, said[0]);
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM Organisation"));
        }

        private static Guid Import(string rows)
        {
            XmlDocument document = new XmlDocument();
            // Rows are wrapped as the Site section of a package, the shape ImportData reads by
            // section name.
            document.LoadXml("<PDASynchronisation><Site>" + rows + "</Site></PDASynchronisation>");
            return Services.ImportData(document, "Site", new Label());
        }

        [Fact]
        public void ImportDataInsertsUpdatesAndDeletesRows()
        {
            Fresh.Database();
            // {0} is the Name and {1} adds optional attributes, and every import reuses the same
            // RowId.
            string row = "<Row RowId='11111111-1111-1111-1111-111111111111' CreatedBy='22222222-2222-2222-2222-222222222222' CreatedOn='2024-01-01T08:00:00' OrganisationId='33333333-3333-3333-3333-333333333333' Name='{0}' {1} />";
            Assert.Equal(new Guid("11111111-1111-1111-1111-111111111111"), Import(string.Format(row, "First", "")));
            Assert.Equal("First", Fresh.Scalar("SELECT Name FROM Site"));
            // With the same RowId and a LastUpdatedOn, the row is updated in place, not added.
            Import(string.Format(row, "Second", "LastUpdatedOn='2024-02-01T08:00:00'"));
            Assert.Equal("Second", Fresh.Scalar("SELECT Name FROM Site"));
            Assert.Equal(new DateTime(2024, 2, 1, 8, 0, 0), Fresh.Scalar("SELECT LastUpdatedOn FROM Site"));
            // A Deleted attribute removes the row.
            Import(string.Format(row, "Second", "Deleted='2024-03-01T08:00:00'"));
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM Site"));
            // An empty section returns Guid.Empty, which is what ends PDAMenu's paging loop.
            Assert.Equal(Guid.Empty, Import(""));
        }

        [Fact]
        public void CheckTablesRebuildAnOldLayoutAndLeaveACurrentOne()
        {
            LocalDatabase database = Fresh.Database();
            // A freshly created database already has the current layout, so neither check rebuilds
            // anything and both return false.
            Assert.False(database.CheckOperativeTable());
            Assert.False(database.CheckTaskTable());
            database.ExecuteSQLQuery("DROP TABLE Operative");
            database.ExecuteSQLQuery("CREATE TABLE Operative (RowId UNIQUEIDENTIFIER NOT NULL, Username NVARCHAR (20) NOT NULL)");
            database.ExecuteSQLQuery("DROP TABLE Task");
            database.ExecuteSQLQuery("CREATE TABLE Task (RowId UNIQUEIDENTIFIER NOT NULL, TaskName NVARCHAR (255) NOT NULL)");
            Assert.True(database.CheckOperativeTable());
            Assert.True(database.CheckTaskTable());
            // COUNT of a new column only runs if the rebuild added it. A result of 0 shows it
            // exists and holds no values.
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(OrganisationId) FROM Operative"));
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(AssetNumber) FROM Task"));
        }
    }
}
