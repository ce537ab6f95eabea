/*
 * Creates and opens a password-protected SQL Server Compact database file at
 * Session.LocalDatabasePath and runs SQL against it. The constructor builds the file and its
 * sixteen tables only when the file is missing; an existing file is kept as it is. Every query
 * method first calls ConnectToDatabase, which lazily builds the single shared connection in
 * Session.Database, opens it when closed and points Session.Command at it, so
 * Session.LocalDatabasePath, Session.FilePath and Session.Command must be set beforehand.
 * CloseDatabase disposes and clears that connection so the next call starts fresh, while
 * CheckOperativeTable, CheckTaskTable and AddPrimaryKeys bring an older file's schema up to the
 * current one.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
using System.IO;

namespace WeltaTra
{
    /// <summary>
    /// This class should be instantiated at the start of the program.  It sets up the Local database
    /// </summary>
    public class LocalDatabase
    {
        /// <summary>
        /// This sets up the local database
        /// </summary>
        public LocalDatabase()
        {
            // Holds the outcome of each setup step; it stays false only when creation was
            // attempted and did not succeed.
            bool blnResult = false;

            // Any exception from file or table creation propagates unchanged out of the
            // constructor, so no LocalDatabase object is produced.
            try
            {
                // Check to see if the local database already exists
                if (File.Exists(Session.LocalDatabasePath) == false)
                {
                    // First CREATE the local database
                    blnResult = Session.NewDatabase = CreateSDFFile();

                    // Then create the tables with their indexes
                    if (blnResult)
                    {
                        // Runs only on a brand-new file, so tables are never recreated over an
                        // existing database.
                        blnResult = CreateLocalDatabase();
                    }
                    else
                    {
                        // Reached only if CreateSDFFile returns false; it throws rather than
                        // returning false on a SqlCeException.
                        blnResult = false;
                    }
                }
                else
                {
                    // An existing file is accepted as is; its tables are not checked here, and
                    // CheckOperativeTable, CheckTaskTable and AddPrimaryKeys handle older layouts.
                    blnResult = true;
                }
            }
            catch (Exception)
            {
                // Throw exception because later code uses
                // the Local Database.  Don't want those operations
                // to continue
                throw;
            }

            // Cannot operate without a database
            if (!blnResult)
            {
                // A false result at this point means creation reported failure without throwing,
                // which is treated as fatal in the same way.
                throw new Exception("Local Database error");
            }
        }

        /// <summary>
        /// This method will connect to the local database
        /// </summary>
        /// <returns></returns>
        public bool ConnectToDatabase()
        {
            // Returns true when the connection is ready; every failure comes out as an exception
            // instead, so false is never returned.
            bool blnResult = false;

            // The catch rethrows a SqlCeException unchanged, and other exception types are not
            // caught, so all errors reach the caller.
            try
            {
                // Set up the database connection
                if (Session.Database == null)
                {
                    // The connection string uses the same data source and password as
                    // CreateSDFFile; the two must match or the file cannot be opened.
                    Session.Database = new SqlCeConnection("Data Source = " + Session.LocalDatabasePath + "; Password = PLACEHOLDER_PASSWORD");
                }

                // Only open the database connection if it is not already open
                if (Session.Database.State == ConnectionState.Closed)
                {
                    // Only the Closed state triggers Open; a connection that is already open is
                    // reused, which lets the methods below call this repeatedly without reopening.
                    Session.Database.Open();
                }

                // Session.Command must already exist here, because its Connection property is set
                // without a null check.
                Session.Command.Connection = Session.Database;
                // Clears parameters left from earlier use of the shared command, so a statement
                // never runs with stale values.
                Session.Command.Parameters.Clear();

                // Set only after the connection is open and the command has been attached to it.
                blnResult = true;
            }
            catch (SqlCeException)
            {
                throw;
            }

            // Always true when reached, because every failure above throws.
            return blnResult;
        }

        /// <summary>
        /// This method closes the connection to the local database
        /// </summary>
        /// <returns></returns>
        public bool CloseDatabase()
        {
            // Returns true once the command and connection have been released; errors come out as
            // exceptions.
            bool blnResult = false;

            // Disposes the command first, then closes the connection, then disposes it; the
            // command is not set to null, so it stays assigned after disposal.
            try
            {
                // Dispose of the SQL command
                if (Session.Command != null)
                {
                    // The disposed command remains in Session.Command, and ConnectToDatabase sets
                    // its Connection again on the next connect.
                    Session.Command.Dispose();
                }

                // Closing is skipped when the connection is in any state other than Open.
                if (Session.Database.State == ConnectionState.Open)
                {
                    // Closes the connection so that nothing else holds the file open.
                    Session.Database.Close();
                }

                // After disposal Session.Database is cleared.
                // ConnectToDatabase only builds a new connection when this field is null.
                if (Session.Database != null)
                {
                    // Disposing the connection releases its resources; the next ConnectToDatabase
                    // then has to build a new one.
                    Session.Database.Dispose();
                    // Clearing the field makes the next ConnectToDatabase build a new connection
                    // instead of using this disposed one.
                    Session.Database = null;
                }

                // Reached only when every release step above has finished without an exception.
                blnResult = true;
            }
            catch (SqlCeException)
            {
                throw;
            }

            // Always true when reached, since failures are rethrown.
            return blnResult;
        }

        /// <summary>
        ///  Creates the SQL Server Compact Edition (SDF 3.5 CE) file if it doesn't already exist
        /// </summary>
        private bool CreateSDFFile()
        {
            // SqlCeEngine.CreateDatabase needs the containing folder to exist, so the directory is
            // created first.
            if (Directory.Exists(Session.FilePath) == false)
            {
                // Create the directory if it doesn't exist
                Directory.CreateDirectory(Session.FilePath);
            }

            // Becomes true only after CreateDatabase returns; on a SqlCeException a general
            // Exception is thrown instead, so false never reaches the caller.
            bool blnResult = false;
            // Declared outside the try so the finally block can dispose it.
            SqlCeEngine engine = null;

            // Any SqlCeException raised while creating the file is replaced by a general Exception
            // that names the database path.
            try
            {
                // Must use the same data source and password as the connection string in
                // ConnectToDatabase.
                String sqlStatement = "Data Source=" + Session.LocalDatabasePath + "; Password = PLACEHOLDER_PASSWORD";
                // The engine is used only to create the file; queries go through the connection in
                // Session.Database.
                engine = new SqlCeEngine(sqlStatement);
                // Creates the empty database file; tables are added afterwards by
                // CreateLocalDatabase.
                engine.CreateDatabase();
                // Set only after CreateDatabase returns without an exception.
                blnResult = true;
            }
            catch (SqlCeException)
            {
                // The original SqlCeException is not passed on as the inner exception, so callers
                // see only this message.
                throw new Exception("Could not create the database cLogbookServer:" + Session.LocalDatabasePath);
            }
            finally
            {
                // Runs after both success and failure, so the engine is released before the method
                // returns or throws.
                engine.Dispose();
            }

            // True when the file was created; any failure has already thrown.
            return blnResult;
        }

        /// <summary>
        /// Creates the tables of the local database
        /// </summary>
        private bool CreateLocalDatabase()
        {
            // Connects once, then creates each table in turn on that open connection.
            try
            {
                // Set up the database connection
                if (ConnectToDatabase())
                {
                    // Create tables
                    CreateTable("ReferenceData");
                    // The results of the CreateTable calls are not checked, so this method returns
                    // true as soon as the connection succeeds.
                    CreateTable("Organisation");
                    // Table order does not matter here because CreateTable adds no foreign keys
                    // between the tables.
                    CreateTable("Site");
                    // Each CreateTable call runs one CREATE TABLE statement through
                    // ExecuteSQLQuery.
                    CreateTable("Property");
                    // Each table in this sequence is created by a separate statement on the same
                    // connection.
                    CreateTable("Location");
                    // The name passed must match a case label in CreateTable exactly; a misspelt
                    // name runs no SQL.
                    CreateTable("LocationGroup");
                    // Table names here and in CreateTable are plain strings, so the two lists must
                    // be kept in step by hand.
                    CreateTable("LocationGroupMembership");
                    // Every call on this list goes through ExecuteSQLQuery on the shared
                    // connection.
                    CreateTable("Asset");
                    // Operative is also rebuilt on its own later by CheckOperativeTable.
                    CreateTable("Operative");
                    // The template tables come before the task tables here, but nothing in the
                    // schema needs that order.
                    CreateTable("TaskTemplate");
                    // Each call in this sequence creates one table with no data in it.
                    CreateTable("TaskTemplateParameter");
                    // Task is also rebuilt on its own later by CheckTaskTable.
                    CreateTable("Task");
                    // Each remaining call in this sequence creates one more empty table.
                    CreateTable("TaskParameter");
                    // ApplicationLog is the one table here whose key column is an INT instead of a
                    // UNIQUEIDENTIFIER.
                    CreateTable("ApplicationLog");
                    // Synchronisation and the next table have no RowId and no primary key.
                    CreateTable("Synchronisation");
                    // The sixteenth and last table is created here; a failure in any of these
                    // calls throws out of the method.
                    CreateTable("SynchronisationHistory");

                    // Reached once all sixteen statements have run without throwing.
                    return (true);
                }
                else
                {
                    // Cannot happen in practice, because ConnectToDatabase either returns true or
                    // throws.
                    return (false);
                }
            }
            catch (SqlCeException)
            {
                // A SqlCeException from any CreateTable call ends the sequence, so later tables
                // are not created and the constructor fails.
                throw;
            }
        }

        /// <summary>
        /// This method creates a table in the local database
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        private bool CreateTable(string TableName)
        {
            // Stays empty when TableName matches no case, which skips execution and returns false.
            String strSQL = String.Empty;

            // Takes the converted result of ExecuteSQLQuery when a statement was built, and stays
            // false when none was.
            bool blnResult = false;
            // A SqlCeException from executing the statement is rethrown to the caller.
            try
            {
                // Each case builds the full CREATE TABLE text for one table; TableName must match
                // a label exactly, including case.
                switch (TableName)
                {
                    // Most tables share the same leading columns: a RowId primary key, the creator
                    // and creation time, the last updater and update time, and a nullable Deleted
                    // time.
                    case "ReferenceData":
                        // The constraint names given here, such as PK_ReferenceDataId, are the
                        // names AddPrimaryKeys uses when it adds keys to older files, so the two
                        // must stay the same.
                        strSQL = "CREATE TABLE ReferenceData "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_ReferenceDataId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "StartDate DATETIME NOT NULL, "
                            + "EndDate DATETIME NULL, "
                            + "Type NVARCHAR (50) NOT NULL, "
                            + "Value NVARCHAR (50) NOT NULL, "
                            + "Ordinal INT NOT NULL, "
                            + "Display NVARCHAR (100) NULL, "
                            + "System BIT NULL, "
                            + "ParentType NVARCHAR (50) NULL, "
                            + "ParentValue NVARCHAR (50) NULL)";
                        // Each case ends with break, and only one statement is built per call.
                        break;

                    // The ParentOrganisationId column is NOT NULL, so every row needs a value for
                    // it.
                    case "Organisation":
                        // Builds the Organisation table with the shared leading columns plus a
                        // parent id and a name.
                        strSQL = "CREATE TABLE Organisation "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_OrganisationId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "ParentOrganisationId UNIQUEIDENTIFIER NOT NULL, "
                            + "Name NVARCHAR (100) NOT NULL)";
                        // Break out with the Organisation statement ready to run.
                        break;

                    // Site rows refer to an organisation through the OrgansiationId column; that
                    // spelling is what the column is called in the file.
                    case "Site":
                        // Builds the Site table with the shared leading columns plus an
                        // organisation id, a name and an optional type.
                        strSQL = "CREATE TABLE Site "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_SiteId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "OrgansiationId UNIQUEIDENTIFIER NOT NULL, "
                            + "Name NVARCHAR (100) NOT NULL, "
                            + "Type NVARCHAR (100) NULL)";
                        // Break out with the Site statement ready to run.
                        break;

                    // Property adds a required Healthcare flag as a BIT column.
                    case "Property":
                        // Builds the Property table with the shared leading columns plus a site
                        // id, a name and the flag.
                        strSQL = "CREATE TABLE Property "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_PropertyId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "SiteId UNIQUEIDENTIFIER NOT NULL, "
                            + "Name NVARCHAR (100) NOT NULL, "
                            + "Healthcare BIT NOT NULL)";
                        // Break out with the Property statement ready to run.
                        break;

                    // In the Location statement, Use is written in square brackets because USE is
                    // an SQL keyword.
                    case "Location":
                        // Builds the Location table with the shared leading columns plus a
                        // property id and descriptive text columns.
                        strSQL = "CREATE TABLE Location "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_LocationId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "PropertyId UNIQUEIDENTIFIER NOT NULL, "
                            + "Name NVARCHAR (500) NOT NULL, "
                            + "Description NVARCHAR (250) NULL, "
                            + "Level NVARCHAR (50) NULL, "
                            + "Number NVARCHAR (20) NULL, "
                            + "SubNumber NVARCHAR (50) NULL, "
                            + "[Use] NVARCHAR (50) NULL, "
                            + "ClientLocationName NVARCHAR (50) NULL)";
                        // Break out with the Location statement ready to run.
                        break;

                    // LocationGroup rows belong to a property through PropertyId; every other
                    // column after it may be null.
                    case "LocationGroup":
                        // Builds the LocationGroup table with the shared leading columns plus a
                        // property id and optional text columns.
                        strSQL = "CREATE TABLE LocationGroup "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_LocationGroupId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "PropertyId UNIQUEIDENTIFIER NOT NULL, "
                            + "Type NVARCHAR (100) NULL, "
                            + "Name NVARCHAR (50) NULL, "
                            + "Description NVARCHAR (250) NULL, "
                            + "OccupantRiskFactor NVARCHAR (50) NULL)";
                        // Break out with the LocationGroup statement ready to run.
                        break;

                    // Each membership row pairs one LocationGroupId with one LocationId, and both
                    // are required.
                    case "LocationGroupMembership":
                        // Builds the LocationGroupMembership table with the shared leading columns
                        // plus the two ids.
                        strSQL = "CREATE TABLE LocationGroupMembership "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_LocationGroupMembershipId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "LocationGroupId UNIQUEIDENTIFIER NOT NULL, "
                            + "LocationId UNIQUEIDENTIFIER NOT NULL)";
                        // Break out with the LocationGroupMembership statement ready to run.
                        break;

                    // Each asset row needs a type, a property and a location; all the name and
                    // code columns after them may be null.
                    case "Asset":
                        // Builds the Asset table with the shared leading columns plus type,
                        // property, location and optional name and code columns.
                        strSQL = "CREATE TABLE Asset "
                           + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_AssetId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "AssetType NVARCHAR (133) NOT NULL, "
                            + "PropertyId UNIQUEIDENTIFIER NOT NULL, "
                            + "LocationId UNIQUEIDENTIFIER NOT NULL, "
                            + "TordatiaName NVARCHAR (20) NULL, "
                            + "ClientName NVARCHAR (50) NULL, "
                            + "ScanCode NVARCHAR (20) NULL, "
                            + "HotType NVARCHAR (20) NULL, "
                            + "ColdType NVARCHAR (20) NULL)";
                        // Break out with the Asset statement ready to run.
                        break;

                    // CheckOperativeTable recreates this table through the same case, so any
                    // change here also changes what an older file is rebuilt to.
                    case "Operative":
                        // Builds the Operative table with the shared leading columns plus an
                        // organisation id, a username and a password column.
                        strSQL = "CREATE TABLE Operative "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_OperativeId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "OrganisationId UNIQUEIDENTIFIER NOT NULL, "
                            + "Username NVARCHAR (20) NOT NULL, "
                            + "Password NVARCHAR (20) NOT NULL)";
                        // Break out with the Operative statement ready to run.
                        break;

                    // In TaskTemplate, Priority and EstimatedDuration are required INT columns.
                    case "TaskTemplate":
                        // Builds the TaskTemplate table with the shared leading columns plus
                        // organisation, asset type, task name and the two INT columns.
                        strSQL = "CREATE TABLE TaskTemplate "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_TaskTemplateId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "OrganisationId UNIQUEIDENTIFIER NOT NULL, "
                            + "AssetType NVARCHAR (50) NOT NULL, "
                            + "TaskName NVARCHAR (255) NOT NULL, "
                            + "Priority INT NOT NULL, "
                            + "EstimatedDuration INT NOT NULL)";
                        // Break out with the TaskTemplate statement ready to run.
                        break;

                    // Each template parameter belongs to one TaskTemplateId and has an Ordinal;
                    // the reference data columns may be null.
                    case "TaskTemplateParameter":
                        // Builds the TaskTemplateParameter table with the shared leading columns
                        // plus the parameter name, type, display text, collect flag and ordinal.
                        strSQL = "CREATE TABLE TaskTemplateParameter "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_TaskTemplateParameterId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "TaskTemplateId UNIQUEIDENTIFIER NOT NULL, "
                            + "ParameterName NVARCHAR (50) NOT NULL, "
                            + "ParameterType NVARCHAR (50) NOT NULL, "
                            + "ParameterDisplay NVARCHAR (50) NOT NULL, "
                            + "Collect BIT NOT NULL, "
                            + "ReferenceDataType NVARCHAR(50) NULL, "
                            + "ReferenceDataExtendedType NVARCHAR(50) NULL, "
                            + "Ordinal INTEGER NOT NULL)";
                        // Break out with the TaskTemplateParameter statement ready to run.
                        break;

                    // CheckTaskTable rebuilds Task through this case when AssetNumber,
                    // LocationName or Room is missing, so those three columns must stay in it.
                    case "Task":
                        // Builds the Task table; TaskTemplateId, OperativeId and CompletedDate may
                        // be null, while the location and asset columns are required.
                        strSQL = "CREATE TABLE Task "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_TaskId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "OrganisationId UNIQUEIDENTIFIER NOT NULL, "
                            + "SiteId UNIQUEIDENTIFIER NOT NULL, "
                            + "PropertyId UNIQUEIDENTIFIER NOT NULL, "
                            + "LocationId UNIQUEIDENTIFIER NOT NULL, "
                            + "LocationGroupName NVARCHAR(250) NOT NULL, "
                            + "LocationName NVARCHAR(250) NOT NULL, "
                            + "Room NVARCHAR(150) NULL, "
                            + "TaskTemplateId UNIQUEIDENTIFIER NULL, "
                            + "TaskRef NVARCHAR (30) NOT NULL, "
                            + "PPMGroup NVARCHAR (50) NULL, "
                            + "AssetType NVARCHAR (50) NOT NULL, "
                            + "TaskName NVARCHAR (255) NOT NULL, "
                            + "Frequency NVARCHAR (30) NOT NULL, "
                            + "AssetId UNIQUEIDENTIFIER NOT NULL, "
                            + "AssetNumber NVARCHAR(150) NOT NULL, "
                            + "ScheduledDate DATETIME NOT NULL, "
                            + "CompletedDate DATETIME NULL, "
                            + "Status NVARCHAR (30) NOT NULL, "
                            + "Priority INT NOT NULL, "
                            + "EstimatedDuration INT NULL, "
                            + "OperativeId UNIQUEIDENTIFIER NULL, "
                            + "ActualDuration INT NULL, "
                            + "TravelDuration INT NULL, "
                            + "Comments NVARCHAR (1000) NULL, "
                            + "AlternateAssetCode NVARCHAR (20) NULL)";
                        // Break out with the Task statement ready to run.
                        break;

                    // TaskTemplateParameterId may be null, so a task parameter can exist without a
                    // template parameter behind it.
                    case "TaskParameter":
                        // Builds the TaskParameter table with the shared leading columns plus the
                        // task id, parameter details and a required value.
                        strSQL = "CREATE TABLE TaskParameter "
                            + "(RowId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_TaskParameterId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "LastUpdatedBy UNIQUEIDENTIFIER NULL, "
                            + "LastUpdatedOn DATETIME NULL, "
                            + "Deleted DATETIME NULL, "
                            + "TaskTemplateParameterId UNIQUEIDENTIFIER NULL, "
                            + "TaskId UNIQUEIDENTIFIER NOT NULL, "
                            + "ParameterName NVARCHAR (50) NOT NULL, "
                            + "ParameterType NVARCHAR (50) NOT NULL, "
                            + "ParameterDisplay NVARCHAR (50) NOT NULL, "
                            + "Collect BIT NOT NULL, "
                            + "ParameterValue NVARCHAR (1000) NOT NULL)";
                        // Break out with the TaskParameter statement ready to run.
                        break;

                    // ApplicationLog has only the creation columns, an entry type and a value,
                    // without the update or Deleted columns.
                    case "ApplicationLog":
                        // Builds ApplicationLog with an INT key, which AddPrimaryKeys leaves out
                        // of its list.
                        strSQL = "CREATE TABLE ApplicationLog "
                            + "(RowId INT NOT NULL CONSTRAINT PK_AplicationLogId PRIMARY KEY, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "EntryType NVARCHAR (30) NOT NULL, "
                            + "Value NVARCHAR (500) NOT NULL)";
                        // Break out with the ApplicationLog statement ready to run.
                        break;

                    // Synchronisation holds a date and a type, with no key, so rows with the same
                    // values can repeat.
                    case "Synchronisation":
                        // Builds the Synchronisation table from its two required columns.
                        strSQL = "CREATE TABLE Synchronisation "
                            + "(LastSynchronisationDate DATETIME NOT NULL, "
                            + "Type NVARCHAR (30) NOT NULL)";
                        // Break out with the Synchronisation statement ready to run.
                        break;

                    // SynchronisationHistory also has no key; each row records a date, a creator,
                    // a creation time and an outcome.
                    case "SynchronisationHistory":
                        // Builds the SynchronisationHistory table from its four required columns.
                        strSQL = "CREATE TABLE SynchronisationHistory "
                            + "(SynchronisationDate DATETIME NOT NULL, "
                            + "CreatedBy UNIQUEIDENTIFIER NOT NULL, "
                            + "CreatedOn DATETIME NOT NULL, "
                            + "Outcome NVARCHAR (30) NOT NULL)";
                        // Break out with the SynchronisationHistory statement ready to run.
                        break;
                }

                // Skips execution for an unknown table name, leaving the result false.
                if (strSQL != String.Empty)
                {
                    // For a CREATE TABLE statement the result is the non-zero count reported by
                    // ExecuteNonQuery, turned into a bool by ExecuteSQLQuery.
                    blnResult = ExecuteSQLQuery(strSQL);
                }
            }
            catch (SqlCeException)
            {
                // Rethrows any SqlCeException from the statement unchanged.
                throw;
            }

            // False when the name was unknown, otherwise the value ExecuteSQLQuery returned.
            return (blnResult);
        }

        /// <summary>
        /// This method executes an SQL statement
        /// </summary>
        /// <param name="SQLStatement">The SQL statement to be executed</param>
        /// <returns></returns>
        ///
        public bool ExecuteSQLQuery(String SQLStatement)
        {
            // Any SqlCeException from connecting or executing is rethrown to the caller.
            try
            {
                // Opens or reuses the shared connection before running the statement.
                if (ConnectToDatabase())
                {
                    // Replaces Session.Command with a new command bound to the shared connection;
                    // the previous command object is simply overwritten.
                    Session.Command = new SqlCeCommand(SQLStatement, Session.Database);

                    // Runs the statement without reading rows and returns the count
                    // ExecuteNonQuery reports.
                    int intResult = Session.Command.ExecuteNonQuery();

                    // Any non-zero count, including -1, gives true; zero, such as a DELETE that
                    // matched no rows, gives false even though the statement succeeded.
                    return (Convert.ToBoolean(intResult));
                }
                else
                {
                    // Cannot happen in practice, because ConnectToDatabase returns true or throws.
                    return (false);
                }
            }
            catch (SqlCeException)
            {
                // Rethrows the SqlCeException unchanged.
                throw;
            }
        }



        /// <summary>
        /// This method executes an SQL statement and returns a datareader
        /// </summary>
        /// <param name="SQLStatement">The SQL statement to be executed</param>
        /// <returns></returns>
        ///
        public SqlCeDataReader ExecuteSQLReader(String SQLStatement)
        {
            // Any SqlCeException that escapes the retry loop is rethrown to the caller.
            try
            {
                // Opens or reuses the shared connection before the reader is created.
                if (ConnectToDatabase())
                {
                    // The reader is created from the new shared command and reads through
                    // Session.Database while the caller uses it.
                    Session.Command = new SqlCeCommand(SQLStatement, Session.Database);

                    // Up to five attempts are made; an attempt is repeated only when the exception
                    // message is exactly the text IOException.
                    for (int Attempt = 0; Attempt < 5; Attempt++)
                    {
                        // Each attempt either returns a reader or catches the exception it raised.
                        try
                        {
                            // The returned reader is owned by the caller, who must close it.
                            SqlCeDataReader result = Session.Command.ExecuteReader();
                            // Returns on the first attempt that succeeds.
                            return result;
                        }
                        catch (Exception ex)
                        {
                            // Only the exact message text is compared, not the exception type, so
                            // any other message ends the loop.
                            if (ex.Message != "IOException")
                            {
                                // Any exception whose message differs is rethrown at once with no
                                // further attempts.
                                throw;
                            }
                        }
                    }

                    // After five retried failures a sixth attempt runs outside the loop, and its
                    // exception, if any, propagates.
                    SqlCeDataReader result2 = Session.Command.ExecuteReader();
                    // Returns the reader from the final attempt.
                    return result2;
                }
                else
                {
                    // Cannot happen in practice, because ConnectToDatabase returns true or throws.
                    return null;
                }
            }
            catch (SqlCeException)
            {
                // Rethrows the SqlCeException unchanged.
                throw;
            }
        }

        /// <summary>
        /// This method gets a table from the database
        /// </summary>
        /// <param name="Name">The name to be called</param>
        /// <param name="SQLStatement">The SELECT SQL statement</param>
        /// <returns></returns>
        public DataTable GetTableData(String Name, String SQLStatement)
        {
            // Any SqlCeException from connecting or filling is rethrown to the caller.
            try
            {
                // The adapter is disposed when the block ends; the returned DataTable does not
                // depend on it.
                using (SqlCeDataAdapter dataAdapter = new SqlCeDataAdapter())
                {
                    // Opens or reuses the shared connection; because it is already open, Fill
                    // leaves it open afterwards.
                    if (ConnectToDatabase())
                    {
                        // Get the data
                        dataAdapter.SelectCommand = new SqlCeCommand(SQLStatement, Session.Database);
                        // CommandType.Text means SQLStatement is run as plain SQL text.
                        dataAdapter.SelectCommand.CommandType = System.Data.CommandType.Text;

                        // The Name argument only sets the DataTable's TableName; it does not
                        // select anything from the database.
                        DataTable resultTable = new DataTable(Name);
                        // Loads every row the statement returns, so an empty result gives a table
                        // with columns but no rows.
                        dataAdapter.Fill(resultTable);

                        // Returns the filled table to the caller.
                        return resultTable;
                    }
                    else
                    {
                        // Cannot happen in practice, because ConnectToDatabase returns true or
                        // throws.
                        return null;
                    }
                }
            }
            catch (SqlCeException)
            {
                // Rethrows the SqlCeException unchanged.
                throw;
            }
        }

        /// <summary>
        /// This method checks that the Operative table contains the OrganisationId column
        /// which actually identifies if it is the new PDA version.
        /// </summary>
        /// <returns></returns>
        public bool CheckOperativeTable()
        {
            // Holds each statement in turn: the probe query, then the delete and drop when a
            // rebuild is needed.
            String sql = String.Empty;

            // is the PDA using the new version of the database?
            try
            {
                // The query only checks that the column exists; its rows are never used.
                sql = "SELECT [OrganisationId] FROM [Operative]";
                // An error whose message starts with the invalid-column text sends control to the
                // rebuild below.
                DataTable resultTable = GetTableData("CheckData", sql);
            }
            catch (Exception ex)
            {
                // Only this message prefix starts the rebuild; any other exception is swallowed
                // and the method returns false.
                if (ex.Message.StartsWith("The column name is not valid"))
                {
                    // if it is not the new PDA version then get rid of this table
                    // as certain things in it have changed.  A fresh download should fix it
                    sql = "DELETE FROM [Operative]";
                    // Empties the table before it is dropped.
                    ExecuteSQLQuery(sql);

                    sql = "DROP TABLE [Operative]";
                    // The drop has to succeed before CreateTable can create a table with the same
                    // name.
                    ExecuteSQLQuery(sql);

                    // recreate the table
                    CreateTable("Operative");

                    // True means the table was rebuilt empty and its data has to be loaded again.
                    return true;
                }
            }
            // False means either the column was present, or some other error was swallowed and
            // nothing was changed.
            return false;
        }

        /// <summary>
        /// This method checks that the Task table contains the AssetNumber column
        /// which actually identifies if it is the new PDA version.
        /// </summary>
        /// <returns></returns>
        public bool CheckTaskTable()
        {
            // Holds each statement in turn: the probe query, then the delete and drop when a
            // rebuild is needed.
            String sql = String.Empty;

            // is the PDA using the new version of the database?
            try
            {
                // If any one of the three columns is missing the query fails, so all three must be
                // present to keep the table.
                sql = "SELECT [AssetNumber],[LocationName],[Room] FROM [Task]";
                // The rows are never used; only whether the query throws matters.
                DataTable resultTable = GetTableData("CheckData", sql);
            }
            catch (Exception ex)
            {
                // Uses the same message-prefix test as CheckOperativeTable; any other exception is
                // swallowed and the method returns false.
                if (ex.Message.StartsWith("The column name is not valid"))
                {
                    // if it is not the new PDA version then get rid of this table
                    // as certain things in it will have changed.  A fresh download should fix it
                    sql = "DELETE FROM [Task]";
                    // Empties the table before it is dropped.
                    ExecuteSQLQuery(sql);

                    sql = "DROP TABLE [Task]";
                    // Removes the old Task table so CreateTable can recreate it under the same
                    // name.
                    ExecuteSQLQuery(sql);

                    // recreate the table
                    CreateTable("Task");

                    // True means Task was recreated empty from the current definition.
                    return true;
                }
            }
            // False means either the columns were present, or another error was swallowed and
            // nothing was changed.
            return false;
        }

        /// <summary>
        /// Adds a RowId primary key to thirteen tables, using the same constraint names as
        /// CreateTable; each statement sits in its own try with an empty catch, so a table that
        /// already has the key, such as one in a newly created file, fails quietly and the rest
        /// still run. ApplicationLog and the two synchronisation tables are left out, and the
        /// method returns true whatever the statements did.
        /// </summary>
        public bool AddPrimaryKeys()
        {
            // Reused for each ALTER TABLE statement in turn.
            String sql = String.Empty;

            // Each block below runs one ALTER TABLE for one table; an exception from it is
            // discarded.
            try
            {
                // PK_ReferenceDataId matches the constraint name in the ReferenceData CREATE
                // TABLE.
                sql = "ALTER TABLE ReferenceData ADD CONSTRAINT PK_ReferenceDataId PRIMARY KEY (RowId);";
                // The result of ExecuteSQLQuery is ignored, and so is any exception it throws.
                ExecuteSQLQuery(sql);
            }
            catch
            {
            }

            // Runs whether or not the ReferenceData statement succeeded.
            try
            {
                sql = "ALTER TABLE Organisation ADD CONSTRAINT PK_OrganisationId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for Site.
            try
            {
                sql = "ALTER TABLE Site ADD CONSTRAINT PK_SiteId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for Property.
            try
            {
                sql = "ALTER TABLE Property ADD CONSTRAINT PK_PropertyId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for Location.
            try
            {
                sql = "ALTER TABLE Location ADD CONSTRAINT PK_LocationId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for LocationGroup.
            try
            {
                sql = "ALTER TABLE LocationGroup ADD CONSTRAINT PK_LocationGroupId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for LocationGroupMembership.
            try
            {
                sql = "ALTER TABLE LocationGroupMembership ADD CONSTRAINT PK_LocationGroupMembershipId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for Asset.
            try
            {
                sql = "ALTER TABLE Asset ADD CONSTRAINT PK_AssetId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for Operative.
            try
            {
                sql = "ALTER TABLE Operative ADD CONSTRAINT PK_OperativeId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for TaskTemplate.
            try
            {
                sql = "ALTER TABLE TaskTemplate ADD CONSTRAINT PK_TaskTemplateId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for TaskTemplateParameter.
            try
            {
                sql = "ALTER TABLE TaskTemplateParameter ADD CONSTRAINT PK_TaskTemplateParameterId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for Task.
            try
            {
                sql = "ALTER TABLE Task ADD CONSTRAINT PK_TaskId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }

            // The same independent step, this time for TaskParameter, the last of the thirteen
            // tables.
            try
            {
                sql = "ALTER TABLE TaskParameter ADD CONSTRAINT PK_TaskParameterId PRIMARY KEY (RowId);";
                ExecuteSQLQuery(sql);

            }
            catch
            {
            }            

            // Always true, because every failure above has been discarded.
            return true;
        }
    }
}
