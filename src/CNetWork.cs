/*
 * Wraps one TcpClient connection to the game server and turns messages into length-prefixed frames
 * and back. Sending serialises the message with protobuf, then writes the body length, the opcode
 * and the body in a single write. Receiving drains whatever bytes are ready into a buffer, cuts
 * out every complete frame, and keeps a trailing partial frame for the next call. Client.Update
 * polls Receive and dispatches the frames by opcode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// 与游戏服务器的连接。每一帧：4 字节消息体长度，4 字节消息号(小端)，再是 protobuf 消息体
/// </summary>
public class CNetWork
{
    TcpClient m_Client;
    NetworkStream m_Stream;
    /// <summary>
    /// Bytes already read that do not yet form a whole frame; Close empties it so a new connection
    /// starts clean.
    /// </summary>
    MemoryStream m_Received = new MemoryStream();

    public void Connect(string host, int port)
    {
        Close();
        try
        {
            m_Client = new TcpClient(host, port);
            m_Stream = m_Client.GetStream();
        }
        catch (SocketException e)
        {
            Debug.Log("Connect " + host + ":" + port + " failed: " + e.Message);
            // A failed connect leaves no client, so IsConnected is false and later sends are
            // logged and dropped.
            m_Client = null;
        }
    }

    public void Close()
    {
        if (m_Client != null)
        {
            m_Client.Close();
            m_Client = null;
        }
        m_Received.SetLength(0);
    }

    public bool IsConnected()
    {
        return m_Client != null && m_Client.Connected;
    }

    public void SendNetEmptyMessage(int opcode)
    {
        SendFrame(opcode, new byte[0]);
    }

    public void SendNetMessage<T>(int opcode, T msg)
    {
        MemoryStream body = new MemoryStream();
        ProtoBuf.Serializer.Serialize(body, msg);
        SendFrame(opcode, body.ToArray());
    }

    void SendFrame(int opcode, byte[] body)
    {
        if (!IsConnected())
        {
            Debug.Log("Not connected, message " + opcode + " not sent");
            return;
        }
        byte[] frame = new byte[8 + body.Length];
        // BitConverter uses the machine's byte order: a 3-byte body under opcode 7 goes out as 03
        // 00 00 00, then 07 00 00 00, then the body.
        BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
        BitConverter.GetBytes(opcode).CopyTo(frame, 4);
        body.CopyTo(frame, 8);
        m_Stream.Write(frame, 0, frame.Length);
    }

    /// <summary>
    /// The whole frames the server has sent since the last call, without waiting.
    /// </summary>
    public List<KeyValuePair<int, byte[]>> Receive()
    {
        List<KeyValuePair<int, byte[]>> frames = new List<KeyValuePair<int, byte[]>>();
        if (!IsConnected())
        {
            return frames;
        }
        byte[] chunk = new byte[4096];
        // DataAvailable keeps this from blocking: only bytes that have already arrived are read.
        while (m_Stream.DataAvailable)
        {
            m_Received.Write(chunk, 0, m_Stream.Read(chunk, 0, chunk.Length));
        }
        byte[] data = m_Received.ToArray();
        int at = 0;
        // A frame is taken only when its 8-byte header and whole body are buffered: 20 bytes
        // holding a 5-byte frame (13 bytes) plus 7 bytes of the next yield one frame and keep 7
        // bytes.
        while (data.Length - at >= 8 && data.Length - at - 8 >= BitConverter.ToInt32(data, at))
        {
            int length = BitConverter.ToInt32(data, at);
            byte[] body = new byte[length];
            Array.Copy(data, at + 8, body, 0, length);
            frames.Add(new KeyValuePair<int, byte[]>(BitConverter.ToInt32(data, at + 4), body));
            at += 8 + length;
        }
        // The buffer is rebuilt from the unused tail so the next call appends after it.
        m_Received.SetLength(0);
        m_Received.Write(data, at, data.Length - at);
        return frames;
    }
}
