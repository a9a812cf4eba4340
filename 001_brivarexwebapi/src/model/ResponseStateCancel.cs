/*
 * Cancel state whose Handle does nothing. The parameterless form has an empty message and title;
 * the other keeps the given text for the caller.
 */
namespace brivarex.webapi.model {
    /// <summary>
    /// Отмена операции
    /// </summary>
    public class ResponseStateCancel : ResponseState {
        public ResponseStateCancel() : base("", "") {
            Result = StateResultEnum.Cancel;
        }

        public ResponseStateCancel(string message, string title) : base(message, title) {
            Result = StateResultEnum.Cancel;
        }

        public override void Handle() {
        }
    }
}
