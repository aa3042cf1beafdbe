namespace LDS3000RC
{
    /// <summary>
    /// Size of the leak-rate digits on the main screen (FormMain.show_digits).
    /// </summary>
    public enum DIGITS_SIZE
    {
        SMALL_DIGITS,
        BIG_DIGITS,
    }
}
