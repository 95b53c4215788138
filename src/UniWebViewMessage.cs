using System;
using System.Collections.Generic;
using UnityEngine;

public struct UniWebViewMessage
{
    public string rawMessage { get; private set; } // raw message from UniWebView
    public string scheme { get; private set; } // scheme part for the url: my ://
    public string path { get; private set; } // path for a url: my://hello/world, path will be "hello/world"
    public Dictionary<string, string> args { get; private set; } // Dictionary of query parameter. parameters will be decoded from UTF8 encoded url

    public UniWebViewMessage(string rawMessage)
    {
        this = new UniWebViewMessage();
        this.rawMessage = rawMessage;

        // Without "://" there are fewer than two parts, and every property except rawMessage stays
        // null.
        var messageSet = rawMessage.Split(new string[] { "://" } , StringSplitOptions.None);

        if (messageSet.Length >= 2) {

            scheme = messageSet [0];

            string schemeRemoved = string.Empty;
            for (int i=1; i<messageSet.Length; ++i) {
                schemeRemoved += (i > 1 ? "://" : "") + messageSet[i];
            }

            var messageParts = schemeRemoved.Split ("?" [0]);

            path = messageParts [0].TrimEnd('/');

            args = new Dictionary<string, string> ();
            if (messageParts.Length > 1) {
                // Only the text between the first and second '?' is read as arguments.
                string [] argsSet = messageParts [1].Split ("&" [0]);
                foreach (var arg in argsSet) {
                    string[] argSingle = arg.Split("=" [0]);
                    // Pairs without '=' are skipped, and a repeated key keeps its last value. Only
                    // the value is unescaped, and text after a second '=' is dropped.
                    if (argSingle.Length > 1) {
                        args[argSingle[0]] = WWW.UnEscapeURL(argSingle[1]);
                    }
                }
            }

        } else {
            Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: "+rawMessage);
        }
    }
}
