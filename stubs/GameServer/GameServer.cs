// Stand-in for the game server (not here): listens on 127.0.0.1, logs each request, answers the ones whose replies the client's jobs wait for,
// and lets its owner (a test, the example) push a server message. Frames are those of the client's CNetWork: body length, opcode, protobuf body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using net_protocol;

public class GameServer
{
    TcpListener m_Listener;
    List<NetworkStream> m_Clients = new List<NetworkStream>();
    List<KeyValuePair<int, byte[]>> m_Requests = new List<KeyValuePair<int, byte[]>>();
    List<long> m_InvitedIds = new List<long>();

    /// <summary>
    /// The role, opened battles and last battle that register and quick login answer with; its
    /// owner sets them before the client logs in.
    /// </summary>
    public S2CLogin Login = new S2CLogin();

    /// <summary>
    /// Starts listening on 127.0.0.1 at that port; 0 picks a free one.
    /// </summary>
    public GameServer(int port)
    {
        m_Listener = new TcpListener(IPAddress.Loopback, port);
        m_Listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public int Port
    {
        get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
    }

    public void Stop()
    {
        m_Listener.Stop();
        lock (m_Clients)
        {
            foreach (NetworkStream client in m_Clients)
            {
                client.Close();
            }
        }
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                NetworkStream client = m_Listener.AcceptTcpClient().GetStream();
                lock (m_Clients)
                {
                    m_Clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException)
        {
        }
    }

    void Serve(NetworkStream client)
    {
        BinaryReader reader = new BinaryReader(client);
        try
        {
            while (true)
            {
                int length = reader.ReadInt32();
                int opcode = reader.ReadInt32();
                byte[] body = reader.ReadBytes(length);
                Console.WriteLine("GameServer: request " + opcode);
                lock (m_Requests)
                {
                    m_Requests.Add(new KeyValuePair<int, byte[]>(opcode, body));
                }
                Answer(client, opcode, body);
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        lock (m_Clients)
        {
            m_Clients.Remove(client);
        }
    }

    void Answer(NetworkStream client, int opcode, byte[] body)
    {
        if (opcode == NetOpcodes_C2SEnum.C2S_CREATE_USER || opcode == NetOpcodes_C2SEnum.C2S_CREATE_DEVICE_PASSPORT)
        {
            Send(client, NetOpcodes_S2CEnum.S2C_LOGIN, Login);
        }
        else if (opcode == NetOpcodes_C2SEnum.C2S_BIND_DEVICE_PASSPORT)
        {
            Send(client, NetOpcodes_S2CEnum.S2C_BIND_DEVICE_PASSPORT, new S2CResult());
        }
        else if (opcode == NetOpcodes_C2SEnum.C2S_CHANGE_PWD)
        {
            Send(client, NetOpcodes_S2CEnum.S2C_CHANGE_PWD, new S2CResult());
        }
        else if (opcode == NetOpcodes_C2SEnum.C2S_SCENE_BATTLE_AWARD)
        {
            C2SSceneBattleAward request = ProtoBuf.Serializer.Deserialize<C2SSceneBattleAward>(new MemoryStream(body));
            Send(client, NetOpcodes_S2CEnum.S2C_SCENE_BATTLE_AWARD, new S2CSceneBattleAward { battle_id = request.battle_id });
        }
        else if (opcode == NetOpcodes_C2SEnum.C2S_SNS_SEND)
        {
            m_InvitedIds.Add(ProtoBuf.Serializer.Deserialize<C2SSnsSend>(new MemoryStream(body)).friend_id);
        }
        else if (opcode == NetOpcodes_C2SEnum.C2S_SNS_INIT)
        {
            Send(client, NetOpcodes_S2CEnum.S2C_SNS_INIT, new S2CSnsInvite { sended_user_ids = new List<long>(m_InvitedIds) });
        }
    }

    /// <summary>
    /// Sends a server message to every connected client, waiting up to a second for one to be
    /// there; a null message has an empty body.
    /// </summary>
    public void Push(int opcode, object message)
    {
        for (int i = 0; i < 200 && m_Clients.Count == 0; ++i)
        {
            Thread.Sleep(5);
        }
        lock (m_Clients)
        {
            foreach (NetworkStream client in m_Clients.ToArray())
            {
                try
                {
                    Send(client, opcode, message);
                }
                catch (IOException)
                {
                    m_Clients.Remove(client);
                }
            }
        }
    }

    void Send(NetworkStream client, int opcode, object message)
    {
        MemoryStream body = new MemoryStream();
        if (message != null)
        {
            ProtoBuf.Serializer.NonGeneric.Serialize(body, message);
        }
        MemoryStream frame = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(frame);
        writer.Write((int)body.Length);
        writer.Write(opcode);
        writer.Write(body.ToArray());
        lock (client)
        {
            client.Write(frame.ToArray(), 0, (int)frame.Length);
        }
    }

    public void ClearRequests()
    {
        lock (m_Requests)
        {
            m_Requests.Clear();
        }
    }

    /// <summary>
    /// The body of the first request with that opcode read since the last call for it, waiting
    /// up to timeoutMs; null when none came.
    /// </summary>
    public byte[] WaitRequest(int opcode, int timeoutMs)
    {
        DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        do
        {
            lock (m_Requests)
            {
                int at = m_Requests.FindIndex(r => r.Key == opcode);
                if (at >= 0)
                {
                    byte[] body = m_Requests[at].Value;
                    m_Requests.RemoveAt(at);
                    return body;
                }
            }
            Thread.Sleep(5);
        }
        while (DateTime.UtcNow < end);
        return null;
    }
}
