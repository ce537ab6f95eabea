/*
 * Copies one table's rows from a synchronisation XML document into the device's SQL Server Compact
 * tables and shows progress on a label. ImportData finds the element named by TypeName under the
 * PDASynchronisation root and treats each child node as one row. It converts the row's attributes
 * with Parser, then uses the shared Session.Command to open the matching table and seek the row by
 * RowId. A found row is updated or deleted, and a row not found is inserted unless it is marked
 * deleted. The method returns the RowId of the last row visited, and any failure is shown in a
 * message box and rethrown.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Data.SqlServerCe;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace WeltaTra
{
    /// <summary>
    /// any webservice parser functions
    /// </summary>
    static class Services
    {
        #region ImportData
        /// <summary>
        /// Imports XML data into the local database
        /// </summary>
        /// <param name="XmlData"></param>
        /// <param name="TypeName"></param>
        /// <param name="Feedback"></param>
        /// <returns></returns>
        public static Guid ImportData(XmlDocument XmlData, String TypeName, Label Feedback)
        {
            // LatestSyncDate only moves forward. Each row offers its LastUpdatedOn, or its
            // CreatedOn when LastUpdatedOn is absent. The starting date is parsed with the
            // invariant culture, so it reads the same under every device culture.
            DateTime LatestSyncDate = Convert.ToDateTime("01-Jan-2000", CultureInfo.InvariantCulture); // bit of a cheesy fix for sorting out latestsyncdate            
            // Holds the RowId of the most recent row visited, whether that row was updated,
            // inserted, deleted or skipped. It keeps the value of new Guid() in three cases:
            // TypeName matches no case below, the type element is absent, or the element has no
            // children.
            Guid Result = new Guid();
            // count is the one-based position of the row being handled. It is incremented before
            // the percentage is worked out, so the last row reports 100%.
            int count = 0;
            // CountTotal is taken from the child node count once the type element is found, and it
            // stays fixed for the whole loop. It is only used as a divisor inside the loops, and
            // those loops never run when it is zero, so it is never divided by zero.
            int CountTotal = 0;
            int CountPercent = 0;
            // The label's text is captured once, before any row is handled, so each progress
            // update replaces the old suffix rather than adding another one. Without this copy,
            // the label would read the original text followed by ' :  14%', then ' :  14% :  28%',
            // and so on.
            string FeedbackText = Feedback.Text;
            // Everything is inside this try, including attribute parsing and each table write. So
            // any failure, such as a missing required attribute or a malformed GUID, reaches the
            // message box before it is rethrown.
            try
            {
                LocalDatabase ldb = new LocalDatabase();

                // SelectSingleNode returns the first element named TypeName directly under the
                // PDASynchronisation root, or null when there is none. TypeName is spliced into
                // the XPath as given, so it must be a plain element name such as Site or Task.
                XmlNode Xt = XmlData.SelectSingleNode("/PDASynchronisation/" + TypeName);

                // When the document has no element for this type, the method writes nothing,
                // leaves the label text unchanged and returns the initial Result.
                if (Xt != null)
                {
                    // ChildNodes counts every child node, not only elements. Each loop below
                    // treats every child as a row and reads its Attributes collection directly.
                    CountTotal = Xt.ChildNodes.Count;

                    // A case runs only when TypeName matches its label exactly; any other TypeName
                    // leaves the switch with nothing written. Every case follows the same steps:
                    // parse the attributes, track the newest date, set Result, open the table by
                    // its primary-key index, then delete, update or insert the row.
                    switch (TypeName)
                    {
                        case "ReferenceData":

                            // Rows are applied one at a time in document order, each with its own
                            // result set. So a later row with the same RowId acts on whatever the
                            // earlier row left: for example, the first copy inserts the row and
                            // the second updates or deletes it.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                // Progress is floored to a whole percent. With 7 rows, row 1 gives
                                // floor(14.28) = 14, row 3 gives floor(42.86) = 42 and row 7 gives
                                // 100. The casts to double are needed because integer division
                                // would give 0 for every row before the last.
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                // The suffix is a space, a colon, two spaces, the number and a
                                // percent sign, always added to the text saved before the loop.
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                // Refresh repaints the label at once. The import does not return
                                // to the message loop between rows, so without this call the new
                                // percentage would not appear until the whole import had finished.
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;

                                Console.WriteLine(XyRow.InnerXml.ToString());

                                // RowId and CreatedBy go straight to the Guid constructor, so each
                                // row must carry both attributes in a form Guid accepts. A missing
                                // attribute gives a null reference from the indexer, and a
                                // malformed one gives a FormatException; either ends the import
                                // through the catch.
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                // CreatedOn is required. The attribute lookup has no null check,
                                // and .Value on the parsed DateTime? throws
                                // InvalidOperationException if Parser returns no value.
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                // Optional attributes are checked for null first, and null is
                                // passed to Parser when the attribute is absent. The nullable
                                // result is kept as Parser returns it and written to the column
                                // unchanged.
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                // Only the presence of a Deleted value is tested below, not the
                                // date it holds. Any parsed value marks the row for removal.
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // StartDate, Type, Value, Ordinal, Display and System are read
                                // without a null check on the attribute. A reference-data row
                                // missing any of them stops the import with a null reference; only
                                // ParentType and ParentValue may be left out.
                                DateTime StartDate = Parser.ParseDateTime(XyRow.Attributes["StartDate"].InnerText).Value;
                                DateTime? EndDate = Parser.ParseDateTime(XyRow.Attributes["EndDate"] != null ? XyRow.Attributes["EndDate"].InnerText : null);
                                String Type = Parser.ParseString(XyRow.Attributes["Type"].InnerText);
                                String Value = Parser.ParseString(XyRow.Attributes["Value"].InnerText);
                                Int64 Ordinal = Parser.ParseInt64(XyRow.Attributes["Ordinal"].InnerText).Value;
                                String Display = Parser.ParseString(XyRow.Attributes["Display"].InnerText);
                                // Anywhere in this loop body, the simple name System refers to
                                // this Boolean, so a fully qualified name starting with System
                                // written inside the loop would not compile.
                                Boolean System = Parser.ParseBoolean(XyRow.Attributes["System"].InnerText).Value;
                                String ParentType = Parser.ParseString(XyRow.Attributes["ParentType"] != null ? XyRow.Attributes["ParentType"].InnerText : null);
                                String ParentValue = Parser.ParseString(XyRow.Attributes["ParentValue"] != null ? XyRow.Attributes["ParentValue"].InnerText : null);

                                // The comparison is strict, so an equal date leaves LatestSyncDate
                                // as it is. A row that has LastUpdatedOn never falls back to
                                // CreatedOn, even when its CreatedOn is later.
                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                // Result is set before the table is touched. So a row that is
                                // skipped below, because it is both unknown locally and deleted,
                                // still becomes the returned id. If the write throws, the
                                // exception is rethrown and this value is never returned.
                                Result = RowId;
                                // Session.Command is shared state that is set up again for every
                                // row. TableDirect makes CommandText a table name rather than SQL,
                                // and IndexName picks the index that Seek searches.
                                Session.Command.CommandType = CommandType.TableDirect;
                                // IndexName must be set before ExecuteResultSet, because Seek
                                // searches the index the result set was opened with. Here that is
                                // the ReferenceData primary key, so the seek value is the single
                                // RowId.
                                Session.Command.IndexName = "PK_ReferenceDataId";
                                Session.Command.CommandText = "ReferenceData";

                                // The result set is opened updatable so that Update, Delete and
                                // Insert can act on it. The using block disposes it at the end of
                                // each row, so a fresh one is opened for every row.
                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    // FirstEqual moves to the first index entry equal to RowId,
                                    // and the return value says whether a match was found.
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    // Four outcomes follow. Found and deleted removes the local
                                    // row; found and not deleted overwrites it; not found and not
                                    // deleted inserts it; not found and deleted does nothing.
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            // Seek only positions the cursor. Read must be called
                                            // to make the found row current before Delete or
                                            // SetValue can act on it.
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            // Column 0 holds RowId and is left unchanged. Columns
                                            // 1 to 14 are overwritten by ordinal, so these indexes
                                            // must match the ReferenceData table's column order
                                            // and the insert branch below.
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, StartDate);
                                            results.SetValue(7, EndDate);
                                            results.SetValue(8, Type);
                                            results.SetValue(9, Value);
                                            results.SetValue(10, Ordinal);
                                            results.SetValue(11, Display);
                                            results.SetValue(12, System);
                                            results.SetValue(13, ParentType);
                                            results.SetValue(14, ParentValue);
                                            // Update writes the changed values of the current row
                                            // back to the table; without it, the SetValue calls
                                            // above would not be saved.
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        // A deletion for a row not held locally needs no work, so
                                        // only rows without a Deleted value are inserted.
                                        if (!Deleted.HasValue)
                                        {
                                            // CreateRecord returns a record shaped like the table.
                                            // Every column from 0 to 14, RowId included, is filled
                                            // before Insert adds it.
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, StartDate);
                                            record.SetValue(7, EndDate);
                                            record.SetValue(8, Type);
                                            record.SetValue(9, Value);
                                            record.SetValue(10, Ordinal);
                                            record.SetValue(11, Display);
                                            record.SetValue(12, System);
                                            record.SetValue(13, ParentType);
                                            record.SetValue(14, ParentValue);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            // This ends the ReferenceData import; nothing follows the switch, so
                            // control goes on to the return.
                            break;
                        case "Organisation":

                            // Organisation rows use the same seek, then delete, update or insert
                            // steps. They write eight columns: the six shared columns from RowId
                            // to Deleted, then ParentOrganisationId and Name.
                            foreach (XmlNode XBorg in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XBorg;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // ParentOrganisationId has no null check and goes to the Guid
                                // constructor, so every organisation row must carry it. Name is
                                // optional and may be stored as null.
                                Guid ParentOrganisationId = new Guid(XyRow.Attributes["ParentOrganisationId"].InnerText);
                                String Name = Parser.ParseString(XyRow.Attributes["Name"] != null ? XyRow.Attributes["Name"].InnerText : null);

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                // The shared command keeps whatever the previous case set, so each
                                // case sets CommandType, IndexName and CommandText before opening
                                // its result set.
                                Session.Command.IndexName = "PK_OrganisationId";
                                Session.Command.CommandText = "Organisation";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    // The seek uses PK_OrganisationId, so RowId is matched against
                                    // the Organisation primary key only.
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            // Read makes the found row current; columns 6 and 7
                                            // then take ParentOrganisationId and Name.
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, ParentOrganisationId);
                                            results.SetValue(7, Name);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        // A deleted organisation that was never stored locally is
                                        // ignored, not inserted with its Deleted date.
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, ParentOrganisationId);
                                            record.SetValue(7, Name);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;
                        case "Site":

                            // Site rows add OrganisationId, Name and Type after the six shared
                            // columns, nine columns in all.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // OrganisationId is required here. A missing attribute throws from
                                // the indexer, and a malformed value throws from the Guid
                                // constructor.
                                Guid OrganisationId = new Guid(XyRow.Attributes["OrganisationId"].InnerText);
                                String Name = Parser.ParseString(XyRow.Attributes["Name"] != null ? XyRow.Attributes["Name"].InnerText : null);
                                // Name and Type may both be absent; they are stored as Parser
                                // returns them.
                                String Type = Parser.ParseString(XyRow.Attributes["Type"] != null ? XyRow.Attributes["Type"].InnerText : null);

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                // PK_SiteId is the index Seek uses for this table, so RowId must
                                // be the Site primary key.
                                Session.Command.IndexName = "PK_SiteId";
                                Session.Command.CommandText = "Site";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    // If no Site row has this RowId, control goes to the insert
                                    // branch below.
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, OrganisationId);
                                            results.SetValue(7, Name);
                                            // Type goes to column 8, after Name. The insert branch
                                            // writes the same order, starting from RowId at column
                                            // 0.
                                            results.SetValue(8, Type);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, OrganisationId);
                                            record.SetValue(7, Name);
                                            record.SetValue(8, Type);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;
                        case "Property":

                            // Property rows carry SiteId, Name and the Healthcare flag after the
                            // shared columns.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // SiteId has no null check on the attribute and is therefore
                                // required.
                                Guid SiteId = new Guid(XyRow.Attributes["SiteId"].InnerText);
                                String Name = Parser.ParseString(XyRow.Attributes["Name"] != null ? XyRow.Attributes["Name"].InnerText : null);
                                // The null check on Healthcare only keeps the attribute lookup
                                // from failing. .Value still throws unless Parser returns a value,
                                // so an absent attribute succeeds only if Parser returns a value
                                // for null input.
                                Boolean Healthcare = Parser.ParseBoolean(XyRow.Attributes["Healthcare"] != null ? XyRow.Attributes["Healthcare"].InnerText : null).Value;

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_PropertyId";
                                Session.Command.CommandText = "Property";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    // The seek is on PK_PropertyId, so only this table's primary
                                    // key is searched.
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, SiteId);
                                            results.SetValue(7, Name);
                                            // Healthcare is written as a Boolean to column 8, the
                                            // last Property column.
                                            results.SetValue(8, Healthcare);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, SiteId);
                                            record.SetValue(7, Name);
                                            record.SetValue(8, Healthcare);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;
                        case "Location":

                            // Location rows have fourteen columns: the shared six, PropertyId, and
                            // seven optional strings from Name to ClientLocationName.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // PropertyId goes through Parser rather than the Guid constructor,
                                // but .Value still makes it required. A row without a parseable
                                // PropertyId throws InvalidOperationException.
                                Guid PropertyId = Parser.ParseGuid(XyRow.Attributes["PropertyId"] != null ? XyRow.Attributes["PropertyId"].InnerText : null).Value;
                                String Name = Parser.ParseString(XyRow.Attributes["Name"] != null ? XyRow.Attributes["Name"].InnerText : null);
                                String Description = Parser.ParseString(XyRow.Attributes["Description"] != null ? XyRow.Attributes["Description"].InnerText : null);
                                String Level = Parser.ParseString(XyRow.Attributes["Level"] != null ? XyRow.Attributes["Level"].InnerText : null);
                                String Number = Parser.ParseString(XyRow.Attributes["Number"] != null ? XyRow.Attributes["Number"].InnerText : null);
                                String SubNumber = Parser.ParseString(XyRow.Attributes["SubNumber"] != null ? XyRow.Attributes["SubNumber"].InnerText : null);
                                String Use = Parser.ParseString(XyRow.Attributes["Use"] != null ? XyRow.Attributes["Use"].InnerText : null);
                                // The text fields from Name to ClientLocationName are all optional
                                // and may be stored as null.
                                String ClientLocationName = Parser.ParseString(XyRow.Attributes["ClientLocationName"] != null ? XyRow.Attributes["ClientLocationName"].InnerText : null);

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                // TableDirect opens the Location table itself, with PK_LocationId
                                // as the seek index.
                                Session.Command.IndexName = "PK_LocationId";
                                Session.Command.CommandText = "Location";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, PropertyId);
                                            results.SetValue(7, Name);
                                            results.SetValue(8, Description);
                                            results.SetValue(9, Level);
                                            results.SetValue(10, Number);
                                            results.SetValue(11, SubNumber);
                                            results.SetValue(12, Use);
                                            // ClientLocationName is the last column, 13. Adding a
                                            // column means extending both this list and the insert
                                            // list with the same index.
                                            results.SetValue(13, ClientLocationName);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        // As in the other cases, a deleted location that is not in
                                        // the local table is skipped.
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, PropertyId);
                                            record.SetValue(7, Name);
                                            record.SetValue(8, Description);
                                            record.SetValue(9, Level);
                                            record.SetValue(10, Number);
                                            record.SetValue(11, SubNumber);
                                            record.SetValue(12, Use);
                                            record.SetValue(13, ClientLocationName);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;
                        case "LocationGroup":

                            // LocationGroup rows store PropertyId, Type, Name, Description and
                            // OccupantRiskFactor in columns 6 to 10.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // PropertyId must parse to a value; the other fields of a group
                                // are optional.
                                Guid PropertyId = Parser.ParseGuid(XyRow.Attributes["PropertyId"] != null ? XyRow.Attributes["PropertyId"].InnerText : null).Value;
                                String Type = Parser.ParseString(XyRow.Attributes["Type"] != null ? XyRow.Attributes["Type"].InnerText : null);
                                String Name = Parser.ParseString(XyRow.Attributes["Name"] != null ? XyRow.Attributes["Name"].InnerText : null);
                                String Description = Parser.ParseString(XyRow.Attributes["Description"] != null ? XyRow.Attributes["Description"].InnerText : null);
                                // OccupantRiskFactor is kept as a string and is not parsed to a
                                // number.
                                String OccupantRiskFactor = Parser.ParseString(XyRow.Attributes["OccupantRiskFactor"] != null ? XyRow.Attributes["OccupantRiskFactor"].InnerText : null);

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_LocationGroupId";
                                Session.Command.CommandText = "LocationGroup";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, PropertyId);
                                            results.SetValue(7, Type);
                                            results.SetValue(8, Name);
                                            results.SetValue(9, Description);
                                            // Column 10 is the last LocationGroup column, and the
                                            // insert branch ends at the same index.
                                            results.SetValue(10, OccupantRiskFactor);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, PropertyId);
                                            record.SetValue(7, Type);
                                            record.SetValue(8, Name);
                                            record.SetValue(9, Description);
                                            record.SetValue(10, OccupantRiskFactor);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;
                        case "LocationGroupMembership":

                            // Membership rows link a LocationGroupId to a LocationId and hold
                            // nothing else besides the shared columns.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // Both link ids are required through .Value, so a membership row
                                // lacking either one stops the import.
                                Guid LocationGroupId = Parser.ParseGuid(XyRow.Attributes["LocationGroupId"] != null ? XyRow.Attributes["LocationGroupId"].InnerText : null).Value;
                                Guid LocationId = Parser.ParseGuid(XyRow.Attributes["LocationId"] != null ? XyRow.Attributes["LocationId"].InnerText : null).Value;

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_LocationGroupMembershipId";
                                // The seek matches only the membership's own RowId. So the same
                                // group and location pair arriving under two different RowIds is
                                // stored as two rows.
                                Session.Command.CommandText = "LocationGroupMembership";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, LocationGroupId);
                                            // Column 7 holds LocationId, the last of the eight
                                            // membership columns.
                                            results.SetValue(7, LocationId);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, LocationGroupId);
                                            record.SetValue(7, LocationId);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;
                        case "Asset":

                            // Asset rows hold AssetType, PropertyId, LocationId and five optional
                            // text fields, fourteen columns in all.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // AssetType comes before the two ids, so it is written to column 6
                                // while PropertyId and LocationId take columns 7 and 8.
                                String AssetType = Parser.ParseString(XyRow.Attributes["AssetType"] != null ? XyRow.Attributes["AssetType"].InnerText : null);
                                // PropertyId and LocationId are both required through .Value.
                                Guid PropertyId = Parser.ParseGuid(XyRow.Attributes["PropertyId"] != null ? XyRow.Attributes["PropertyId"].InnerText : null).Value;
                                Guid LocationId = Parser.ParseGuid(XyRow.Attributes["LocationId"] != null ? XyRow.Attributes["LocationId"].InnerText : null).Value;
                                // TordatiaName, ClientName and the other asset text fields are
                                // optional and are stored as given.
                                String TordatiaName = Parser.ParseString(XyRow.Attributes["TordatiaName"] != null ? XyRow.Attributes["TordatiaName"].InnerText : null);
                                String ClientName = Parser.ParseString(XyRow.Attributes["ClientName"] != null ? XyRow.Attributes["ClientName"].InnerText : null);
                                String ScanCode = Parser.ParseString(XyRow.Attributes["ScanCode"] != null ? XyRow.Attributes["ScanCode"].InnerText : null);
                                String HotType = Parser.ParseString(XyRow.Attributes["HotType"] != null ? XyRow.Attributes["HotType"].InnerText : null);
                                String ColdType = Parser.ParseString(XyRow.Attributes["ColdType"] != null ? XyRow.Attributes["ColdType"].InnerText : null);

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_AssetId";
                                Session.Command.CommandText = "Asset";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            // The column order here is AssetType, PropertyId,
                                            // LocationId, then the text fields in columns 9 to 13;
                                            // the insert branch uses the same order.
                                            results.SetValue(6, AssetType);
                                            results.SetValue(7, PropertyId);
                                            results.SetValue(8, LocationId);
                                            results.SetValue(9, TordatiaName);
                                            results.SetValue(10, ClientName);
                                            results.SetValue(11, ScanCode);
                                            results.SetValue(12, HotType);
                                            results.SetValue(13, ColdType);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, AssetType);
                                            record.SetValue(7, PropertyId);
                                            record.SetValue(8, LocationId);
                                            record.SetValue(9, TordatiaName);
                                            record.SetValue(10, ClientName);
                                            record.SetValue(11, ScanCode);
                                            record.SetValue(12, HotType);
                                            record.SetValue(13, ColdType);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;

                        case "Operative":

                            // Operative rows store OrganisationId, Username and Password after the
                            // shared columns.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // OrganisationId here is read with .Value and the Guid
                                // constructor, not through Parser as in TaskTemplate and Task. So
                                // a missing attribute gives a null reference rather than
                                // InvalidOperationException.
                                Guid OrganisationId = new Guid(XyRow.Attributes["OrganisationId"].Value);
                                // Username and Password are optional and are stored as Parser
                                // returns them.
                                String Username = Parser.ParseString(XyRow.Attributes["Username"] != null ? XyRow.Attributes["Username"].InnerText : null);
                                String Password = Parser.ParseString(XyRow.Attributes["Password"] != null ? XyRow.Attributes["Password"].InnerText : null);

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_OperativeId";
                                Session.Command.CommandText = "Operative";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            // Columns 6 to 8 take OrganisationId, Username and
                                            // Password, in that order.
                                            results.SetValue(6, OrganisationId);
                                            results.SetValue(7, Username);
                                            results.SetValue(8, Password);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, OrganisationId);
                                            record.SetValue(7, Username);
                                            record.SetValue(8, Password);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;

                        case "TaskTemplate":

                            // Task templates hold OrganisationId, AssetType, TaskName, Priority
                            // and EstimatedDuration in columns 6 to 10.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // OrganisationId must parse; a template row without it stops the
                                // import.
                                Guid OrganisationId = Parser.ParseGuid(XyRow.Attributes["OrganisationId"] != null ? XyRow.Attributes["OrganisationId"].InnerText : null).Value;
                                String AssetType = Parser.ParseString(XyRow.Attributes["AssetType"] != null ? XyRow.Attributes["AssetType"].InnerText : null);
                                String TaskName = Parser.ParseString(XyRow.Attributes["TaskName"] != null ? XyRow.Attributes["TaskName"].InnerText : null);
                                // Priority and EstimatedDuration are both required Int64 values
                                // here, while the Task case below lets EstimatedDuration be
                                // absent.
                                Int64 Priority = Parser.ParseInt64(XyRow.Attributes["Priority"] != null ? XyRow.Attributes["Priority"].InnerText : null).Value;
                                Int64 EstimatedDuration = Parser.ParseInt64(XyRow.Attributes["EstimatedDuration"] != null ? XyRow.Attributes["EstimatedDuration"].InnerText : null).Value;

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_TaskTemplateId";
                                Session.Command.CommandText = "TaskTemplate";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, OrganisationId);
                                            results.SetValue(7, AssetType);
                                            results.SetValue(8, TaskName);
                                            // Priority and EstimatedDuration are written as Int64
                                            // to columns 9 and 10.
                                            results.SetValue(9, Priority);
                                            results.SetValue(10, EstimatedDuration);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, OrganisationId);
                                            record.SetValue(7, AssetType);
                                            record.SetValue(8, TaskName);
                                            record.SetValue(9, Priority);
                                            record.SetValue(10, EstimatedDuration);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;

                        case "TaskTemplateParameter":

                            // Template parameters hold TaskTemplateId, three name and type
                            // strings, the Collect flag, two reference data type strings and
                            // Ordinal, in columns 6 to 13.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // TaskTemplateId must parse to a value.
                                Guid TaskTemplateId = Parser.ParseGuid(XyRow.Attributes["TaskTemplateId"] != null ? XyRow.Attributes["TaskTemplateId"].InnerText : null).Value;
                                String ParameterName = Parser.ParseString(XyRow.Attributes["ParameterName"] != null ? XyRow.Attributes["ParameterName"].InnerText : null);
                                String ParameterType = Parser.ParseString(XyRow.Attributes["ParameterType"] != null ? XyRow.Attributes["ParameterType"].InnerText : null);
                                String ParameterDisplay = Parser.ParseString(XyRow.Attributes["ParameterDisplay"] != null ? XyRow.Attributes["ParameterDisplay"].InnerText : null);
                                // Collect and Ordinal go through .Value and must parse, even
                                // though their attributes are null-checked first.
                                Boolean Collect = Parser.ParseBoolean(XyRow.Attributes["Collect"] != null ? XyRow.Attributes["Collect"].InnerText : null).Value;
                                String ReferenceDataType = Parser.ParseString(XyRow.Attributes["ReferenceDataType"] != null ? XyRow.Attributes["ReferenceDataType"].InnerText : null);
                                String ReferenceDataExtendedType = Parser.ParseString(XyRow.Attributes["ReferenceDataExtendedType"] != null ? XyRow.Attributes["ReferenceDataExtendedType"].InnerText : null);
                                Int64 Ordinal = Parser.ParseInt64(XyRow.Attributes["Ordinal"] != null ? XyRow.Attributes["Ordinal"].InnerText : null).Value;


                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_TaskTemplateParameterId";
                                Session.Command.CommandText = "TaskTemplateParameter";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, TaskTemplateId);
                                            results.SetValue(7, ParameterName);
                                            results.SetValue(8, ParameterType);
                                            results.SetValue(9, ParameterDisplay);
                                            results.SetValue(10, Collect);
                                            results.SetValue(11, ReferenceDataType);
                                            results.SetValue(12, ReferenceDataExtendedType);
                                            // Ordinal closes the list at column 13, and the insert
                                            // branch mirrors the same order.
                                            results.SetValue(13, Ordinal);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, TaskTemplateId);
                                            record.SetValue(7, ParameterName);
                                            record.SetValue(8, ParameterType);
                                            record.SetValue(9, ParameterDisplay);
                                            record.SetValue(10, Collect);
                                            record.SetValue(11, ReferenceDataType);
                                            record.SetValue(12, ReferenceDataExtendedType);
                                            record.SetValue(13, Ordinal);
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;

                        case "Task":

                            // Task is the widest table, with thirty columns numbered 0 to 29. It
                            // is also the only case where Status, and not just Deleted, decides
                            // whether a row is kept or removed.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // OrganisationId, SiteId, PropertyId and LocationId are all
                                // required through .Value.
                                Guid OrganisationId = Parser.ParseGuid(XyRow.Attributes["OrganisationId"] != null ? XyRow.Attributes["OrganisationId"].InnerText : null).Value;
                                Guid SiteId = Parser.ParseGuid(XyRow.Attributes["SiteId"] != null ? XyRow.Attributes["SiteId"].InnerText : null).Value;
                                Guid PropertyId = Parser.ParseGuid(XyRow.Attributes["PropertyId"] != null ? XyRow.Attributes["PropertyId"].InnerText : null).Value;
                                Guid LocationId = Parser.ParseGuid(XyRow.Attributes["LocationId"] != null ? XyRow.Attributes["LocationId"].InnerText : null).Value;
                                String LocationGroupName = Parser.ParseString(XyRow.Attributes["LocationGroupName"] != null ? XyRow.Attributes["LocationGroupName"].InnerText : null);
                                String LocationName = Parser.ParseString(XyRow.Attributes["LocationName"] != null ? XyRow.Attributes["LocationName"].InnerText : null);
                                String Room = Parser.ParseString(XyRow.Attributes["Room"] != null ? XyRow.Attributes["Room"].InnerText : null);
                                // TaskTemplateId stays nullable, so a task may be stored without a
                                // template.
                                Guid? TaskTemplateId = Parser.ParseGuid(XyRow.Attributes["TaskTemplateId"] != null ? XyRow.Attributes["TaskTemplateId"].InnerText : null);
                                String TaskRef = Parser.ParseString(XyRow.Attributes["TaskRef"] != null ? XyRow.Attributes["TaskRef"].InnerText : null);
                                String PPMGroup = Parser.ParseString(XyRow.Attributes["PPMGroup"] != null ? XyRow.Attributes["PPMGroup"].InnerText : null);
                                String AssetType = Parser.ParseString(XyRow.Attributes["AssetType"] != null ? XyRow.Attributes["AssetType"].InnerText : null);
                                String TaskName = Parser.ParseString(XyRow.Attributes["TaskName"] != null ? XyRow.Attributes["TaskName"].InnerText : null);

                                // Frequency is the only field given a fallback. A row without the
                                // attribute is stored with Frequency set to AdHoc, while a present
                                // attribute is parsed as usual.
                                String Frequency = null;
                                if (XyRow.Attributes["Frequency"] != null)
                                {
                                    // This inner null check repeats the outer one, so here it
                                    // always takes its first branch.
                                    Frequency = Parser.ParseString(XyRow.Attributes["Frequency"] != null ? XyRow.Attributes["Frequency"].InnerText : null);
                                }
                                else
                                {
                                    Frequency = "AdHoc";
                                }

                                Guid? AssetId = Parser.ParseGuid(XyRow.Attributes["AssetId"] != null ? XyRow.Attributes["AssetId"].InnerText : null);
                                String AssetNumber = Parser.ParseString(XyRow.Attributes["AssetNumber"] != null ? XyRow.Attributes["AssetNumber"].InnerText : null);
                                // ScheduledDate and Priority are required. CompletedDate,
                                // EstimatedDuration, OperativeId, ActualDuration and
                                // TravelDuration may be absent.
                                DateTime ScheduledDate = Parser.ParseDateTime(XyRow.Attributes["ScheduledDate"] != null ? XyRow.Attributes["ScheduledDate"].InnerText : null).Value;
                                DateTime? CompletedDate = Parser.ParseDateTime(XyRow.Attributes["CompletedDate"] != null ? XyRow.Attributes["CompletedDate"].InnerText : null);
                                // Status is compared below with ==, which is exact and
                                // case-sensitive. Only the spellings Incomplete, Complete and
                                // Rescheduled count; any other value, including null, keeps the
                                // task.
                                String Status = Parser.ParseString(XyRow.Attributes["Status"] != null ? XyRow.Attributes["Status"].InnerText : null);
                                Int64 Priority = Parser.ParseInt64(XyRow.Attributes["Priority"] != null ? XyRow.Attributes["Priority"].InnerText : null).Value;
                                // EstimatedDuration is nullable here, unlike the required value in
                                // the TaskTemplate case.
                                Int64? EstimatedDuration = Parser.ParseInt64(XyRow.Attributes["EstimatedDuration"] != null ? XyRow.Attributes["EstimatedDuration"].InnerText : null);
                                Guid? OperativeId = Parser.ParseGuid(XyRow.Attributes["OperativeId"] != null ? XyRow.Attributes["OperativeId"].InnerText : null);
                                Int64? ActualDuration = Parser.ParseInt64(XyRow.Attributes["ActualDuration"] != null ? XyRow.Attributes["ActualDuration"].InnerText : null);
                                Int64? TravelDuration = Parser.ParseInt64(XyRow.Attributes["TravelDuration"] != null ? XyRow.Attributes["TravelDuration"].InnerText : null);
                                String Comments = Parser.ParseString(XyRow.Attributes["Comments"] != null ? XyRow.Attributes["Comments"].InnerText : null);

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_TaskId";
                                Session.Command.CommandText = "Task";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {

                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        // A task held locally is removed when it is deleted or its
                                        // Status is Incomplete, Complete or Rescheduled, so the
                                        // table keeps only tasks in other states. For example, a
                                        // stored task that arrives with Status Complete is deleted
                                        // here, not updated.
                                        if (Deleted.HasValue || Status == "Incomplete" || Status == "Complete" || Status == "Rescheduled")
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            // Otherwise all columns from 1 to 29 are overwritten,
                                            // in the same order as the insert list below.
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, OrganisationId);
                                            results.SetValue(7, SiteId);
                                            results.SetValue(8, PropertyId);
                                            results.SetValue(9, LocationId);
                                            results.SetValue(10, LocationGroupName);
                                            results.SetValue(11, LocationName);
                                            results.SetValue(12, Room);
                                            results.SetValue(13, TaskTemplateId);
                                            results.SetValue(14, TaskRef);
                                            results.SetValue(15, PPMGroup);
                                            results.SetValue(16, AssetType);
                                            results.SetValue(17, TaskName);
                                            results.SetValue(18, Frequency);
                                            results.SetValue(19, AssetId);
                                            results.SetValue(20, AssetNumber);
                                            results.SetValue(21, ScheduledDate);
                                            results.SetValue(22, CompletedDate);
                                            results.SetValue(23, Status);
                                            results.SetValue(24, Priority);
                                            results.SetValue(25, EstimatedDuration);
                                            results.SetValue(26, OperativeId);
                                            results.SetValue(27, ActualDuration);
                                            results.SetValue(28, TravelDuration);
                                            // Comments is the last column, 29. Update below saves
                                            // all of these values together.
                                            results.SetValue(29, Comments);

                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        // The insert test is the exact opposite of the delete test
                                        // above. A task arriving as deleted or in one of those
                                        // three statuses is never added: for example, a new task
                                        // with Status Rescheduled leaves the table untouched.
                                        if ((!Deleted.HasValue) && (Status != "Incomplete") && (Status != "Complete") && (Status != "Rescheduled"))
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, OrganisationId);
                                            record.SetValue(7, SiteId);
                                            record.SetValue(8, PropertyId);
                                            record.SetValue(9, LocationId);
                                            record.SetValue(10, LocationGroupName);
                                            record.SetValue(11, LocationName);
                                            record.SetValue(12, Room);
                                            record.SetValue(13, TaskTemplateId);
                                            record.SetValue(14, TaskRef);
                                            record.SetValue(15, PPMGroup);
                                            record.SetValue(16, AssetType);
                                            record.SetValue(17, TaskName);
                                            record.SetValue(18, Frequency);
                                            record.SetValue(19, AssetId);
                                            record.SetValue(20, AssetNumber);
                                            record.SetValue(21, ScheduledDate);
                                            record.SetValue(22, CompletedDate);
                                            record.SetValue(23, Status);
                                            record.SetValue(24, Priority);
                                            record.SetValue(25, EstimatedDuration);
                                            record.SetValue(26, OperativeId);
                                            record.SetValue(27, ActualDuration);
                                            record.SetValue(28, TravelDuration);
                                            record.SetValue(29, Comments);

                                            // Insert adds the record only after all thirty columns
                                            // have been set.
                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            break;

                        case "TaskParameter":

                            // Task parameters link to a TaskId, may also link to a
                            // TaskTemplateParameterId, and carry the collected ParameterValue.
                            foreach (XmlNode XtRow in Xt.ChildNodes)
                            {
                                count++;
                                CountPercent = (int)Math.Floor(((double)count / (double)CountTotal) * 100);
                                Feedback.Text = FeedbackText + " :  " + CountPercent.ToString() + "%";
                                Feedback.Refresh();

                                XmlNode XyRow = XtRow;
                                Guid RowId = new Guid(XyRow.Attributes["RowId"].Value);
                                Guid CreatedBy = new Guid(XyRow.Attributes["CreatedBy"].Value);
                                DateTime CreatedOn = Parser.ParseDateTime(XyRow.Attributes["CreatedOn"].Value).Value;
                                Guid? LastUpdatedBy = Parser.ParseGuid(XyRow.Attributes["LastUpdatedBy"] != null ? XyRow.Attributes["LastUpdatedBy"].InnerText : null);
                                DateTime? LastUpdatedOn = Parser.ParseDateTime(XyRow.Attributes["LastUpdatedOn"] != null ? XyRow.Attributes["LastUpdatedOn"].InnerText : null);
                                DateTime? Deleted = Parser.ParseDateTime(XyRow.Attributes["Deleted"] != null ? XyRow.Attributes["Deleted"].InnerText : null);
                                // TaskTemplateParameterId is nullable and may be absent.
                                Guid? TaskTemplateParameterId = Parser.ParseGuid(XyRow.Attributes["TaskTemplateParameterId"] != null ? XyRow.Attributes["TaskTemplateParameterId"].InnerText : null);
                                // TaskId must parse to a value, or the import stops here.
                                Guid TaskId = Parser.ParseGuid(XyRow.Attributes["TaskId"] != null ? XyRow.Attributes["TaskId"].InnerText : null).Value;
                                String ParameterName = Parser.ParseString(XyRow.Attributes["ParameterName"] != null ? XyRow.Attributes["ParameterName"].InnerText : null);
                                String ParameterType = Parser.ParseString(XyRow.Attributes["ParameterType"] != null ? XyRow.Attributes["ParameterType"].InnerText : null);
                                String ParameterDisplay = Parser.ParseString(XyRow.Attributes["ParameterDisplay"] != null ? XyRow.Attributes["ParameterDisplay"].InnerText : null);
                                Boolean Collect = Parser.ParseBoolean(XyRow.Attributes["Collect"] != null ? XyRow.Attributes["Collect"].InnerText : null).Value;
                                String ParameterValue = Parser.ParseString(XyRow.Attributes["ParameterValue"] != null ? XyRow.Attributes["ParameterValue"].InnerText : null);
                                // A missing ParameterValue attribute, or a null result from
                                // Parser, becomes an empty string, so this path never writes null
                                // to the ParameterValue column.
                                if (ParameterValue == null)
                                {
                                    ParameterValue = string.Empty;
                                }

                                if (LastUpdatedOn.HasValue)
                                {
                                    if (LastUpdatedOn.Value > LatestSyncDate)
                                    {
                                        LatestSyncDate = LastUpdatedOn.Value;
                                    }
                                }
                                else
                                {
                                    if (CreatedOn > LatestSyncDate)
                                    {
                                        LatestSyncDate = CreatedOn;
                                    }
                                }

                                Result = RowId;
                                Session.Command.CommandType = CommandType.TableDirect;
                                Session.Command.IndexName = "PK_TaskParameterId";
                                Session.Command.CommandText = "TaskParameter";

                                using (SqlCeResultSet results = Session.Command.ExecuteResultSet(ResultSetOptions.Updatable))
                                {
                                    bool success = false;
                                    success = results.Seek(DbSeekOptions.FirstEqual, RowId);
                                    if (success == true)
                                    {
                                        if (Deleted.HasValue)
                                        {
                                            results.Read();
                                            results.Delete();
                                        }
                                        else
                                        {
                                            results.Read();
                                            results.SetValue(1, CreatedBy);
                                            results.SetValue(2, CreatedOn);
                                            results.SetValue(3, LastUpdatedBy);
                                            results.SetValue(4, LastUpdatedOn);
                                            results.SetValue(5, Deleted);
                                            results.SetValue(6, TaskTemplateParameterId);
                                            results.SetValue(7, TaskId);
                                            results.SetValue(8, ParameterName);
                                            results.SetValue(9, ParameterType);
                                            results.SetValue(10, ParameterDisplay);
                                            results.SetValue(11, Collect);
                                            // ParameterValue at column 12 is the last
                                            // TaskParameter column.
                                            results.SetValue(12, ParameterValue);
                                            results.Update();
                                        }
                                    }
                                    else
                                    {
                                        // A deleted parameter that is not held locally is skipped;
                                        // otherwise a record is built with the same thirteen
                                        // columns.
                                        if (!Deleted.HasValue)
                                        {
                                            SqlCeUpdatableRecord record = results.CreateRecord();
                                            record.SetValue(0, RowId);
                                            record.SetValue(1, CreatedBy);
                                            record.SetValue(2, CreatedOn);
                                            record.SetValue(3, LastUpdatedBy);
                                            record.SetValue(4, LastUpdatedOn);
                                            record.SetValue(5, Deleted);
                                            record.SetValue(6, TaskTemplateParameterId);
                                            record.SetValue(7, TaskId);
                                            record.SetValue(8, ParameterName);
                                            record.SetValue(9, ParameterType);
                                            record.SetValue(10, ParameterDisplay);
                                            record.SetValue(11, Collect);
                                            record.SetValue(12, ParameterValue);

                                            results.Insert(record);
                                        }
                                    }
                                }
                            }

                            // This is the last case; control then leaves the switch and the try
                            // and returns Result.
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception's message is shown in a modal box, and the import stops on the
                // current row. Nothing here undoes the rows already written, so their changes
                // remain.
                MessageBox.Show(ex.Message);
                // throw without an operand rethrows the same exception with its original stack
                // trace, so the caller can handle or report it too.
                throw;
            }

            // This is reached only when no exception escaped. It returns the RowId of the last row
            // visited, or the initial value when no row was handled.
            return Result;
        }
        #endregion
    }
}
