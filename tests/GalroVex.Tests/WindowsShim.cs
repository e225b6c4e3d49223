// Test-only shim for the two WPF members that the non-WPF sources call; WPF itself can't load here.
namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; set; }
        public int ShutdownCalls { get; private set; }
        public void Shutdown() { ShutdownCalls++; }
    }

    public static class MessageBox
    {
        public static void Show(string text) { }
    }
}
