/*
 * Database tests for settings and registration, each on a fresh database: saving, replacing and
 * reading settings, the font size row, refusal of keys that do not verify, and the single
 * registration row.
 */
using System;
using TorvaLio.Core;
using TorvaLio.utility;
using Xunit;

namespace TorvaLio.Tests
{
    public class SettingsAndRegistrationTests : DatabaseTest
    {
        [Fact]
        public void PracticeTimesAndTheEnglishInterfaceAreSavedAndShownAgain()
        {
            // A setting never saved reads as an empty string, not null.
            Assert.Equal("", Database.GetSetting(AllSetting.CharPractice.ToString()));

            Database.SaveSetting(AllSetting.CharPractice, "3");
            Database.SaveSetting(AllSetting.OnEnglishUI, "True");
            // Saving CharPractice a second time replaces its value instead of adding a row.
            Database.SaveSetting(AllSetting.CharPractice, "10");

            Assert.Equal("10", Database.GetSetting(AllSetting.CharPractice.ToString()));
            Assert.True(Convert.ToBoolean(Database.GetSetting(AllSetting.OnEnglishUI.ToString())));
            // One row a setting, its ID the enum's number.
            Assert.Equal(3, Count("Setting"));
            // UpdateSettingData takes the numeric row ID, here the enum value cast to int.
            Database.UpdateSettingData((int)AllSetting.CharPractice, "2");
            Assert.Equal("2", Database.GetSetting(AllSetting.CharPractice.ToString()));
            // A time saved empty, with no time chosen, takes the next time saved.
            Database.SaveSetting(AllSetting.EssayPractice, "");
            Database.SaveSetting(AllSetting.EssayPractice, "5");
            Assert.Equal("5", Database.GetSetting(AllSetting.EssayPractice.ToString()));
        }

        [Fact]
        public void TheFontSizeIsKeptInRowOne()
        {
            // IncreaseFontSize and DecreaseFontSize write row 1 and read the FontSize setting.
            Database.UpdateSettingData(1, "21");

            // Row 1 is read back as the FontSize setting.
            Assert.Equal("21", Database.GetSetting(AllSetting.FontSize.ToString()));
        }

        [Fact]
        public void AKeyThatDoesNotVerifyIsRefused()
        {
            const string serialNo = "PF2B7XQ1BFEBFBFF000906EA";

            // Any text that does not verify against the serial number gives AccessType.None.
            Assert.Equal(AccessType.None, "not-a-key".VerifyMd5Hash(serialNo, Constant.replacer));
            // The unique key that Registration shows is not a key itself.
            Assert.Equal(AccessType.None, serialNo.CustomEncode(Constant.replacer).VerifyMd5Hash(serialNo, Constant.replacer));
        }

        [Fact]
        public void SaveDataRegistrationKeepsOneRowWhichGetRegistrationReads()
        {
            Database.SaveDataRegistration("system-1", "refused-key-1");
            // The second save replaces the first, so GetRegistration reads the later key.
            Database.SaveDataRegistration("system-2", "refused-key-2");

            Assert.Equal(1, Count("systeminfo"));
            Assert.Equal("refused-key-2", Database.GetRegistration().UserKey);
            Database.DeleteRegistration();
            // After deletion GetRegistration returns null, as it does on a first start.
            Assert.Null(Database.GetRegistration());
        }
    }
}
