/*
 * A TCP server for the simulator. Start binds a listener, and a background thread accepts clients;
 * each client is then read line by line as UTF-8 on its own background thread, raising
 * ClientRequest once per line on that thread. In the other direction, each Push method serializes
 * its object with BinaryFormatter and writes one length-prefixed frame to every connected client.
 * The accept thread, the reader threads and Push callers all share m_clients, and every access
 * takes its lock. A client whose write fails or whose stream ends is removed and closed. Stop
 * closes the listener, which ends the accept loop, and closes all clients.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;

using AlohaND6CommLib;

namespace HelloAloha3Sim
{
    /// <summary>
    /// クライアントからの要求（1行のテキスト）
    /// </summary>
    public class ND6SimulatorServerClientRequestEventArgs : EventArgs
    {
        private string m_request;

        public ND6SimulatorServerClientRequestEventArgs(string request)
        {
            m_request = request;
        }

        public string Request
        {
            get { return m_request; }
        }
    }

    /// <summary>
    /// アロハND6シミュレータのTCPサーバー。要求は1行ずつ ClientRequest で通知し、
    /// 応答とイベントは 4バイト(リトルエンディアン)の長さ＋BinaryFormatter のオブジェクトで全クライアントに送る。
    /// </summary>
    public class ND6SimulatorServer
    {
        public delegate void ClientRequestHandler(object sender, ND6SimulatorServerClientRequestEventArgs e);

        /// <summary>
        /// This is raised on a client's reader thread, not the UI thread, so a handler that updates
        /// forms has to pass that work to the UI thread itself.
        /// </summary>
        public event ClientRequestHandler ClientRequest;

        #region [ private parameter ]
        private string m_listenAddr;
        private int m_listenPort;
        private TcpListener m_listener = null;
        private List<TcpClient> m_clients = new List<TcpClient>();
        #endregion

        public ND6SimulatorServer(string listenAddr, int listenPort)
        {
            m_listenAddr = listenAddr;
            m_listenPort = listenPort;
        }

        #region [ public method ]
        public void Start()
        {
            IPAddress addr;
            if (!IPAddress.TryParse(m_listenAddr, out addr))
                addr = Array.Find(Dns.GetHostAddresses(m_listenAddr), a => a.AddressFamily == AddressFamily.InterNetwork);
            m_listener = new TcpListener(addr, m_listenPort);
            m_listener.Start();
            // The accept thread is a background thread, so it does not keep the process alive
            // after the forms close.
            Thread thread = new Thread(this.DoAcceptProc);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            if (m_listener != null) m_listener.Stop();
            // Stopping the listener makes a blocked AcceptTcpClient throw, which ends DoAcceptProc
            // through its catch; the null also ends the loop condition.
            m_listener = null;
            lock (m_clients)
            {
                // Closing each client ends its reader thread, which then calls RemoveClient on a
                // client that is already gone from the list.
                foreach (TcpClient client in m_clients) client.Close();
                m_clients.Clear();
            }
        }

        public int GetConnectedClientCount()
        {
            lock (m_clients) return m_clients.Count;
        }

        /// <summary>
        /// Each wrapper forwards to Push unchanged; the object's type is what the receiving side
        /// has to deserialize.
        /// </summary>
        public void PushReadMemoryExtResponseSet(AlohaND6ReadMemoryExtPacket packet) { Push(packet); }
        public void PushOkNgResponseSet(AlohaND6OkNgResPacket packet) { Push(packet); }
        public void PushSetupResponseSet(AlohaND6GetTypeAndBlocNumbModePacket packet) { Push(packet); }
        public void PushBlocNumbResponseSet(AlohaND6BlocNumbNumbersPacket packet) { Push(packet); }
        public void PushConResponseSet(AlohaND6CheckConPacket packet) { Push(packet); }
        public void PushGroupEventResponseSet(GroupEventArgs args) { Push(args); }
        #endregion

        #region [ private method ]
        /// <summary>
        /// オブジェクトを送った時点の内容で全クライアントに送る
        /// </summary>
        private void Push(object obj)
        {
            // Example: a 120-byte body gives a 124-byte frame whose first four bytes hold 120, in
            // the byte order BitConverter uses on this machine. The object is serialized once for
            // all clients.
            MemoryStream body = new MemoryStream();
            new BinaryFormatter().Serialize(body, obj);
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes((int)body.Length).CopyTo(frame, 0);
            body.ToArray().CopyTo(frame, 4);

            // Writing under the lock keeps frames from two concurrent Push calls from interleaving
            // on a client's stream.
            lock (m_clients)
            {
                // The loop runs over a copy because RemoveClient changes the list. RemoveClient
                // can take the same lock again because the lock is re-entrant on this thread.
                foreach (TcpClient client in m_clients.ToArray())
                {
                    try { client.GetStream().Write(frame, 0, frame.Length); }
                    catch { RemoveClient(client); }
                }
            }
        }

        private void RemoveClient(TcpClient client)
        {
            lock (m_clients) m_clients.Remove(client);
            client.Close();
        }

        private void DoAcceptProc()
        {
            try
            {
                while (m_listener != null)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    // The client is added before its reader starts, so it receives pushes from
                    // that moment on.
                    lock (m_clients) m_clients.Add(client);
                    Thread thread = new Thread(() => DoClientProc(client));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch
            {
            }
        }

        private void DoClientProc(TcpClient client)
        {
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
                string line;
                // ReadLine returns null when the client closes its side, which ends the loop
                // normally; a read error ends it through the catch.
                while ((line = reader.ReadLine()) != null)
                {
                    if (ClientRequest != null) ClientRequest(this, new ND6SimulatorServerClientRequestEventArgs(line));
                }
            }
            catch
            {
            }
            // This runs whichever way the loop ended, so a disconnected client never stays in the
            // broadcast list.
            RemoveClient(client);
        }
        #endregion
    }
}
