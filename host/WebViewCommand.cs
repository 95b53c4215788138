// webview URL: the message that the web view plug-in makes when a page calls the app.
using System;
using System.Collections.Generic;
using System.Linq;

public static class WebViewCommand
{
    [HostCommand("webview")]
    public static void WebView(string[] args)
    {
        // With no argument the message is built from an empty string.
        var message = new UniWebViewMessage(args.Length > 0 ? args[0] : "");
        Console.WriteLine("scheme: " + message.scheme);
        Console.WriteLine("path: " + message.path);
        // A message with null args is treated as having no arguments.
        var arguments = message.args ?? new Dictionary<string, string>();
        Console.WriteLine("arguments: " + string.Join(", ", arguments.Select(a => a.Key + "=" + a.Value)));
        // A missing key or a non-integer value gives 0. For example, "top=abc" yields 0 for top.
        int Arg(string key) { string v; int n; return arguments.TryGetValue(key, out v) && int.TryParse(v, out n) ? n : 0; }
        var insets = new UniWebViewEdgeInsets(Arg("top"), Arg("left"), Arg("bottom"), Arg("right"));
        Console.WriteLine("insets " + (insets == new UniWebViewEdgeInsets(0, 0, 0, 0) ? "equal" : "differ from") + " (0,0,0,0)");
    }
}
