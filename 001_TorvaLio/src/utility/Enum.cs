namespace TorvaLio.utility
{
    public enum AccessType : int
    {
        Individual = 0,
        Commercial = 1,
        None = 2
    }

    /// <summary>
    /// Each value is also the ID of its row in the Setting table.
    /// </summary>
    public enum AllSetting
    {
        FontSize = 1, UserInfo = 2, Music = 3, Culture = 4, KeyBoard = 5, CharPractice = 6, WordPractice = 7, EssayPractice = 8, OnEnglishUI = 9
    }
}
