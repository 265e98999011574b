/*
 * Wraps one shared SQLite connection through which all lesson, user, registration and setting data
 * is read and written, and holds app-wide session state in static properties. Reads go through
 * SQLGet, which returns a DataTable that callers map into LessonsData, UserDetail or SystemInfo
 * objects; writes go through ExecuteNonQuery. Both helpers open the shared connection when it is
 * not open and close it after the statement, so it stays open only for one statement at a time.
 * Most public methods catch exceptions, log them with ExtensionMethods.WriteLog and return null,
 * an empty string or nothing. PostKey rethrows instead, and ReadXML returns an empty string
 * without logging.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Xml;
using TorvaLio.win;
using TorvaLio.win.test;
using System.Data;
using System.Data.SQLite;
using System.Windows;
using System.Threading.Tasks;

namespace TorvaLio.utility
{
    public static class Database
    {
        public static int SelectedLesson { get; set; }

        public static bool HasPermission { get; set; }

        public static string CharTime { get; set; }

        public static string WordTime { get; set; }

        public static string EssayTime { get; set; }

        public static bool IsEnglishOn { get; set; }

        public static bool IsLoad { get; set; } = false;

        public static string SelectedCapter { get; set; }

        public static int? SelectedTime { get; set; }

        /// <summary>
        /// UpdateUserDetail reads the ID from this instance, so it must be assigned before that
        /// call.
        /// </summary>
        public static UserDetail UserDetail { get; set; }

        /// <summary>
        /// Rebuilt from the userdetail table by GetUserInfoList, which clears it first.
        /// </summary>
        public static List<UserDetail> UsersDetail { get; set; } = new List<UserDetail>();

        /// <summary>
        /// Assigned once by the static constructor; every query and command creates its command
        /// from this one connection.
        /// </summary>
        public static SQLiteConnection SqliteConn { get; set; }

        /// <summary>
        /// Runs before the first use of any member, so the connection exists even if opening it
        /// failed; SQLGet and ExecuteNonQuery reopen it on demand.
        /// </summary>
        static Database()
        {
            SqliteConn = CreateConnection();
        }

        private static SQLiteConnection CreateConnection()
        {
            // Pooling is enabled in the connection string, which lets the open and close done
            // around each statement reuse a pooled handle.
            SQLiteConnection conn = new SQLiteConnection("Data Source = 241H_ini; Version = 3; Pooling=true;");

            try
            {
                conn.Open();
            }
            catch (Exception e)
            {
                // An open failure is logged and not rethrown, so the unopened connection is still
                // returned and assigned.
                ExtensionMethods.WriteLog(e.Message, "@@ CreateConnection--", e.StackTrace + e.InnerException?.ToString());
            }
            return conn;
        }

        /// <summary>
        /// Appends every lesson row except those with lesson 10 to LessonList.Lessons without
        /// clearing it, so each call adds the rows again.
        /// </summary>
        public static void ReadData()
        {
            try
            {
                // Rows with lesson 10 are the ones GetStories reads by default and SaveLessonData
                // inserts, so the two sets never overlap.
                DataTable dt = SQLGet("SELECT * FROM Lessons where lesson <> 10");
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // A null ID, Lesson or TotalTime makes Convert.ToInt32 throw, which ends
                        // the loop in the catch below with the earlier rows already added to the
                        // list.
                        LessonsData objLessonData = new LessonsData
                        {
                            ID = Convert.ToInt32(row["ID"]),
                            Lesson = Convert.ToInt32(row["Lesson"]),
                            Chapter = Convert.ToString(row["Chapter"]) ?? "",
                            Name = row["Name"] == DBNull.Value ? string.Empty : row["Name"].ToString(),
                            Content = row["Content"].ToString(),
                            TotalTime = Convert.ToInt32(row["TotalTime"]),
                        };
                        LessonList.Lessons.Add(objLessonData);
                    }
                }
            }
            catch (Exception e)
            {
                ExtensionMethods.WriteLog(e.Message, "@@ ReadData --", e.StackTrace + e.InnerException?.ToString());
            }
        }

        /// <summary>
        /// Fetches a remote XML document and returns the trimmed text of the Hindi child of a root
        /// element named Version. It returns an empty string on any failure, including network
        /// errors, a missing child or a root with a different name.
        /// </summary>
        public static string ReadXML()
        {
            try
            {
                string version = string.Empty;
                XmlDocument xd = new XmlDocument();
                // Prohibiting DTD processing makes a document that contains a DTD throw, and the
                // catch turns that into an empty string.
                using (XmlReader reader = XmlReader.Create("https://updates.example/winapps/version.xml", new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                {
                    xd.Load(reader);
                }
                // The absolute path matches only a root element named Version, so at most one node
                // is visited; with any other root the loop does not run and the result is empty.
                foreach (XmlNode node in xd.DocumentElement.SelectNodes("/Version"))
                {
                    version = node["Hindi"].InnerText;
                }
                return version.Trim();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends a GET request carrying the key and the i and u values; for key "ABC" with the
        /// defaults the relative path is api/offlinetyping/Hindi/ABC?i=1&amp;u= against the base
        /// address. Failures propagate to the awaiting caller.
        /// </summary>
        public static async Task PostKey(string key, int i = 1, string u = "")
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri("https://typingadmin.example/");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                    HttpResponseMessage response = new HttpResponseMessage();
                    response = await client.GetAsync(String.Format("api/offlinetyping/{0}/{1}?i={2}&u={3}", "Hindi", key, i, u));
                    if (response.IsSuccessStatusCode)
                    {
                        string result = response.Content.ReadAsStringAsync().Result;
                        response.Dispose();
                    }
                    else
                    {
                        string result = response.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// With an ID it selects that single row whatever its lesson value; without one it selects
        /// every row with lesson 10. It returns an empty list when nothing matches and null when
        /// the query fails.
        /// </summary>
        public static List<LessonsData> GetStories(int? lessonId = null)
        {
            List<LessonsData> objData = new List<LessonsData>();
            string query = "SELECT * FROM Lessons ";
            if (lessonId != null)
            {
                // For lessonId 5 the statement becomes "SELECT * FROM Lessons  where ID=5".
                query += " where ID=" + lessonId;
            }
            else
            {
                query += "where lesson = 10";
            }
            try
            {
                DataTable dt = SQLGet(query);
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        LessonsData objLessonData = new LessonsData
                        {
                            ID = Convert.ToInt32(row["ID"]),
                            Lesson = Convert.ToInt32(row["Lesson"]),
                            Chapter = Convert.ToString(row["Chapter"]) ?? "",
                            Name = row["Name"] == DBNull.Value ? string.Empty : row["Name"].ToString(),
                            Content = row["Content"].ToString(),
                            TotalTime = Convert.ToInt32(row["TotalTime"]),
                        };
                        objData.Add(objLessonData);
                    }
                }
                return objData;
            }
            catch (Exception e)
            {
                ExtensionMethods.WriteLog(e.Message, "@@ GetStories--", e.StackTrace + e.InnerException?.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns the first row whose name matches, or null when no row matches or the query
        /// fails.
        /// </summary>
        public static UserDetail GetUserInfo(string name)
        {
            try
            {
                DataTable dt = SQLGet("SELECT * FROM userdetail where name=@name", new SQLiteParameter("@name", name));
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        return new UserDetail
                        {
                            ID = Convert.ToInt32(row["ID"]),
                            Name = row["Name"].ToString(),
                            Completed = row["Completed"].ToString()
                        };
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                ExtensionMethods.WriteLog(e.Message, "@@ GetUserInfo--", e.StackTrace + e.InnerException?.ToString());
                return null;
            }
        }

        /// <summary>
        /// Clearing before the query makes the list mirror the table; after a failure it keeps only
        /// the rows mapped before the exception.
        /// </summary>
        public static void GetUserInfoList()
        {
            UsersDetail.Clear();
            try
            {
                DataTable dt = SQLGet("SELECT * FROM userdetail");
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        UserDetail user = new UserDetail
                        {
                            ID = Convert.ToInt32(row["ID"]),
                            Name = row["Name"].ToString(),
                            Completed = row["Completed"].ToString()
                        };
                        UsersDetail.Add(user);
                    }
                }
            }
            catch (Exception e)
            {
                // Closing here covers a query that threw between opening and closing the shared
                // connection.
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ GetUserInfoList --", e.StackTrace + e.InnerException?.ToString());
            }
        }

        /// <summary>
        /// Each row overwrites the previous result, so the last row returned wins; null when the
        /// table is empty or the query fails.
        /// </summary>
        public static SystemInfo GetRegistration()
        {
            SystemInfo sysInfo = null;
            try
            {
                DataTable dt = SQLGet("SELECT * FROM systeminfo");
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        sysInfo = new SystemInfo()
                        {
                            ID = Convert.ToInt32(row["ID"]),
                            SystemKey = row["SystemKey"].ToString(),
                            UserKey = row["UserKey"].ToString(),
                        };
                    }
                }
                return sysInfo;
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ GetRegistration --", e.StackTrace + e.InnerException?.ToString());
                return null;
            }
        }

        #region Setting

        /// <summary>
        /// Returns the Value of the last row whose NameOfObject matches, or an empty string when
        /// none matches or the query fails; a null Value also converts to an empty string.
        /// </summary>
        public static string GetSetting(string objName)
        {
            string value = string.Empty;
            try
            {
                DataTable dt = SQLGet("SELECT * FROM Setting where NameOfObject=@name", new SQLiteParameter("@name", objName));
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        value = Convert.ToString(row["Value"]);
                    }
                }
                return value;
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ GetSetting --", e.StackTrace + e.InnerException?.ToString());
                return value;
            }
        }

        /// <summary>
        /// Matches the row by ID only, not by NameOfObject.
        /// </summary>
        public static void UpdateSettingData(int Id, string value)
        {
            try
            {
                ExecuteNonQuery("Update setting set value=@value where ID=" + Id, new SQLiteParameter("@value", value));
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ UpdateSettingData --", e.StackTrace + " \n " + e.InnerException?.ToString());
            }
        }

        /// <summary>
        /// The caller supplies the ID explicitly; SaveSetting passes the numeric value of the
        /// AllSetting member.
        /// </summary>
        public static void InsertSettingData(int id, string type, string info)
        {
            try
            {
                ExecuteNonQuery("Insert into setting('ID','NameOfObject','Value') values(" + id + ",@type,@info)", new SQLiteParameter("@type", type), new SQLiteParameter("@info", info));
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ UpdateSettingData --", e.StackTrace + " \n " + e.InnerException?.ToString());
            }
        }

        /// <summary>
        /// Updates the setting when a value is found and inserts it otherwise, storing the enum's
        /// name as NameOfObject and its numeric value as ID. For a member with value 3 and a stored
        /// value of "abc", this calls UpdateSettingData(3, info).
        /// </summary>
        public static void SaveSetting(AllSetting allSetting, string info)
        {
            var settingValue = GetSetting(allSetting.ToString());
            // An empty stored value is treated the same as a missing row and takes the insert
            // branch.
            if (settingValue.Any())
            {
                UpdateSettingData((int)allSetting, info);
            }
            else
            {
                InsertSettingData((int)allSetting, allSetting.ToString(), info);
            }
        }
        #endregion

        /// <summary>
        /// Removes every registration row, so GetRegistration returns null afterwards.
        /// </summary>
        public static void DeleteRegistration()
        {
            try
            {
                ExecuteNonQuery("DELETE FROM systeminfo");
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ DeleteRegistration--", e.StackTrace + e.InnerException?.ToString());
            }
        }

        /// <summary>
        /// Only the Name column is written; the other columns are left for SQLite to fill.
        /// </summary>
        public static void SaveUserDetail(UserDetail userDetail)
        {
            try
            {
                ExecuteNonQuery("insert into userdetail('Name') values(@name)", new SQLiteParameter("@name", userDetail.Name));
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ SaveUserDetail--", e.StackTrace + e.InnerException?.ToString());
            }
        }

        public static void SaveDataRegistration(string systemKey, string userKey)
        {
            try
            {
                ExecuteNonQuery("insert into systeminfo('SystemKey', 'UserKey') values(@systemKey,@userKey)", new SQLiteParameter("@systemKey", systemKey), new SQLiteParameter("@userKey", userKey));
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ SaveDataRegistration--", e.StackTrace + e.InnerException?.ToString());
            }
        }

        /// <summary>
        /// Inserts the story with Lesson 10 and TotalTime 20, so it appears in GetStories() and is
        /// skipped by ReadData. It returns an empty string on success and the exception message on
        /// failure, so callers can check for an empty result.
        /// </summary>
        public static string SaveLessonData(string storyName, string storyContent)
        {
            try
            {
                ExecuteNonQuery("insert into Lessons('Name', 'Content','Lesson','TotalTime') values(@name,@content," + 10 + "," + 20 + ")", new SQLiteParameter("@name", storyName), new SQLiteParameter("@content", storyContent));
                return string.Empty;
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ SaveLessonData --", e.StackTrace + " \n " + e.InnerException?.ToString());
                return e.Message;
            }
        }

        /// <summary>
        /// Uses the same return convention as SaveLessonData: an empty string on success, the
        /// exception message otherwise.
        /// </summary>
        public static string UpdateLessonData(string storyName, string storyContent, int id)
        {
            try
            {
                ExecuteNonQuery("Update Lessons set Name=@name , Content=@content where ID=" + id, new SQLiteParameter("@name", storyName), new SQLiteParameter("@content", storyContent));
                return string.Empty;
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ UpdateLessonData --", e.StackTrace + " \n " + e.InnerException?.ToString());
                return e.Message;
            }
        }

        public static void DeleteLessonStory(int id)
        {
            try
            {
                ExecuteNonQuery("Delete from Lessons where ID=" + id);
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ DeleteLessonStory --", e.StackTrace + " \n " + e.InnerException?.ToString());
            }
        }

        /// <summary>
        /// When UserDetail is null, the NullReferenceException is caught and logged like a database
        /// error.
        /// </summary>
        public static void UpdateUserDetail(string content)
        {
            try
            {
                ExecuteNonQuery("UPDATE userdetail set Completed=@content where ID= " + UserDetail.ID, new SQLiteParameter("@content", content));
            }
            catch (Exception e)
            {
                SqliteConn.Close();
                ExtensionMethods.WriteLog(e.Message, "@@ UpdateUserDetail--", e.StackTrace + e.InnerException?.ToString());
            }
        }

        /// <summary>
        /// Builds a command on the shared connection, opens the connection if needed, fills a
        /// DataSet and closes the connection again. It has no catch, so callers close the
        /// connection themselves when it throws. It returns null only when the statement produces
        /// no table.
        /// </summary>
        private static DataTable SQLGet(string sql, params SQLiteParameter[] parameters)
        {
            SQLiteCommand command;
            DataSet ds = new DataSet();
            command = SqliteConn.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddRange(parameters);
            if (command.Connection.State != ConnectionState.Open)
            {
                command.Connection.Open();
            }
            new SQLiteDataAdapter(command).Fill(ds);
            SqliteConn.Close();
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// Passing an explicit empty array binds to the params overload; calling with the string
        /// alone would bind back to this method.
        /// </summary>
        public static void ExecuteNonQuery(string query)
        {
            ExecuteNonQuery(query, new SQLiteParameter[0]);
        }

        /// <summary>
        /// Exceptions propagate to the calling method, whose catch closes the connection and logs
        /// the error.
        /// </summary>
        private static void ExecuteNonQuery(string query, params SQLiteParameter[] parameters)
        {
            SQLiteCommand sqlite_cmd = SqliteConn.CreateCommand();
            sqlite_cmd.CommandText = query;
            sqlite_cmd.Parameters.AddRange(parameters);
            if (sqlite_cmd.Connection.State != ConnectionState.Open)
            {
                sqlite_cmd.Connection.Open();
            }
            sqlite_cmd.ExecuteNonQuery();
            SqliteConn.Close();
        }
    }
}
