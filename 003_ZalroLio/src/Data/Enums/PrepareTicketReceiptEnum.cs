namespace ZalroLio.Data.Enums
{
    /// <summary>
    /// Where the terminal prints the receipt.
    /// </summary>
    public enum PrepareTicketReceiptEnum
    {
        PrintAllOnPOS = 1
    }
}
