/*
 * Holds three pieces of the communication library: an exception that carries an error number, a
 * growable circular byte buffer, and the frame constants of the partial AlohaND6Comm class.
 * RingByteBuffer keeps its data between m_head, the oldest byte, and m_tail, the next free slot,
 * and wraps both with modulo over the array length. Enqueue grows the array first when needed and
 * then writes at the tail. Dequeue and Skip move the head forward. Every size is therefore
 * computed from these two indices.
 */
using log4net;
using System;
using System.IO.Ports;

namespace AlohaND6CommLib
{
    /// <summary>
    /// AlohaND6Comm 通信クラスからスローされる拡張例外
    /// </summary>
    public class AlohaND6CommException : Exception
    {
        /// <summary>
        /// Each constructor needs one of these values, and it is exposed through ErrorNumber, so
        /// callers can branch on the cause without parsing the message text.
        /// </summary>
        public enum ErrorNumberDef
        {
            /// <summary>ポートがすでにオープンされている</summary>
            AlreadyOpened = 0x01,

            /// <summary>ポートをオープンできない</summary>
            CannouOpen = 0x02,

            /// <summary>ポート名が指定されていない</summary>
            PortNameIsNotSpecified = 0x03,

            /// <summary>ポートをオープンしていないまま通信しようとした</summary>
            NotYetOpen = 0x04,

            /// <summary>送信前に待った CTSがタイムアウトって続行できなかった</summary>
            WaitCtsOnTimeout = 0x05,

            /// <summary>何かの送信エラー</summary>
            SendError = 0x06,

            /// <summary>コマンド送信後、応答を待ったが、応答がなかった</summary>
            WaitResponseTimeout = 0x07,

            /// <summary>コマンド送信に対する応答のパケットタイプが不一致</summary>
            MismatchPacketType = 0x08,
        };

        private ErrorNumberDef m_errorNumber;

        public AlohaND6CommException(ErrorNumberDef errorNumber, string message)
            : base(message)
        {
            m_errorNumber = errorNumber;
        }

        /// <summary>
        /// Use this overload to keep the underlying exception, such as the one from the serial
        /// port, as InnerException.
        /// </summary>
        public AlohaND6CommException(ErrorNumberDef errorNumber, string message, Exception innerException)
            : base(message, innerException)
        {
            m_errorNumber = errorNumber;
        }

        public ErrorNumberDef ErrorNumber
        {
            get { return m_errorNumber; }
        }
    }

    /// <summary>
    /// バイト循環バッファ
    /// </summary>
    public class RingByteBuffer
    {
        public const int DEFAULT_CAPACITY = 4096;
        private byte[] m_buffer;                // データを格納する配列
        /// <summary>
        /// m_head == m_tail means empty; growth below keeps them from meeting when full.
        /// </summary>
        private int m_head = 0;                 // 先頭位置
        private int m_tail = 0;                 // 終端位置

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="capacity">初期の容量(バイト数)</param>
        public RingByteBuffer(int capacity = DEFAULT_CAPACITY)
        {
            m_buffer = new Byte[capacity];
        }

        /// <summary>
        /// Only resets the indices; the capacity and old bytes stay, and later writes overwrite
        /// them.
        /// </summary>
        public void Clear()
        {
            m_head = 0;
            m_tail = 0;
        }

        /// <summary>
        /// 指定位置のデータを取得するインデクサ
        /// </summary>
        public Byte this[int index]
        {
            get
            {
                // The index is relative to the oldest byte. For example, capacity 8, head 6 and
                // index 3 read slot (6+3)%8 = 1.
                int p = (m_head + index) % m_buffer.Length;
                return m_buffer[p];
            }
        }

        /// <summary>
        /// 現在格納しているデータのサイズを取得する
        /// </summary>
        /// <returns>現在格納しているデータの長さ</returns>
        public int Count
        {
            get { return GetUsedSize(); }
        }

        public int GetUsedSize()
        {
            // Wrapped case: with capacity 8, head 6 and tail 2, the result is 8-(6-2) = 4 bytes,
            // in slots 6, 7, 0 and 1.
            if (m_tail >= m_head)
                return m_tail - m_head;
            else
                return (m_buffer.Length) - (m_head - m_tail);
        }

        /// <summary>
        /// 1つのデータを書き込む際、必要ならメモリの拡張を行う
        /// </summary>
        /// <param name="appendSize">書き込もうとしているサイズ(バイト数)</param>
        private void CheckAndReallocateBuffer(int appendSize)
        {
            int requiredSize = this.GetUsedSize() + appendSize;

            // Using >= rather than > keeps at least one slot free, so a full buffer is never
            // mistaken for an empty one. For example, capacity 8 with 3 bytes used and 5 to append
            // gives 8 >= 8, so the array grows.
            if (requiredSize >= m_buffer.Length)
            {
                // 拡張が必要
                int newSize = requiredSize + 128; // とりあえず少し大きめに確保しておく
                byte[] newBuffer = new Byte[newSize];
                if (m_tail >= m_head)
                    Buffer.BlockCopy(m_buffer, m_head, newBuffer, 0, GetUsedSize());
                else
                {
                    Buffer.BlockCopy(m_buffer, m_head, newBuffer, 0, (m_buffer.Length - m_head));
                    Buffer.BlockCopy(m_buffer, 0, newBuffer, (m_buffer.Length - m_head), (m_tail + 1));
                }
                m_buffer = newBuffer;
                // After growth the data starts at slot 0, and the tail sits just past the old used
                // bytes.
                m_head = 0;
                m_tail = requiredSize - appendSize;
            }
        }

        /// <summary>
        /// 指定されたバイト配列バッファからこの循環バッファにデータをコピーして挿入する
        /// </summary>
        /// <param name="buffer">コピー元のバッファ</param>
        /// <param name="offset">コピー元オフセット</param>
        /// <param name="count">コピーするサイズ(バイト数)</param>
        public void Enqueue(byte[] buffer, int offset, int count)
        {
            // 必要に応じて内部のメモリを拡張
            this.CheckAndReallocateBuffer(count);

            // Free slots from the tail to the end of the array, before wrapping.
            int canCopyFromTail = m_buffer.Length - m_tail;
            // A copy that ends exactly at the array end wraps m_tail to 0, like m_head in Dequeue.
            if (count <= canCopyFromTail)
            {
                // 末尾から分まではまるごとコピーできる
                Buffer.BlockCopy(buffer, offset, m_buffer, m_tail, count);
                m_tail = (m_tail + count) % m_buffer.Length;
            }
            else
            {
                // 末尾からはまるごとコピーしきれない
                Buffer.BlockCopy(buffer, offset, m_buffer, m_tail, canCopyFromTail);
                // Split write: with capacity 8, tail 6 and count 5, two bytes go to slots 6 and 7,
                // three go to slots 0 to 2, and the tail becomes 3.
                Buffer.BlockCopy(buffer, offset + canCopyFromTail, m_buffer, 0, count - canCopyFromTail);
                m_tail = count - canCopyFromTail;
            }
        }

        /// <summary>
        /// 先頭からcountバイト分のデータを取り出して、指定のバッファにコピーする
        /// </summary>
        /// <param name="buffer">データをコピーするバッファ</param>
        /// <param name="offset">コピー先オフセット</param>
        /// <param name="count">希望の読み出しサイズ</param>
        /// <returns>実際に読み出したサイズ</returns>
        public int Dequeue(byte[] buffer, int offset, int count)
        {
            int usedSize = this.GetUsedSize();
            // Returns fewer bytes than asked when less is stored, and 0 when the buffer is empty.
            int dequeueSize = Math.Min(usedSize, count);

            // Not wrapped: the data lies contiguously from the head, so one copy is enough.
            if (m_tail >= m_head)
            {
                Buffer.BlockCopy(m_buffer, m_head, buffer, offset, dequeueSize);
            }
            else
            {
                int headToLast = m_buffer.Length - m_head;
                int dequeueFromHead = Math.Min(headToLast, count);
                Buffer.BlockCopy(m_buffer, m_head, buffer, offset, dequeueFromHead);

                int dequeueFromFirst = Math.Min(m_tail, count - dequeueFromHead);
                Buffer.BlockCopy(m_buffer, 0, buffer, offset + dequeueFromHead, dequeueFromFirst);
            }

            // Only the head moves; the tail and the capacity stay as they are.
            m_head = (m_head + dequeueSize) % m_buffer.Length;

            return dequeueSize;
        }

        /// <summary>
        /// 先頭からcountバイトのデータを取り除く。
        /// </summary>
        /// <param name="count">希望の除去サイズ</param>
        /// <returns>実際に除去したサイズ</returns>
        public int Skip(int count)
        {
            // Drops bytes without copying them, and is capped at the stored count just like
            // Dequeue.
            int usedSize = this.GetUsedSize();
            var skipSize = Math.Min(usedSize, count);
            m_head = (m_head + skipSize) % m_buffer.Length;
            return skipSize;
        }
    }
    /// <summary>
    /// アロハND6通信ライブラリ(電文の制御文字とASCII文字の定数)
    /// </summary>
    public partial class AlohaND6Comm : IAlohaND6Link
    {
        #region 電文定数
        /// <summary>
        /// Control bytes for the start and the end of a frame.
        /// </summary>
        private const byte ALOHA_ND6_STX = 0x02;
        private const byte ALOHA_ND6_ETX = 0x03;
        /// <summary>
        /// ASCII characters are kept as byte constants, so frame bytes can be compared with them
        /// directly, with no char conversion.
        /// </summary>
        private const byte ASCII_0 = (byte)'0';
        private const byte ASCII_9 = (byte)'9';
        private const byte ASCII_B = (byte)'B';
        private const byte ASCII_C = (byte)'C';
        private const byte ASCII_E = (byte)'E';
        private const byte ASCII_F = (byte)'F';
        private const byte ASCII_L = (byte)'L';
        private const byte ASCII_M = (byte)'M';
        private const byte ASCII_N = (byte)'N';
        private const byte ASCII_O = (byte)'O';
        private const byte ASCII_P = (byte)'P';
        private const byte ASCII_R = (byte)'R';
        private const byte ASCII_S = (byte)'S';
        private const byte ASCII_T = (byte)'T';
        private const byte ASCII_U = (byte)'U';
        #endregion
    }
}
