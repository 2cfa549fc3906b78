namespace ZalroLio.Data.Enums
{
    /// <summary>
    /// ISO 4217 numeric currency codes, sent to the terminal as numbers.
    /// </summary>
    public enum CurrencyEnum
    {
        HRK = 191
    }
}
