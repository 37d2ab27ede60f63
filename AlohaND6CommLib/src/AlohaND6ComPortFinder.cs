/*
 * Scans the machine's serial ports on a background thread and collects those whose connection
 * check replies "ALOHA". Start launches a worker thread running DoThreadProc. Stop only sets a
 * flag that the worker reads before it tries each port. IsBusy is true while m_thread is set. When
 * the loop ends, the worker clears its state and raises Finished on its own thread, passing the
 * found port names and whether a stop was requested.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace AlohaND6CommLib
{
    /// <summary>
    /// ALOHA-ND6を探すためのポート探しクラス
    /// </summary>
    public class AlohaND6ComPortFinder : IDisposable
    {
        /// <summary>
        /// ポート探しが完了したときに呼ばれるイベントハンドラの引数情報。
        /// 本クラスのイベントハンドラは本クラスのインスタンスを生成したスレッドとは異なるスレッド
        /// から呼ばれる。
        /// </summary>
        public class FinishedEventArgs : EventArgs
        {
            /// <summary>
            /// Set by the worker from the stop flag it read after the port loop, not from whether
            /// the list is complete.
            /// </summary>
            private bool m_cancelled = false;
            private List<string> m_foundPortNames = null;

            /// <summary>
            /// 探索がキャンセルされたかどうかを示す取得/設定プロパティ
            /// </summary>
            public bool Cancelled
            {
                get { return m_cancelled; }
                set { m_cancelled = value; }
            }

            /// <summary>
            /// 見つかったポート名の一覧を示す取得/設定プロパティ
            /// </summary>
            public List<string> FoundPortNames
            {
                get { return m_foundPortNames; }
                set { m_foundPortNames = value; }
            }
        }

        /// <summary>ポートを探し終えた時のイベントハンドラ</summary>
        public delegate void FinishedEventHandler(object sender, FinishedEventArgs e);

        /// <summary>ポートを探し終えた時のイベントハンドラ</summary>
        public event FinishedEventHandler Finished;

        /// <summary>
        /// Non-null only while a scan runs; the worker clears it before raising Finished, so a
        /// handler sees IsBusy as false and may call Start again.
        /// </summary>
        private Thread m_thread = null;
        private bool m_firstOnly;
        /// <summary>
        /// Written by Stop and read by the worker thread between ports; reset both before a new
        /// scan and after the loop.
        /// </summary>
        private bool m_terminated = false;

        /// <summary>
        /// 取得プロパティ:このインスタンスがALOHAを探す処理を実行中かどうか
        /// </summary>
        public bool IsBusy
        {
            get { return m_thread != null; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="firstOnly">見つかった一番最初のALOHAで処理を終了するかどうか。</param>
        public AlohaND6ComPortFinder(bool firstOnly)
        {
            m_firstOnly = firstOnly;
        }

        void IDisposable.Dispose()
        {
            // Only requests a stop and returns at once, so Finished can still be raised after
            // Dispose.
            if (this.IsBusy) Stop();
        }

        /// <summary>
        /// ポートの探索を開始する。
        /// 処理終了時は Finished イベントが発生する。
        /// </summary>
        public void Start()
        {
            // A Start during a running scan is ignored, not queued.
            if (this.IsBusy) return;
            m_terminated = false;
            m_thread = new Thread(this.DoThreadProc);
            m_thread.Start();
        }

        /// <summary>
        /// ポートの探索を中止する。
        /// </summary>
        public void Stop()
        {
            if (this.IsBusy)
            {
                // The worker sees this only before opening the next port, so a port that is
                // mid-check finishes first.
                m_terminated = true;
            }
        }

        private void DoThreadProc()
        {
            var comNames = AlohaND6Comm.EnumSerialCommPortNames();
            var foundPorts = new List<string>();
            foreach (var comName in comNames)
            {
                if (m_terminated)
                {
                    break;
                }

                // A new connection is made for each port, so a failure on one port leaves nothing
                // behind for the next.
                var comm = new AlohaND6Comm(); // AlohaND6Comm() はフォームスレッドから使ってはいけないので、ここで生成。
                comm.PortName = comName;
                try
                {
                    // Ports that fail to open, throw during the check or reply with anything other
                    // than "ALOHA" are skipped silently.
                    comm.Open();
                    var answer = comm.CheckCon(150);
                    if (answer.Equals("ALOHA")) foundPorts.Add(comName);
                    // With firstOnly the list holds at most one name, because the loop stops right
                    // after the first match.
                    if (m_firstOnly && foundPorts.Count > 0) break;
                }
                catch
                { }
                finally
                {
                    // Close has its own try so that a close failure cannot escape the worker
                    // thread.
                    try
                    { comm.Close(); }
                    catch { }
                }
            }
            // Read before the reset below, so Finished reports a stop that was requested at any
            // time up to this point.
            bool cancelled = m_terminated;
            m_terminated = false;
            m_thread = null;

            // Handlers run on the worker thread, so code that touches UI objects must marshal the
            // call itself.
            if (Finished != null)
            {
                var eArg = new FinishedEventArgs();
                eArg.Cancelled = cancelled;
                eArg.FoundPortNames = foundPorts;
                Finished(this, eArg);
            }
        }
    }
}
