/*
 * Tests users and user-written essays on a fresh database: adding a user and finding them by name,
 * recording completed chapters for the chosen user only, and the full save, update and delete
 * cycle of an essay.
 */
using System.Linq;
using TorvaLio.Core;
using Xunit;

namespace TorvaLio.Tests
{
    public class UsersAndEssaysTests : DatabaseTest
    {
        [Fact]
        public void ANewUserIsFoundByNameAndListed()
        {
            // A new user starts with an empty Completed string.
            Database.SaveUserDetail(new UserDetail { Name = "रवि" });

            UserDetail user = Database.GetUserInfo("रवि");
            // GetUserInfoList fills the static UsersDetail instead of returning a list.
            Database.GetUserInfoList();

            Assert.Equal("", user.Completed);
            Assert.Contains(GlobalDatabase.UsersDetail, o => o.ID == user.ID && o.Name == "रवि");
            // An unknown name gives null.
            Assert.Null(Database.GetUserInfo("कोई नहीं"));
        }

        [Fact]
        public void UpdateUserDetailKeepsTheCompletedChaptersOfTheChosenUserOnly()
        {
            Database.SaveUserDetail(new UserDetail { Name = "अमित" });
            Database.SaveUserDetail(new UserDetail { Name = "सीमा" });
            // UpdateUserDetail writes to the user held in GlobalDatabase.UserDetail, so it must be
            // set first.
            GlobalDatabase.UserDetail = Database.GetUserInfo("अमित");

            // Completed chapters are kept as one comma-separated string of chapter keys.
            Database.UpdateUserDetail("Lesson1_Row1_C1,Lesson2_Row3_C1");

            Assert.Equal("Lesson1_Row1_C1,Lesson2_Row3_C1", Database.GetUserInfo("अमित").Completed);
            // The Lessons page and the next time-over read the chosen user in memory.
            Assert.Equal("Lesson1_Row1_C1,Lesson2_Row3_C1", GlobalDatabase.UserDetail.Completed);
            Assert.Equal("", Database.GetUserInfo("सीमा").Completed);
        }

        [Fact]
        public void AnEssayIsSavedAfterTheBuiltInOnesThenUpdatedAndDeleted()
        {
            // Starts with a space like the built-in texts; 40 repeats make it long.
            string content = " " + string.Concat(Enumerable.Repeat("कमल ", 40));

            // Saving and updating return an empty string on success.
            Assert.Equal("", Database.SaveLessonData("मेरा निबंध", content));
            var essays = Database.GetStories();
            // Found by name, since SaveLessonData does not return the new ID.
            int index = essays.FindIndex(o => o.Name == "मेरा निबंध");
            int id = essays[index].ID;

            // The essay list opens only entries after the first 40 for editing.
            Assert.True(index >= 40);
            Assert.Equal(10, essays[index].Lesson);
            Assert.Equal(content, Database.GetStories(id).Single().Content);

            Assert.Equal("", Database.UpdateLessonData("नया नाम", content + "नया", id));
            var updated = Database.GetStories(id).Single();
            Assert.Equal("नया नाम", updated.Name);
            Assert.Equal(content + "नया", updated.Content);

            Database.DeleteLessonStory(id);
            Assert.Empty(Database.GetStories(id));
            // Deleting removes exactly one essay.
            Assert.Equal(essays.Count - 1, Database.GetStories().Count);
        }
    }
}
