/*
 * Tests lesson sync from an XML file and the loading of interface texts. WriteFeed writes a
 * one-row NewDataSet file to a per-instance temp path, and each test hands it to SyncData. That
 * call updates the row with the same ID only when the stored SyncDate is more than 30 days old or
 * the sync is manual, and then records today's date. The language test inserts rows straight into
 * LanguageContent and checks which column GetLanguageContent copies into GlobalCons.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using TorvaLio.Core;
using Xunit;

namespace TorvaLio.Tests
{
    public class SyncAndLanguageContentTests : DatabaseTest
    {
        /// <summary>
        /// A fresh name for each test instance, so tests never share a feed file.
        /// </summary>
        private readonly string _feed = Path.Combine(Path.GetTempPath(), "torvalio-feed-" + Guid.NewGuid().ToString("N") + ".xml");

        private string WriteFeed(string name)
        {
            // Only the Name varies between calls, so each sync shows in that one field; ID 1 is
            // chapter 1.1.
            File.WriteAllText(_feed, "<NewDataSet><Row><ID>1</ID><Name>" + name + "</Name><Lesson>1</Lesson><Chapter>1.1</Chapter>" +
                "<Content> प र</Content><TotalTime>7</TotalTime><ContentType>C</ContentType></Row></NewDataSet>");
            return _feed;
        }

        [Fact]
        public void SyncDataUpdatesTheLessonRowsAndTheSyncDate()
        {
            Database.SyncData(WriteFeed("नया अभ्यास"));

            // With an ID, GetStories returns just that row.
            var lesson = Database.GetStories(1).Single();
            Assert.Equal("नया अभ्यास", lesson.Name);
            Assert.Equal(7, lesson.TotalTime);
            // SyncDate is stored as ddMMyyyy, the form GetDifferenceInDays accepts.
            Assert.Equal(DateTime.Now.ToString("ddMMyyyy"), Database.GetSetting(AllSetting.SyncDate.ToString()));
            File.Delete(_feed);
        }

        [Fact]
        public void WithinThirtyDaysSyncDataDoesNothingUnlessAskedByHand()
        {
            // Exactly 30 days old still counts as recent, so the automatic sync skips.
            Database.SaveSetting(AllSetting.SyncDate, DateTime.Now.AddDays(-30).ToString("ddMMyyyy"));
            Database.SyncData(WriteFeed("पहला"));
            Assert.NotEqual("पहला", Database.GetStories(1).Single().Name);

            // A manual sync ignores the date.
            Database.SyncData(WriteFeed("दूसरा"), isManualSync: true);
            Assert.Equal("दूसरा", Database.GetStories(1).Single().Name);

            // 31 days is past the limit, so an automatic sync runs.
            Database.SaveSetting(AllSetting.SyncDate, DateTime.Now.AddDays(-31).ToString("ddMMyyyy"));
            Database.SyncData(WriteFeed("तीसरा"));
            Assert.Equal("तीसरा", Database.GetStories(1).Single().Name);
            File.Delete(_feed);
        }

        [Fact]
        public void GetLanguageContentFillsGlobalConsByKeyAndFallsBackToTheNativeText()
        {
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                connection.Open();
                var insert = new SQLiteCommand("INSERT INTO LanguageContent(ID, Key, English, NativeLanguage) VALUES (@ID, @Key, @English, @Native)", connection);
                // Three cases: both texts present, an empty English text, and a key with no
                // matching GlobalCons member.
                foreach (var row in new[] { (1, "EXIT_BTN", "Exit", "बाहर"), (2, "PRINT_BTN", "", "प्रिंट"), (3, "NO_SUCH_TEXT", "x", "y") })
                {
                    insert.Parameters.Clear();
                    insert.Parameters.AddWithValue("@ID", row.Item1);
                    insert.Parameters.AddWithValue("@Key", row.Item2);
                    insert.Parameters.AddWithValue("@English", row.Item3);
                    insert.Parameters.AddWithValue("@Native", row.Item4);
                    insert.ExecuteNonQuery();
                }
            }

            try
            {
                // With IsEnglishOn false, the native text is used.
                Database.GetLanguageContent();
                Assert.Equal("बाहर", GlobalCons.EXIT_BTN);

                GlobalVariable.IsEnglishOn = true;
                Database.GetLanguageContent();
                Assert.Equal("Exit", GlobalCons.EXIT_BTN);
                // An empty English text falls back to the native one.
                Assert.Equal("प्रिंट", GlobalCons.PRINT_BTN);
            }
            finally
            {
                // IsEnglishOn is static; restoring it keeps later tests on the native texts.
                GlobalVariable.IsEnglishOn = false;
            }
        }
    }
}
