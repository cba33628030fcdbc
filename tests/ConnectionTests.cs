/*
 * Points Conexion and NET at a small HTTP listener on a free loopback port and counts the requests
 * it gets, which shows when and how often each component checks its address. A reachable case uses
 * a running Server, and an unreachable one uses a port that was free a moment before and has no
 * listener. Host.Run and Host.Frame advance the components between the asserts.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>The connection check against a small HTTP listener on this machine.</summary>
public class ConnectionTests : World
{
    /// <summary>
    /// Binding to port 0 lets the operating system choose a free port, and the listener is stopped
    /// at once so that only the number is kept for later use.
    /// </summary>
    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>
    /// Answers each request with an empty 200 on a background task, counting requests with
    /// Interlocked because the count is read from the test thread.
    /// </summary>
    sealed class Server : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string Url = $"http://127.0.0.1:{FreePort()}/";
        public int Requests;

        public Server()
        {
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                    try
                    {
                        // GetContext blocks until a request comes in, and Dispose closes the
                        // listener, which makes this call throw so that the catch ends the task.
                        var c = listener.GetContext();
                        Interlocked.Increment(ref Requests);
                        c.Response.StatusCode = 200;
                        c.Response.Close();
                    }
                    catch (Exception) { return; }
            });
        }

        public void Dispose() => listener.Close();
    }

    /// <summary>
    /// bot and ConMSG start inactive, so the asserts can see which one the check switched on, and
    /// inGame sets Juego.
    /// </summary>
    static Conexion Checker(string url, bool inGame)
    {
        var c = Make("Conexion").AddComponent<Conexion>();
        (c.bot, c.ConMSG, c.Direccion, c.Juego) = (Make("bot", active: false), Make("ConMSG", active: false), url, inGame);
        return c;
    }

    [Fact]
    public void AReachableServerShowsTheBotAndIsCheckedAgainOnItsTimer()
    {
        using var server = new Server();
        var menu = Checker(server.Url, inGame: false);
        // After 0.6 s exactly one request is expected, and a further 1.1 s is expected to bring
        // the second one from the menu checker's timer.
        Host.Run(0.6f);
        Assert.True(Conexion.NETs);
        Assert.True(menu.bot.activeSelf);
        Assert.False(menu.ConMSG.activeSelf);
        Assert.Equal(1, server.Requests);
        Host.Run(1.1f);
        Assert.Equal(2, server.Requests);

        // With the menu checker destroyed, the count going from 2 to only 3 over the next 3 s is
        // what the new in-game checker is expected to add.
        UnityEngine.Object.Destroy(menu.gameObject);
        Checker(server.Url, inGame: true);
        Host.Run(3);
        Assert.Equal(3, server.Requests);
    }

    [Fact]
    public void AnUnreachableServerShowsTheMessageAndConectChecksAtOnce()
    {
        var c = Checker($"http://127.0.0.1:{FreePort()}/", inGame: true);
        Host.Run(0.6f);
        Assert.False(Conexion.NETs);
        Assert.False(c.bot.activeSelf);
        Assert.True(c.ConMSG.activeSelf);

        using var server = new Server();
        c.Direccion = server.Url;
        // Direccion now names a live server, and one frame after the Conect click NETs and the bot
        // are expected to be on already, without waiting for a timer.
        Host.Click("Conexion", "Conect");
        Host.Frame();
        Assert.True(Conexion.NETs);
        Assert.True(c.bot.activeSelf);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void NetShowsTheListOnceItsRequestEnds(bool reachable)
    {
        using var server = new Server();
        var net = Make("NET").AddComponent<NET>();
        net.FTPList = Make("FTPList", active: false);
        net.Direccion = reachable ? server.Url : $"http://127.0.0.1:{FreePort()}/";
        Host.Frame();
        // Polls for up to 500 rounds of a 10 ms sleep and a frame, about 5 s in all, and stops as
        // soon as FTPList turns on.
        for (int i = 0; i < 500 && !net.FTPList.activeSelf; i++) { Thread.Sleep(10); Host.Frame(); }
        Assert.True(net.FTPList.activeSelf);
        // The unreachable case must not touch the live server, so the request count shows which
        // address NET used.
        Assert.Equal(reachable ? 1 : 0, server.Requests);
    }
}
