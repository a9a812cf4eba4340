/*
 * Success state that shows its message in an information box; subclasses override Handle to skip
 * or change that.
 */
namespace brivarex.webapi.model {
    /// <summary>
    /// Успешное выполнение операции
    /// </summary>
    public class ResponseStateOk : ResponseState {
        public ResponseStateOk(string message, string title) : base(message, title) {
            Result = StateResultEnum.Ok;
        }

        public override void Handle() {
            ShowInformation();
        }
    }
}
