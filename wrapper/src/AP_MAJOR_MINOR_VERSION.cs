namespace wrapper
{
    /// <summary>
    /// Major firmware version of an AP; the values match selsavo.AP_MAJOR_VERSION.
    /// </summary>
    public enum AP_MAJOR_VERSION
    {
        VER_MAJOR_UNKNOWN = 0,
        MAJOR_4 = 4,
        MAJOR_5 = 5,
        MAJOR_6 = 6,
        MAJOR_7 = 7,
        MAJOR_8 = 8,
        MAJOR_9 = 9
    }

    /// <summary>
    /// Minor firmware version of an AP; the values match selsavo.AP_MINOR_VERSION.
    /// </summary>
    public enum AP_MINOR_VERSION
    {
        VER_MINOR_UNKNOWN = 0,
        MINOR_3 = 3
    }
}
