// 替身：游戏的账号服务器和游戏服务器（本项目没有服务器端）。只在 127.0.0.1 上听，不校验密码：
// 账号端口收到登录请求（2,2）就打印用户和密码，回复游戏端口的地址（2,1）；
// 游戏端口有连接时发一个心跳（1,1）和一条脚本消息（3,1，正文一个字符串）。收到的每条消息都打印出来。
// 用法：dotnet run --project stubs/Server -- <账号端口>
using System;
using System.Buffers.Binary;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// 线上一条消息是 [int32 小端 长度 n][n 字节：第一消息号、第二消息号、正文]；
/// 正文同 LYBSerializerIn/Out：字符串 [int32 字节数][UTF-8]，数字小端原宽度
/// </summary>
public static class Program
{
    private static ushort gamePort;

    public static void Main(string[] args)
    {
        TcpListener account = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        TcpListener game = new TcpListener(IPAddress.Loopback, 0);
        account.Start();
        game.Start();
        gamePort = (ushort)((IPEndPoint)game.LocalEndpoint).Port;
        Console.WriteLine("账号服务器 127.0.0.1:" + args[0] + "，游戏服务器 127.0.0.1:" + gamePort);
        new Thread(() => Accept(game, "游戏服务器")) { IsBackground = true }.Start();
        Accept(account, "账号服务器");
    }

    /// <summary>接受连接，每条连接一个线程</summary>
    private static void Accept(TcpListener listener, string name)
    {
        while (true)
        {
            NetworkStream stream = listener.AcceptTcpClient().GetStream();
            new Thread(() => Serve(stream, name)) { IsBackground = true }.Start();
        }
    }

    /// <summary>一条连接：游戏服务器先发心跳和脚本消息；打印收到的每条消息，账号服务器回复登录请求</summary>
    private static void Serve(NetworkStream stream, string name)
    {
        Console.WriteLine(name + "：有连接");
        try
        {
            if (name == "游戏服务器")
            {
                Send(stream, 1, 1, w => w.Write(1234));
                Send(stream, 3, 1, w => WriteString(w, "你好，这里是替身服务器"));
            }
            byte[] head = new byte[4];
            while (true)
            {
                stream.ReadExactly(head, 0, 4);
                byte[] data = new byte[BinaryPrimitives.ReadInt32LittleEndian(head)];
                stream.ReadExactly(data, 0, data.Length);
                Console.WriteLine(name + " 收到 " + data[0] + "," + data[1] + " 正文 " + Convert.ToHexString(data, 2, data.Length - 2));
                if (name == "账号服务器" && data[0] == 2 && data[1] == 2)
                {
                    BinaryReader r = new BinaryReader(new MemoryStream(data, 2, data.Length - 2));
                    Console.WriteLine("登录：用户 " + ReadString(r) + "，密码 " + ReadString(r));
                    Send(stream, 2, 1, w => { WriteString(w, "127.0.0.1"); w.Write(gamePort); });
                }
            }
        }
        catch (IOException e)
        {
            Console.WriteLine(name + "：连接断开 " + e.Message);
        }
    }

    /// <summary>发一条消息，正文由 body 写</summary>
    private static void Send(NetworkStream stream, byte firstID, byte secondID, Action<BinaryWriter> body)
    {
        MemoryStream m = new MemoryStream();
        BinaryWriter w = new BinaryWriter(m);
        w.Write(0);
        w.Write(firstID);
        w.Write(secondID);
        body(w);
        byte[] data = m.ToArray();
        BinaryPrimitives.WriteInt32LittleEndian(data, data.Length - 4);
        stream.Write(data, 0, data.Length);
        Console.WriteLine("发出 " + firstID + "," + secondID);
    }

    private static void WriteString(BinaryWriter w, string s)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(s);
        w.Write(bytes.Length);
        w.Write(bytes);
    }

    private static string ReadString(BinaryReader r)
    {
        return Encoding.UTF8.GetString(r.ReadBytes(r.ReadInt32()));
    }
}
