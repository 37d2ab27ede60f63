#region Using Directives

using System;

#endregion

namespace AlohaND6CommLib
{
    /// <summary>
    /// 로깅 이벤트 발생시 사용되는 이벤트 인자.
    /// </summary>
    public class TraceEventArgs : EventArgs
    {
        #region Field
        /// <summary>
        /// 로그 형식.
        /// </summary>
        private TraceLogType logType;

        /// <summary>
        /// 로그 메시지.
        /// </summary>
        private string message;

        /// <summary>
        /// 로그와 관련된 예외(있는 경우).
        /// </summary>
        private Exception occurredException;

        /// <summary>
        /// 메서드 이름.
        /// </summary>
        private string methodName;

        /// <summary>
        /// 파일 라인 번호.
        /// </summary>
        private int fileLineNumber;

        /// <summary>
        /// 포트 이름.
        /// </summary>
        private string portName;
        #endregion

        #region Property
        /// <summary>
        /// 로그 형식을 가져오거나 설정합니다.
        /// </summary>
        public TraceLogType LogType
        {
            // No constructor argument sets this, so it keeps the enum's default value until a
            // sender assigns it after creating the event args.
            get { return this.logType; }
            set { this.logType = value; }
        }

        /// <summary>
        /// 로그 메시지을 가져오거나 설정합니다.
        /// </summary>
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }
      
        /// <summary>
        /// 발생한 예외를 가져오거나 설정합니다.
        /// </summary>
        public Exception OccurredException
        {
            // Holds null when the message has no related exception, so handlers must check it
            // before use.
            get { return this.occurredException; }
            set { this.occurredException = value; }
        }

        /// <summary>
        /// 메서드 이름을 가져오거나 설정합니다.
        /// </summary>
        public string MethodName
        {
            get { return this.methodName; }
            set { this.methodName = value; }
        }

        /// <summary>
        /// 파일 라인 번호을 가져오거나 설정합니다.
        /// </summary>
        public int FileLineNumber
        {
            // Stays 0 unless set, so 0 can mean either that no line number was supplied or that
            // one was.
            get { return this.fileLineNumber; }
            set { this.fileLineNumber = value; }
        }

        /// <summary>
        /// 포트 이름을 가져오거나 설정합니다.
        /// </summary>
        public string PortName
        {
            // Null unless the sender assigns it. Every field here starts at its default because
            // the constructor sets nothing.
            get { return this.portName; }
            set { this.portName = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// 로깅 이벤트 인자에 사용되는 TraceEventArgs클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        public TraceEventArgs()
        {
        }
        #endregion
    }
}
