namespace Assets.MonkeyScript
{
    /// <summary>
    /// Static state only; OfflineGamePrice stays null until some code assigns it.
    /// </summary>
    public class MonkeyGameLog
    {
        // the price of removing the ads, brought by sign-in
        public static string OfflineGamePrice;
    }
}
