namespace EEGame
{
    public class Globals
    {
        public static readonly Globals Instance = new Globals();

        // where the pay server's answers arrive
        public readonly CYReceiver MCYReceiver = new CYReceiver();
    }
}
