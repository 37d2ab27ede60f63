#region Using Directives

using System;

#endregion

namespace AlohaND6CommLib
{
    /// <summary>
    /// 통신 유지 확인 실행 결과에 사용되는 데이터. 프로토콜 문서 참고.
    /// </summary>
    [Serializable]
    public class AlohaND6CheckConPacket : AlohaND6ReceivePacket
    {
        #region Field
        /// <summary>
        /// 상태 코드.
        /// </summary>
        string _code;
        #endregion

        #region Property
        /// <summary>
        /// 상태 코드을 가져오거나 설정합니다.
        /// </summary>
        public string Code
        {
            // Null until a parser assigns it. The status code is kept as text, not as a number.
            get { return this._code; }
            set { this._code = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Check Connection 형식에 사용되는 AlohaND6CheckConPacket클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        public AlohaND6CheckConPacket()
        {
            // The type is fixed at construction so receivers can tell this packet apart by
            // PacketType without checking its class.
            this.PacketType = AlohaND6ReceivePacket.ReceivePacketType.CheckCon;
        }
        #endregion
    }
}
