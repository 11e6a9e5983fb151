using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// One stand-in game server for the whole run, the client connected to it, and scene pieces.
/// </summary>
public static class Helpers
{
    static GameServer s_Server;

    public static GameServer Server
    {
        get
        {
            if (s_Server == null)
            {
                s_Server = new GameServer(0);
                GameDefine.ServerPort = s_Server.Port;
            }
            if (!Client.NetWork.IsConnected())
            {
                Singleton<Client>.Instance.Init();
                // Once the server has read from the new connection, its pushes reach it.
                Client.NetWork.SendNetEmptyMessage(0);
                s_Server.WaitRequest(0, 2000);
            }
            s_Server.ClearRequests();
            return s_Server;
        }
    }

    /// <summary>
    /// Runs frames (the hall's Client.Update among them) until the condition holds, at most 2 s.
    /// </summary>
    public static bool Pump(Func<bool> until)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!until() && watch.ElapsedMilliseconds < 2000)
        {
            Singleton<Client>.Instance.Update();
            EngineHost.RunFrame(0.02f);
            Thread.Sleep(2);
        }
        return until();
    }

    public static T Request<T>(int opcode)
    {
        byte[] body = s_Server.WaitRequest(opcode, 2000);
        Assert.NotNull(body);
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(body));
    }

    public static UILabel Label(string name, string text, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        UILabel label = go.AddComponent<UILabel>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// The centre tip label that Client.DoTishiCentre writes to.
    /// </summary>
    public static UILabel Tip()
    {
        GameObject go = GameObject.Find("TishiCentre");
        return go != null ? go.GetComponent<UILabel>() : Label("TishiCentre", string.Empty);
    }
}
