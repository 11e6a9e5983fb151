/*
 * Runs the client end to end from a console entry point. It creates a game server with port 0 and
 * reads its real port back into GameDefine, initialises the Client singleton and sends a quick
 * login. It then polls Client.Update until the login reply gives a nonzero role level. Next it
 * builds the hall objects and runs up to 90 engine frames at 30 per second: on frame 1 it has the
 * server push a level change, and on frame 60 it clicks the first message box button. The exit
 * code is 0 only when EngineHost reports a quit request by the end.
 */
using System;
using System.Threading;
using net_protocol;
using UnityEngine;

/// <summary>
/// The start: does the host's part (the engine's scene and frame loop) for the game hall. It starts the
/// stand-in server on 127.0.0.1, connects the client, logs in, builds the hall as its scene holds it, runs frames
/// and prints what happens; the resource message box's button quits.
/// </summary>
public class Example
{
    static int Main()
    {
        GameServer server = new GameServer(0);
        // The role level is set to 15 before connecting so the login reply carries a nonzero
        // level, which is what ends the wait loop below.
        server.Login.role.level = 15;
        // Must happen before Init, because Init connects with whatever GameDefine.ServerPort holds
        // at that moment.
        GameDefine.ServerPort = server.Port;
        Singleton<Client>.Instance.Init();
        Console.WriteLine("Connected to the game server at 127.0.0.1:" + server.Port + ": " + Client.NetWork.IsConnected());

        CClientSendMessage.SendQuickLogin();
        // Waits at most 100 polls of about 10 ms each, roughly one second; the level stays 0 until
        // OnLogin replaces ClientRole.
        for (int i = 0; i < 100 && Client.ClientRole.level == 0; ++i)
        {
            Thread.Sleep(10);
            Singleton<Client>.Instance.Update();
        }
        Console.WriteLine("Logged in; the server gave role level " + Client.ClientRole.level);
        GameObject panel = new GameObject("MainUIPanel");
        GameObject hall = new GameObject("GameHall");
        // The hall stays inactive while its three components are added, so all of them exist
        // before the object is switched on.
        hall.active = false;
        hall.AddComponent<GameHall>();
        hall.AddComponent<ChatWindow>();
        hall.AddComponent<ScreenEffect>();
        hall.active = true;

        // Ends early once a quit is requested; frames 1 and 60 are the two checkpoints below.
        for (int frame = 0; frame < 90 && !EngineHost.QuitRequested; ++frame)
        {
            EngineHost.RunFrame(1 / 30f);
            Thread.Sleep(33);
            if (frame == 1)
            {
                Console.WriteLine("Client state: " + Singleton<Client>.Instance.State);
                Console.WriteLine("Chat window on: " + hall.GetComponent<ChatWindow>().enabled);
                Console.WriteLine("Server pushes level 25");
                // Arrives as an S2C_ROLE_LEVEL frame handled by OnRoleLevel, which reports a
                // level-up because 25 is greater than the login level of 15.
                server.Push(NetOpcodes_S2CEnum.S2C_ROLE_LEVEL, new S2CRoleLevel { level = 25 });
            }
            if (frame == 60)
            {
                MessageBoxButton[] boxes = panel.GetComponentsInChildren<MessageBoxButton>();
                Console.WriteLine("Role level " + Client.ClientRole.level + ", resource version " + RFVersionManager.SharedInstance().NextVersionDataIndex + " to load, message boxes shown: " + boxes.Length);
                // The message text label is found as a sibling under the box's parent, while the
                // button caption is a child of the box itself.
                Console.WriteLine("Message: " + boxes[0].transform.parent.Find("Text").GetComponent<UILabel>().text);
                Console.WriteLine("Clicking its button: " + boxes[0].transform.Find("Label").GetComponent<UILabel>().text);
                // The quit check after the loop, and so the exit code, depends on this click.
                boxes[0].gameObject.SendMessage("OnClick");
            }
        }
        Console.WriteLine("Quit requested: " + EngineHost.QuitRequested);
        server.Stop();
        return EngineHost.QuitRequested ? 0 : 1;
    }
}
