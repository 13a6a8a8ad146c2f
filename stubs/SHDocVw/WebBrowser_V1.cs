// Stand-in for the Internet Explorer control's interop types (SHDocVw), NOT Microsoft's: Mono has
// no IE, so WebBrowser.ActiveXInstance is null there and nothing ever raises these events.
namespace SHDocVw
{
    public delegate void DWebBrowserEvents_NewWindowEventHandler(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Processed);

    /// <summary>The IE3-style browser interface whose NewWindow event reports a popup request.</summary>
    public interface WebBrowser_V1
    {
        event DWebBrowserEvents_NewWindowEventHandler NewWindow;
    }
}
