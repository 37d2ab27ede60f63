#region Using Directives

using System;
using System.IO.Ports;

#endregion

namespace AlohaND6CommLib
{
    /// <summary>
    /// 포트 오픈 및 응답에 사용되는 이벤트 인자.
    /// </summary>
    public class OpenResultEventArgs : EventArgs
    {
        #region Field
        /// <summary>
        /// 포트 오픈 성공 여부.
        /// </summary>
        private bool openSucceeded;

        /// <summary>
        /// 오류 메시지.
        /// </summary>
        private string errorMessage;
        #endregion

        #region Property
        /// <summary>
        /// 포트 오픈 성공 여부을 가져오거나 설정합니다.
        /// </summary>
        public bool OpenSucceeded
        {
            get
            {
                return this.openSucceeded;
            }
            set
            {
                openSucceeded = value;
            }
        }

        /// <summary>
        /// 오류 메시지를 가져오거나 설정합니다.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// 포트 오픈 결과에 사용되는 OpenResultEventArgs클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        public OpenResultEventArgs(bool openSucceeded, string errorMessage = null)
        {
            // The constructor writes through the public setters, so handlers can still change both
            // values after the event is raised.
            this.OpenSucceeded = openSucceeded;
            // The message defaults to null, so a success needs no text, and a failure reported
            // without a message also arrives with null.
            this.ErrorMessage = errorMessage;
        }
        #endregion
    }
}
