namespace Undying.Enums {
    /// <summary>
    /// フェスティバルDLCの種類。
    /// </summary>
    public enum FestivalDlc {
        Halloween,
    }
}
