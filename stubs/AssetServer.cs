// Stand-in for the game's asset server: serves the files of a folder over HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Threading;

public class AssetServer
{
    private HttpListener m_listener = new HttpListener();
    private string m_folder;

    public AssetServer(string folder, int port)
    {
        m_folder = folder;
        m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        m_listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = m_listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                string path = Path.Combine(m_folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
                if (File.Exists(path))
                {
                    byte[] bytes = File.ReadAllBytes(path);
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
            catch (Exception)
            {
                // The listener was stopped while answering.
            }
        }
    }

    public void Stop()
    {
        m_listener.Close();
    }
}
