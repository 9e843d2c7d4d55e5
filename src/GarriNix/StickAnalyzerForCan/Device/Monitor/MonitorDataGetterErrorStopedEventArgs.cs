/*
 * Holds read-only event arguments for when monitoring-data retrieval stops with an error: the
 * cause is either an exception or an ActionResult, with an optional message.
 */
#region 使用管理空間

using System;

#endregion

namespace GarriNix.StickAnalyzerForCan.Device.Monitor
{
    /// <summary>
    /// モニタリングデータ取得停止時イベントのイベント引数クラス
    /// </summary>
    public class MonitorDataGetterErrorStopedEventArgs : EventArgs
    {
        /// <summary>
        /// エラー停止要因になったエラー
        /// </summary>
        private Exception innerException;

        /// <summary>
        /// エラー停止要因になったエラー番号
        /// </summary>
        private ActionResult result;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private String message;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="innerException">エラー停止要因になったエラー</param>
        public MonitorDataGetterErrorStopedEventArgs(Exception innerException)
        {
            // Result is Ok whenever an exception is given, so handlers tell the two kinds of cause
            // apart by checking InnerException.
            this.innerException = innerException;
            this.result = ActionResult.Ok;
            this.message = String.Empty;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="innerException">エラー停止要因になったエラー</param>
        /// <param name="message">エラーメッセージ</param>
        public MonitorDataGetterErrorStopedEventArgs(Exception innerException, String message)
        {
            this.innerException = innerException;
            this.message = message;
            this.result = ActionResult.Ok;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="result">エラー停止要因になった結果</param>
        public MonitorDataGetterErrorStopedEventArgs(ActionResult result)
        {
            // The ActionResult constructors always leave InnerException null.
            this.result = result;
            this.innerException = null;
            this.message = String.Empty;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="result">エラー停止要因になった結果</param>
        /// <param name="message">エラーメッセージ</param>
        public MonitorDataGetterErrorStopedEventArgs(ActionResult result, String message)
        {
            // The message is stored exactly as passed, including null. The constructors without a
            // message use String.Empty instead.
            this.result = result;
            this.message = message;
            this.innerException = null;
        }

        /// <summary>
        /// プロパティ：エラー停止要因になったエラー
        /// </summary>
        public Exception InnerException
        {
            get { return innerException; }
        }

        /// <summary>
        /// プロパティ：エラー停止要因になった結果
        /// </summary>
        public ActionResult Result
        {
            get { return result; }
        }
        /// <summary>
        /// プロパティ：エラーメッセージ
        /// </summary>
        public String Message
        {
            get { return message; }
        }
    }
}
