namespace ZalroLio.Data.Enums
{
    /// <summary>
    /// Language of the terminal's prompts, sent as two digits.
    /// </summary>
    public enum LanguageEnum
    {
        CRO = 56
    }
}
