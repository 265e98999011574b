/*
 * Keeps one shared SQLite connection and moves lesson, story, language, user, setting and
 * registration rows between it and plain objects or static lists. It also holds the static state
 * of a typing session (the selected lesson, counters and the computed report). The GlobalDatabase
 * constructor must run first, because every query goes through the static SqliteConn it assigns.
 * ReadData fills LessonList.Lessons. Setting LessonList.SetNewSelectedLessonID then picks
 * SelectedLesson, whose Content TypingReport.CalculateTypingReport compares with what was typed.
 * SyncData replaces local lesson or language rows with downloaded XML at most once per 30 days,
 * unless it is run manually, and records the sync date through SaveSetting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml;

namespace TorvaLio.Core
{
    /// <summary>
    /// All state lives in static members, so creating a second instance replaces the connection
    /// that every other caller uses.
    /// </summary>
    public class GlobalDatabase
    {
        /// <summary>
        /// Shared list that GetUserInfoList clears and then refills with every userdetail row.
        /// </summary>
        public static List<UserDetail> UsersDetail { get; set; } = new List<UserDetail>();
        /// <summary>
        /// The current user; UpdateUserDetail reads its ID and writes its Completed, so it must be
        /// set before that call.
        /// </summary>
        public static UserDetail UserDetail { get; set; }

        public static UserControl CompleteKeyboard { get; set; }
        public static ToggleButton Music { get; set; }
        /// <summary>
        /// The connection is assigned even if opening it fails, because SQLGet and ExecuteNonQuery
        /// try to open it again on each call.
        /// </summary>
        public GlobalDatabase(string connectionString)
        {
            SqliteConn = CreateConnection(connectionString);
        }

        /// <summary>
        /// SQLGet and ExecuteNonQuery close this after every call, so it normally sits closed
        /// between calls; SyncData alone holds it open across its transaction.
        /// </summary>
        public static SQLiteConnection SqliteConn { get; set; }

        /// <summary>
        /// An Open failure is only logged, and the unopened connection is returned, so the error
        /// surfaces later at the first query that tries to open it.
        /// </summary>
        private static SQLiteConnection CreateConnection(string connectionString)
        {
            SQLiteConnection con = new SQLiteConnection(connectionString);

            try
            {
                con.Open();
            }
            catch (Exception ex)
            {
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ CreateConnection--", ex.StackTrace + ex.InnerException?.ToString());
            }

            return con;
        }

        /// <summary>
        /// All reads pass through here on the one static connection, which is opened on demand and
        /// closed once the rows are filled or the read fails.
        /// </summary>
        private static DataTable SQLGet(string sql, params SQLiteParameter[] parameters)
        {
            // Fill may produce several result sets, so a DataSet collects them, and only the first
            // table is handed back.
            DataSet dataset = new DataSet();

            using SQLiteCommand mycommand = SqliteConn.CreateCommand();

            mycommand.CommandText = sql;
            // With no parameters, an empty array is added and the SQL runs as written.
            mycommand.Parameters.AddRange(parameters);

            try
            {
                // Opens only when needed, since the constructor's Open may have failed and each
                // earlier call closed the connection.
                if (mycommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    mycommand.Connection.Open();
                }

                using SQLiteDataAdapter adapter = new SQLiteDataAdapter(mycommand);
                adapter.Fill(dataset);
            }
            finally
            {
                // Closes the shared connection even when the read threw, so the next call starts
                // from a closed state.
                SqliteConn.Close();
            }
            // Null only when Fill produced no table at all; a query matching zero rows still
            // yields an empty table, and callers' loops then run zero times.
            return dataset.Tables.Count > 0 ? dataset.Tables[0] : null;
        }

        public static void ExecuteNonQuery(string query)
        {
            // The empty array is passed explicitly so that the call binds to the parameterised
            // overload instead of to this one-argument overload.
            ExecuteNonQuery(query, new SQLiteParameter[0]);
        }

        /// <summary>
        /// Same open-on-demand and close-after rule as SQLGet; the connection is closed before an
        /// exception goes on to the caller.
        /// </summary>
        private static void ExecuteNonQuery(string query, params SQLiteParameter[] parameters)
        {
            using SQLiteCommand mycommand = SqliteConn.CreateCommand();

            mycommand.CommandText = query;
            mycommand.Parameters.AddRange(parameters);

            try
            {
                if (mycommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    mycommand.Connection.Open();
                }
                // Exceptions pass on after the finally block; the public wrappers below catch and
                // log them.
                mycommand.ExecuteNonQuery();
            }
            finally
            {
                SqliteConn.Close();
            }
        }

        /// <summary>
        /// Appends every lesson whose Lesson value is not 10 to LessonList.Lessons without clearing
        /// it first, so calling this twice duplicates entries; rows added before a failing row stay
        /// in the list.
        /// </summary>
        public void ReadData()
        {
            try
            {
                string query = "SELECT * FROM Lessons where lesson <> 10";

                var dt = SQLGet(query);

                if (dt != null)
                {
                    foreach (DataRow oneRow in dt.Rows)
                    {
                        // Convert.ToInt32 throws on DBNull, so a null ID, Lesson or TotalTime ends
                        // the whole load and is logged. A null Chapter, Content or ContentType
                        // becomes an empty string.
                        var oneData = new LessonsData
                        {

                            ID = Convert.ToInt32(oneRow["ID"]),
                            Lesson = Convert.ToInt32(oneRow["Lesson"]),
                            Chapter = Convert.ToString(oneRow["Chapter"]) ?? "",
                            Name = oneRow["Name"] == DBNull.Value ? string.Empty : oneRow["Name"].ToString(),
                            Content = oneRow["Content"].ToString(),
                            TotalTime = Convert.ToInt32(oneRow["TotalTime"]),
                            ContentType = oneRow["ContentType"].ToString()
                        };
                        LessonList.Lessons.Add(oneData);
                    }
                }
            }
            catch (Exception ex)
            {

                GlobalExtensionMethod.WriteLog(ex.Message, "@@ ReadData --", ex.StackTrace + ex.InnerException?.ToString());
            }
        }

        /// <summary>
        /// With no argument, returns every row whose Lesson is 10; with an ID, returns that row
        /// whatever its Lesson value is. The result is an empty list when nothing matches and null
        /// on error.
        /// </summary>
        public List<LessonsData> GetStories(int? lessonId = null)
        {
            List<LessonsData> stories = new List<LessonsData>();

            string query = "SELECT * FROM Lessons ";
            // The base string ends with a space, so both branches form valid SQL; for example, 7
            // gives "SELECT * FROM Lessons  where ID=7".
            query = lessonId == null ? query + "where lesson = 10" : query + " where ID=" + lessonId;

            try
            {
                var dt = SQLGet(query);

                if (dt != null)
                {
                    foreach (DataRow oneRow in dt.Rows)
                    {
                        var oneData = new LessonsData
                        {
                            ID = Convert.ToInt32(oneRow["ID"]),
                            Lesson = Convert.ToInt32(oneRow["Lesson"]),
                            Chapter = Convert.ToString(oneRow["Chapter"]) ?? "",
                            Name = oneRow["Name"] == DBNull.Value ? string.Empty : oneRow["Name"].ToString(),
                            Content = oneRow["Content"].ToString(),
                            TotalTime = Convert.ToInt32(oneRow["TotalTime"]),
                            ContentType = oneRow["ContentType"].ToString()
                        };
                        stories.Add(oneData);
                    }
                }

                return stories;
            }
            catch (Exception ex)
            {
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ GetStories--", ex.StackTrace + ex.InnerException?.ToString());
                // Callers can tell a failure (null) from no matching stories (an empty list).
                return null;
            }
        }

        /// <summary>
        /// The list is built locally and passed to SetPropertiesFromKeyValuePairs only when a table
        /// came back; nothing else receives it.
        /// </summary>
        public void GetLanguageContent()
        {
            List<LanguageContent> languageContent = new List<LanguageContent>();

            string query = "SELECT * FROM LanguageContent";

            try
            {
                var dt = SQLGet(query);

                if (dt != null)
                {
                    foreach (DataRow oneRow in dt.Rows)
                    {
                        var oneData = new LanguageContent
                        {
                            ID = Convert.ToInt32(oneRow["ID"]),
                            Key = Convert.ToString(oneRow["Key"]) ?? "",
                            English = Convert.ToString(oneRow["English"]) ?? "",
                            NativeLanguage = Convert.ToString(oneRow["NativeLanguage"]) ?? "",
                        };
                        languageContent.Add(oneData);
                    }
                    languageContent.SetPropertiesFromKeyValuePairs();
                }
            }
            catch (Exception ex)
            {
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ GetStories--", ex.StackTrace + ex.InnerException?.ToString());
            }
        }
        /// <summary>
        /// Returns a user built from the first row whose name equals the argument; the loop returns
        /// on that first row, so any later duplicates are ignored. The result is null when no row
        /// matches or on error.
        /// </summary>
        public UserDetail GetUserInfo(string name)
        {
            try
            {
                var dt = SQLGet("SELECT * FROM userdetail where name=@Name", new SQLiteParameter("@Name", name));

                if (dt != null)
                {
                    foreach (DataRow oneRow in dt.Rows)
                    {
                        var oneData = new UserDetail
                        {
                            ID = Convert.ToInt32(oneRow["ID"]),
                            Name = oneRow["Name"].ToString(),
                            Completed = oneRow["Completed"].ToString()
                        };
                        return oneData;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ GetUserInfo--", ex.StackTrace + ex.InnerException?.ToString());
                return null;
            }
        }

        /// <summary>
        /// Clearing happens before the query, so after a failure the list is empty or holds only
        /// the rows mapped before the error.
        /// </summary>
        public void GetUserInfoList()
        {
            UsersDetail.Clear();
            try
            {
                var dt = SQLGet("SELECT * FROM userdetail");

                if (dt == null)
                {
                    return;
                }

                foreach (DataRow oneRow in dt.Rows)
                {
                    var oneData = new UserDetail
                    {
                        ID = Convert.ToInt32(oneRow["ID"]),
                        Name = oneRow["Name"].ToString(),
                        Completed = oneRow["Completed"].ToString()
                    };
                    UsersDetail.Add(oneData);
                }
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ GetUserInfoList --", ex.StackTrace + ex.InnerException?.ToString());
            }
        }

        /// <summary>
        /// The loop keeps overwriting systemInfo, so with several rows the last one read is
        /// returned; SaveDataRegistration deletes all rows before inserting to keep a single row.
        /// </summary>
        public SystemInfo GetRegistration()
        {
            SystemInfo systemInfo = null;
            try
            {

                var dt = SQLGet("SELECT * FROM systeminfo");

                if (dt != null)
                {
                    foreach (DataRow oneRow in dt.Rows)
                    {
                        systemInfo = new SystemInfo
                        {
                            ID = Convert.ToInt32(oneRow["ID"]),
                            SystemKey = oneRow["SystemKey"].ToString(),
                            UserKey = oneRow["UserKey"].ToString()
                        };
                    }
                }

                return systemInfo;
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ GetRegistration --", ex.StackTrace + ex.InnerException?.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns the Value of the last matching row. It returns an empty string when no row
        /// matches, when Value is DBNull (Convert.ToString gives "") or on error, so a caller
        /// cannot tell these cases apart.
        /// </summary>
        public string GetSetting(string objName)
        {
            string setting = string.Empty;
            try
            {
                var dt = SQLGet("SELECT * FROM Setting where NameOfObject=@NameOfObject", new SQLiteParameter("@NameOfObject", objName));

                if (dt != null)
                {
                    foreach (DataRow oneRow in dt.Rows)
                    {
                        setting = Convert.ToString(oneRow["Value"]);
                    }
                }

                return setting;
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ GetSetting --", ex.StackTrace + ex.InnerException?.ToString());
                return setting;
            }
        }

        /// <summary>
        /// Matches on ID alone; if no row has that ID, nothing changes and no error is raised.
        /// </summary>
        public void UpdateSettingData(int Id, string value)
        {
            try
            {
                ExecuteNonQuery("Update setting set value=@Value where ID=" + Id, new SQLiteParameter("@Value", value));
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ UpdateSettingData --", ex.StackTrace + " \n " + ex.InnerException?.ToString());
            }
        }

        /// <summary>
        /// The ID is supplied by the caller (SaveSetting passes the enum value); if the table
        /// rejects the insert, the error is only logged.
        /// </summary>
        public void InsertSettingData(int id, string type, string info)
        {
            try
            {

                ExecuteNonQuery("Insert into setting('ID','NameOfObject','Value') values(" + id + ",@NameOfObject,@Value)",
                    new SQLiteParameter("@NameOfObject", type),
                    new SQLiteParameter("@Value", info));
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ UpdateSettingData --", ex.StackTrace + " \n " + ex.InnerException?.ToString());
            }
        }




        #region Insert Methods

        /// <summary>
        /// Both the stored date and today use the ddMMyyyy format, which is also the format saved
        /// after a sync. An automatic call returns early when the gap reported by
        /// GetDifferenceInDays is 30 or less.
        /// </summary>
        public void SyncData(string dataUrl, bool isLanguageContent = false, bool isManualSync = false)
        {
            string dateSynced = GetSetting(AllSetting.SyncDate.ToString());
            if (!isManualSync && !string.IsNullOrEmpty(dateSynced) && dateSynced.GetDifferenceInDays(DateTime.Now.ToString("ddMMyyyy")) <= 30)
            {
                return;
            }
            string url = dataUrl;
            // This setting is process-wide, so TLS 1.2 then applies to later ServicePointManager
            // connections as well, not only to this download.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            DataSet dataSet = new DataSet();
            // A document containing a DTD throws instead of being processed. Download and parse
            // errors are not caught here, so they reach the caller, and the sync date stays
            // unchanged.
            using (XmlReader reader = XmlReader.Create(url, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                dataSet.ReadXml(reader);
            }

            // Only the first table the XML produced is applied.
            DataTable dataTable = dataSet.Tables[0];

            // The connection is opened directly and kept open so that every row's update runs
            // inside the one transaction.
            SqliteConn.Open();
            using (SQLiteTransaction transaction = SqliteConn.BeginTransaction())
            {
                // Each row only updates the local row with the same ID; a downloaded row whose ID
                // is absent locally changes nothing, because no insert is issued.
                foreach (DataRow row in dataTable.Rows)
                {
                    // The flag chooses the target table and the column set; the parameters added
                    // below must match the chosen statement.
                    using (SQLiteCommand cmd = new SQLiteCommand(isLanguageContent ? @"
                    UPDATE LanguageContent 
                    SET 
                        Key = @Key, 
                        English = @English,
                        NativeLanguage = @NativeLanguage
                    WHERE ID = @ID"
                    : @"
                    UPDATE lessons 
                    SET 
                        Name = @Name, 
                        Lesson = @Lesson,
                        Chapter = @Chapter,
                        Content = @Content,
                        TotalTime = @TotalTime,
                        ContentType = @ContentType
                    WHERE ID = @ID", SqliteConn))
                    {
                        // Parameterize input values to avoid SQL injection
                        cmd.Parameters.AddWithValue("@ID", row["ID"]);
                        if (isLanguageContent)
                        {
                            cmd.Parameters.AddWithValue("@Key", row["Key"]);
                            cmd.Parameters.AddWithValue("@English", row["English"]);
                            cmd.Parameters.AddWithValue("@NativeLanguage", row["NativeLanguage"]);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Name", row["Name"]);
                            cmd.Parameters.AddWithValue("@Lesson", row["Lesson"]);
                            cmd.Parameters.AddWithValue("@Chapter", row["Chapter"]);
                            cmd.Parameters.AddWithValue("@Content", row["Content"]);
                            cmd.Parameters.AddWithValue("@TotalTime", row["TotalTime"]);
                            cmd.Parameters.AddWithValue("@ContentType", row["ContentType"]);
                        }

                        cmd.ExecuteNonQuery();
                    }
                }
                // If any update throws before this point, the transaction is never committed and
                // disposing it rolls every update back, so the sync date is not saved either.
                transaction.Commit();

                // Runs after Commit; SaveSetting's own queries close the shared connection once
                // they finish.
                SaveSetting(AllSetting.SyncDate, DateTime.Now.ToString("ddMMyyyy"));
            }

            SqliteConn.Close();
        }

        /// <summary>
        /// The enum's integer value is the row ID and its name is NameOfObject. For example,
        /// AllSetting.SyncDate is stored under the name "SyncDate", which is exactly what
        /// GetSetting(AllSetting.SyncDate.ToString()) looks up in SyncData.
        /// </summary>
        public void SaveSetting(AllSetting allSetting, string info)
        {
            // A row that holds an empty string is there too, so it is updated, not inserted again.
            if (SQLGet("SELECT ID FROM Setting where ID=@ID", new SQLiteParameter("@ID", (int)allSetting))?.Rows.Count > 0)
            {
                UpdateSettingData((int)allSetting, info);
            }
            else
            {
                InsertSettingData((int)allSetting, allSetting.ToString(), info);
            }
        }

        public void DeleteRegistration()
        {
            try
            {
                ExecuteNonQuery("DELETE FROM systeminfo");
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ DeleteRegistration--", ex.StackTrace + ex.InnerException?.ToString());
            }

        }

        /// <summary>
        /// Only Name is written, so the database supplies ID and Completed. A null userDetail
        /// throws inside the try and is only logged.
        /// </summary>
        public void SaveUserDetail(UserDetail userDetail)
        {
            try
            {

                ExecuteNonQuery("insert into userdetail('Name') values(@Name)", new SQLiteParameter("@Name", userDetail.Name));
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ SaveUserDetail--", ex.StackTrace + ex.InnerException?.ToString());
            }

        }

        /// <summary>
        /// The delete and the insert run as two separate statements; if the insert fails, the table
        /// is left with no registration row.
        /// </summary>
        public void SaveDataRegistration(string systemKey, string userKey)
        {
            try
            {
                ExecuteNonQuery("DELETE FROM SystemInfo");
                ExecuteNonQuery("insert into systeminfo('SystemKey', 'UserKey') values(@SystemKey,@UserKey)",
                    new SQLiteParameter("@SystemKey", systemKey),
                    new SQLiteParameter("@UserKey", userKey));
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ SaveDataRegistration--", ex.StackTrace + ex.InnerException?.ToString());
            }
        }

        /// <summary>
        /// Saves with Lesson 10 and TotalTime 20, so GetStories() returns the new row and ReadData
        /// skips it. Chapter is not set. Returns an empty string on success and the exception
        /// message on failure.
        /// </summary>
        public string SaveLessonData(string storyName, string storyContent)
        {
            try
            {
                ExecuteNonQuery("insert into Lessons('Name', 'Content','Lesson','TotalTime') values(@Name,@Content," + 10 + "," + 20 + ")",
                    new SQLiteParameter("@Name", storyName),
                    new SQLiteParameter("@Content", storyContent));
                return string.Empty;
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ SaveLessonData --", ex.StackTrace + " \n " + ex.InnerException?.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// Changes only Name and Content. An ID that matches no row still returns an empty string.
        /// </summary>
        public string UpdateLessonData(string storyName, string storyContent, int id)
        {
            try
            {
                ExecuteNonQuery("Update Lessons set Name=@Name , Content=@Content where ID=" + id,
                    new SQLiteParameter("@Name", storyName),
                    new SQLiteParameter("@Content", storyContent));
                return string.Empty;
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ UpdateLessonData --", ex.StackTrace + " \n " + ex.InnerException?.ToString());
                return ex.Message;
            }
        }

        public void DeleteLessonStory(int id)
        {
            try
            {

                ExecuteNonQuery("Delete from Lessons where ID=" + id);
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ DeleteLessonStory --", ex.StackTrace + " \n " + ex.InnerException?.ToString());
            }
        }

        /// <summary>
        /// The in-memory Completed is updated only after the database write succeeds. If UserDetail
        /// is null, the exception is caught and logged, and nothing is written.
        /// </summary>
        public void UpdateUserDetail(string content)
        {
            try
            {

                ExecuteNonQuery("UPDATE userdetail set Completed=@Completed where ID= " + UserDetail.ID, new SQLiteParameter("@Completed", content));
                UserDetail.Completed = content;
            }
            catch (Exception ex)
            {
                SqliteConn.Close();
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ UpdateUserDetail--", ex.StackTrace + ex.InnerException?.ToString());
            }
        }

        #endregion
    }
    /// <summary>
    /// Static results of the latest typing run. ResetTypingReport does not clear WrongCharList or
    /// TotalWords.
    /// </summary>
    public static class TypingReport
    {
        public static List<MiniSummary> WrongCharList { get; set; } = new List<MiniSummary>();

        public static double Accuracy { get; set; }

        public static int Backspace { get; set; }
        public static int TotalWordTyped { get; set; }
        public static string Time { get; set; }
        public static string Speed { get; set; }
        public static string Completed { get; set; }
        public static int TotalWords { get; set; }

        /// <summary>
        /// Null, empty and whitespace-only keys (space, tab, newline) are all recorded as "space".
        /// </summary>
        public static void WrongChar(string pressedKey, string requiredKey)
        {
            WrongCharList.Add(new MiniSummary
            {
                PressedChar = (string.IsNullOrWhiteSpace(pressedKey)) ? "space" : pressedKey,
                RequiredChar = (string.IsNullOrWhiteSpace(requiredKey)) ? "space" : requiredKey
            });

        }
        public static void ResetTypingReport()
        {
            Accuracy = 0;
            Backspace = 0;
            Completed = string.Empty;
            Speed = string.Empty;
            Time = string.Empty;
            TotalWordTyped = 0;
        }

        /// <summary>
        /// Typed text is always totalTypedContent plus the box's current text. Speed works out to
        /// words divided by TimeForCalculation: 45 words over 1.5 gives 4500 / 150 = 30, formatted
        /// "30", while 7.5 would format as "07.5". The division is done in double, so a zero time
        /// gives infinity rather than an exception.
        /// </summary>
        public static void CalculateTypingReport(WorkbookDTO _workbookDTO, TextBox rtbUserContent, int completeChunksCount)
        {
            Speed = ((_workbookDTO.totalTypedContent + rtbUserContent.Text).WordsLength() * 100 / (GlobalVariable.TimeForCalculation * 100)).ToString("00.##");

            TotalWordTyped = (_workbookDTO.totalTypedContent + rtbUserContent.Text).WordsLength();

                Time = GlobalVariable.ConsumedTime + " Minute";
            TotalWords = (LessonList.SelectedLesson.Content).WordsLength();
            // Decimal division is rounded to two places and then scaled: 45 typed words of 60
            // gives 0.75, so "75.00". Lesson content with zero words makes the decimal division
            // throw.
            Completed = (Math.Round(Convert.ToDecimal((_workbookDTO.totalTypedContent + rtbUserContent.Text).WordsLength()) / (LessonList.SelectedLesson.Content).WordsLength(), 2) * 100).ToString();



            // When the typing is shorter than the lesson, only the lesson prefix of the same
            // length is compared. For example, 40 typed characters of a 100-character lesson are
            // checked against its first 40, so the untyped rest does not count against accuracy.
            if ((_workbookDTO.totalTypedContent + rtbUserContent.Text).Length > (LessonList.SelectedLesson.Content).Length)
            {
                Accuracy = ((LessonList.SelectedLesson.Content).CalculateAccuracyUsingLevenshtein(_workbookDTO.totalTypedContent+ rtbUserContent.Text));
            }
            else
            {
                Accuracy = ((LessonList.SelectedLesson.Content).Substring(0, (_workbookDTO.totalTypedContent + rtbUserContent.Text).Length)
                    .CalculateAccuracyUsingLevenshtein(_workbookDTO.totalTypedContent + rtbUserContent.Text));
            }

        }
    }
    /// <summary>
    /// One row of the Lessons table, as ReadData and GetStories map it.
    /// </summary>
    public class LessonsData
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Lesson { get; set; }
        public string Chapter { get; set; }
        public string Content { get; set; }
        public int TotalTime { get; set; }
        public string ContentType { get; set; }
    }

    /// <summary>
    /// Cleared by LessonList.Reset whenever a new lesson ID is set.
    /// </summary>
    public static class WorkbookViewModel
    {
        public static int WrongCount { get; set; }
    }

    public class UserDetail
    {
        public UserDetail()
        {
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string Completed { get; set; }


    }

    public class LanguageContent
    {
        public LanguageContent()
        {
        }

        public int ID { get; set; }
        public string Key { get; set; }
        public string English { get; set; }
        public string NativeLanguage { get; set; }


    }

    /// <summary>
    /// One systeminfo row; GetRegistration returns the last one it reads.
    /// </summary>
    public class SystemInfo
    {
        public SystemInfo()
        {
        }

        public int ID { get; set; }
        public string SystemKey { get; set; }
        public string UserKey { get; set; }


    }

    /// <summary>
    /// Holds the loaded lessons and the current selection; the properties below read SelectedLesson
    /// and throw if nothing has been selected yet.
    /// </summary>
    public static class LessonList
    {
        private static int _setNewSelectedLessonID;

        /// <summary>
        /// IDs below this value are looked up in Lessons, and IDs at or above it in EssayLessons.
        /// </summary>
        public static int FirstEssayId { get; set; }
        public static int SetNewSelectedLessonID
        {
            get { return _setNewSelectedLessonID; }
            // If FirstEssayId is 50, the value 12 is looked up in Lessons and 50 in EssayLessons.
            // When the ID is not found, SelectedLesson keeps its previous lesson, but IsLessonOver
            // is still cleared and the counters are still reset.
            set
            {
                _setNewSelectedLessonID = value;
                IsLessonOver = false;
                if (value < FirstEssayId)
                {

                    if (Lessons.Exists(o => o.ID == value))
                    {
                        SelectedLesson = (Lessons.Find(o => o.ID == value));
                    }
                }
                else
                {
                    if (EssayLessons.Exists(o => o.ID == value))
                    {
                        SelectedLesson = (EssayLessons.Find(o => o.ID == value));
                    }
                }

                Reset();
            }
        }
        public static List<LessonsData> Lessons { get; set; } = new List<LessonsData>();
        public static List<LessonsData> EssayLessons { get; set; } = new List<LessonsData>();
        public static LessonsData SelectedLesson { get; set; }


        /// <summary>
        /// With permission, access is always granted; otherwise only IDs up to and including
        /// FirstEssayId pass. With FirstEssayId 50, ID 50 is allowed and ID 51 is not.
        /// </summary>
        public static bool HasLessonAccess => GlobalVariable.HasPermission ? true : (SelectedLesson.ID > FirstEssayId ? false : true);
        public static bool IsCharContentType => !string.IsNullOrEmpty(SelectedLesson.ContentType) && SelectedLesson.ContentType == "C";
        public static bool IsWordsContentType => !string.IsNullOrEmpty(SelectedLesson.ContentType) && SelectedLesson.ContentType == "W";
        public static bool IsParagraphContentType => !string.IsNullOrEmpty(SelectedLesson.ContentType) && SelectedLesson.ContentType == "P";
        /// <summary>
        /// True for both a null and an empty Chapter; ReadData maps a null Chapter to "", and
        /// SaveLessonData writes no Chapter, so those rows count as essays here.
        /// </summary>
        public static bool IsEssayLesson => string.IsNullOrEmpty(SelectedLesson.Chapter);


        public static bool IsLessonOver { get; set; }

        /// <summary>
        /// Clears the counters that a new lesson must not carry over.
        /// </summary>
        private static void Reset()
        {
            TypingReport.TotalWordTyped = 0;
            WorkbookViewModel.WrongCount = 0;
        }

        public static string LessonName => "Lesson : " + SelectedLesson.Chapter;
    }

    public class MiniSummary
    {
        public string RequiredChar { get; set; }
        public string PressedChar { get; set; }
    }

    /// <summary>
    /// Process-wide session settings; TypingReport divides by TimeForCalculation for Speed and
    /// shows ConsumedTime as the Time text.
    /// </summary>
    public static class GlobalVariable
    {

        public static bool IsLoad { get; set; }
        public static int SelectedLesson { get; set; }
        public static bool HasPermission { get; set; }
        public static string CharTime { get; set; }
        public static string WordTime { get; set; }
        public static string EssayTime { get; set; }
        public static bool IsEnglishOn { get; set; }

        public static string SelectedCapter { get; set; }
        public static int? SelectedTime { get; set; }

        public static string ConsumedTime { get; set; }

        public static double TimeForCalculation { get; set; }
    }
}
