/*
 * Keeps one TCP connection and a main-thread action queue that socket and HTTP callbacks post
 * into. Connect completes in an async callback, which posts the socket assignment and reply
 * registration and then starts a background reader thread. That thread reads length-prefixed
 * frames and posts their parsing and dispatch through ProtoManager. Update drains the queue each
 * frame, so reply handlers and connect callbacks run on the Unity main thread in the order they
 * were posted.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace ZENDENOR.NetFrame
{
    /// <summary>
    /// Socket 连接：消息帧为 [长度 SInt32][消息]，在线程中接收，在主线程中分发响应
    /// </summary>
    public class SocketHelper : MonoBehaviour
    {
        /// <summary>
        /// Created lazily. The first GetInstance call must happen on the main thread, since it
        /// creates a GameObject that survives scene loads.
        /// </summary>
        private static SocketHelper instance;
        private Socket socket;
        /// <summary>
        /// Shared by background threads and the main thread, and every access locks the queue
        /// itself.
        /// </summary>
        private Queue<Action> mainThread = new Queue<Action>();
        public bool reconneting;
        public bool disconnected;

        public static SocketHelper GetInstance()
        {
            if (instance == null)
            {
                GameObject go = new GameObject("SocketHelper");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<SocketHelper>();
            }
            return instance;
        }

        /// <summary>
        /// Returns null both before the posted assignment has run and after the link drops.
        /// </summary>
        public Socket GetSocket()
        {
            return socket != null && socket.Connected ? socket : null;
        }

        public void Connect(string ip, int port, Action success, Action failed)
        {
            // Closing first makes the old reader thread fail and exit. Its catch then finds socket
            // != s and leaves the new connection's state alone.
            Close();
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            s.BeginConnect(ip, port, delegate (IAsyncResult ar)
            {
                try
                {
                    s.EndConnect(ar);
                }
                catch (Exception e)
                {
                    // Failure is reported on the main thread, and success is not called.
                    Post(delegate () { Debug.LogError(e.Message); if (failed != null) failed(); });
                    return;
                }
                // Posted before Receive starts, and the queue is first-in first-out. The socket,
                // the disconnected flag and RegisterResp.RegisterAll are therefore in place before
                // any received frame is parsed.
                Post(delegate ()
                {
                    socket = s;
                    disconnected = false;
                    RegisterResp.RegisterAll();
                    if (success != null) success();
                });
                Receive(s);
            }, null);
        }

        /// <summary>
        /// A frame is the 4-byte big-endian body length followed by the body, so a 10-byte body is
        /// preceded by 00 00 00 0A. When there is no connection, the message is logged and dropped.
        /// </summary>
        public void SendMessage(Request req)
        {
            DataStream ds = new DataStream(true);
            req.Serialize(ds);
            byte[] body = ds.ToByteArray();
            DataStream frame = new DataStream(true);
            frame.WriteSInt32(body.Length);
            byte[] head = frame.ToByteArray();
            Socket s = GetSocket();
            if (s == null)
            {
                Debug.LogError("socket not connected: " + req.GetProtocol());
                return;
            }
            // Two blocking Send calls run on the calling thread, header first.
            s.Send(head);
            s.Send(body);
        }

        /// <summary>
        /// With no open socket this only clears the field, and disconnected is not set here.
        /// </summary>
        public void Close()
        {
            if (socket != null)
                socket.Close();
            socket = null;
        }

        private void Receive(Socket s)
        {
            new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        // Each loop iteration reads one frame: the length, then exactly that many
                        // bytes. Parsing is posted, so handlers never run on this thread.
                        int len = new DataStream(Read(s, 4), true).ReadSInt32();
                        // A negative length makes the array allocation throw, which ends the loop
                        // the same way a lost connection does.
                        byte[] body = Read(s, len);
                        Post(delegate ()
                        {
                            Resp resp = ProtoManager.Instance.TryDeserialize(body);
                            if (resp != null)
                                ProtoManager.Instance.Dispatch(resp);
                        });
                    }
                }
                catch (Exception)
                {
                    // Any read error ends the thread. State is reset only if s is still the
                    // current socket, so an old reader never marks a newer connection as
                    // disconnected.
                    Post(delegate () { if (socket == s) { socket = null; disconnected = true; } });
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Socket.Receive may return fewer bytes than asked, so this loops until count bytes
        /// arrive. A return of 0 means the peer closed, and it becomes a SocketException.
        /// </summary>
        private static byte[] Read(Socket s, int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = s.Receive(buffer, got, count - got, SocketFlags.None);
                if (n <= 0)
                    throw new SocketException();
                got += n;
            }
            return buffer;
        }

        public void Post(Action a)
        {
            lock (mainThread)
                mainThread.Enqueue(a);
        }

        /// <summary>
        /// Runs every queued action, including ones posted while draining. The lock covers only the
        /// dequeue, so background threads are not blocked while an action runs. If an action
        /// throws, the rest stay queued for the next frame.
        /// </summary>
        void Update()
        {
            while (true)
            {
                Action a;
                lock (mainThread)
                {
                    if (mainThread.Count == 0)
                        return;
                    a = mainThread.Dequeue();
                }
                a();
            }
        }
    }
}
