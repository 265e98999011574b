/*
 * Tests what a first start finds in the database made from the shipped script: no registration,
 * empty user and language settings, a font size in range, 43 chapters and at least 40 essays.
 * ReadData fills the static LessonList.Lessons, so the constructor clears it before each test;
 * together with the per-test database, this keeps counts from building up across tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using TorvaLio.Core;
using TorvaLio.utility;
using Xunit;

namespace TorvaLio.Tests
{
    public class StartAndLessonsTests : DatabaseTest
    {
        public StartAndLessonsTests()
        {
            // ReadData adds to the static list without clearing it.
            LessonList.Lessons.Clear();
        }

        [Fact]
        public void FirstStartGivesATrialWithDefaultSettingsAndTheLessons()
        {
            // What Splash and App read after the database is made.
            Assert.Null(Database.GetRegistration());
            // An empty UserInfo means nothing has been saved from the payment page yet.
            Assert.Equal("", Database.GetSetting(AllSetting.UserInfo.ToString()));
            Assert.Equal("", Database.GetSetting(AllSetting.OnEnglishUI.ToString()));
            // The script seeds a font size; only its range is fixed here.
            Assert.InRange(Convert.ToInt32(Database.GetSetting(AllSetting.FontSize.ToString())), 16, 29);

            Database.ReadData();

            // 3 chapters in lesson 1 plus 5 in each of lessons 2 to 9: 3 + 8 × 5 = 43.
            Assert.Equal(43, LessonList.Lessons.Count);
            // The script makes the tables once: run again, it fails and leaves the connection closed.
            Assert.Throws<SQLiteException>(() => GlobalDatabase.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "241H_ini.sql"))));
            Assert.Equal(ConnectionState.Closed, GlobalDatabase.SqliteConn.State);
        }

        [Fact]
        public void ReadDataGivesEveryChapterThatTheLessonsPageBindsAndLeavesTheEssaysOut()
        {
            Database.ReadData();

            // Expected (lesson, chapter) pairs in ID order: 1.1 to 1.3, then 2.1 through 9.5.
            var chapters = new List<(int, string)> { (1, "1.1"), (1, "1.2"), (1, "1.3") };
            for (int lesson = 2; lesson <= 9; lesson++)
                for (int chapter = 1; chapter <= 5; chapter++)
                    chapters.Add((lesson, lesson + "." + chapter));
            // Ordering by ID must give exactly this sequence, so IDs follow reading order.
            Assert.Equal(chapters, LessonList.Lessons.OrderBy(o => o.ID).Select(o => (o.Lesson, o.Chapter)));
            Assert.All(LessonList.Lessons, o => Assert.False(string.IsNullOrEmpty(o.Name)));
            Assert.Contains(LessonList.Lessons, o => o.ContentType == "C");
            Assert.Contains(LessonList.Lessons, o => o.ContentType == "W");
            // IDs 1 to 13 are lessons 1 to 3: a trial's Next stops after ID 13.
            Assert.Equal(Enumerable.Range(1, 43), LessonList.Lessons.Select(o => o.ID).OrderBy(o => o));
            Assert.All(LessonList.Lessons.Where(o => o.ID <= 13), o => Assert.InRange(o.Lesson, 1, 3));
            Assert.All(LessonList.Lessons.Where(o => o.ID > 13), o => Assert.InRange(o.Lesson, 4, 9));
        }

        [Fact]
        public void EveryChapterAndEssayBeginsWithTheStartSpaceAndCanBeTypedKeyByKey()
        {
            Database.ReadData();
            // Chapters come from ReadData, essays from GetStories with no ID.
            var texts = LessonList.Lessons.Concat(Database.GetStories()).Select(o => o.Content).ToList();

            Assert.All(texts, content =>
            {
                Assert.StartsWith(" ", content);
                // The Workbook looks up the key of each next character in NextCharValue.
                Assert.All(content, c => Assert.Contains(c.ToString(), Constant.NextCharValue.Values));
            });
        }

        [Fact]
        public void AtLeastFortyBuiltInEssaysEachLongerThanTheListShows()
        {
            // Without an ID, GetStories returns only the essays: lesson 10, no chapter, type P.
            var essays = Database.GetStories();

            Assert.True(essays.Count >= 40);
            Assert.All(essays, o =>
            {
                Assert.Equal(10, o.Lesson);
                Assert.True(string.IsNullOrEmpty(o.Chapter));
                Assert.Equal("P", o.ContentType);
                // Each essay has at least 50 characters of content.
                Assert.True(o.Content.Length >= 50);
            });
        }
    }
}
