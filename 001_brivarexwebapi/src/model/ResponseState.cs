/*
 * The state a controller picks once the server has answered. Each subclass supplies Handle, and
 * the helpers here show Message and Title in a message box. Each helper returns the button the
 * user pressed.
 */
using System.Windows.Forms;

namespace brivarex.webapi.model {
    /// <summary>
    /// Состояние после ответа сервера: сообщение, заголовок и результат операции
    /// </summary>
    public abstract class ResponseState {
        public string Message { get; set; }
        public StateResultEnum Result { get; set; }
        public string Title { get; }

        protected ResponseState(string message, string title) {
            Message = message;
            Title = title;
        }
        /// <summary>
        /// Leaves the title empty, so the message box has no caption.
        /// </summary>
        protected ResponseState(string message) : this(message, "") { }

        /// <summary>
        /// Обработка состояния
        /// </summary>
        public abstract void Handle();

        public DialogResult ShowInformation() {
            return MessageBox.Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public DialogResult ShowWarning() {
            return MessageBox.Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public DialogResult ShowQuestion() {
            return MessageBox.Show(Message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        public DialogResult ShowTryElseQuestion() {
            // Returns Retry or Cancel, and the caller uses that to decide whether to run the
            // request again.
            return MessageBox.Show(Message, Title, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
        }
    }
}
