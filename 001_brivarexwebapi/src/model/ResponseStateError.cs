/*
 * Error state that turns a failed reply into an exception: Handle throws with the server message,
 * and the caller must catch it.
 */
using System;

namespace brivarex.webapi.model {
    /// <summary>
    /// Ошибка выполнения операции
    /// </summary>
    public class ResponseStateError : ResponseState {
        public ResponseStateError(string message) : base(message) {
            Result = StateResultEnum.Error;
        }

        public override void Handle() {
            throw new Exception(Message);
        }
    }
}
