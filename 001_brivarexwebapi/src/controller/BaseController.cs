using System.Windows.Forms;
using brivarex.webapi.model;

namespace brivarex.webapi.controller {
    /// <summary>
    /// Диалог, запрос к серверу и обработка ответа
    /// </summary>
    public abstract class BaseController {
        public abstract string Title { get; }
        public IBaseResponse Response { get; protected set; }
        public ResponseState State { get; set; }

        /// <summary>
        /// Показать диалог; без диалога запрос отправляется сразу
        /// </summary>
        protected virtual DialogResult ShowView() {
            return DialogResult.OK;
        }
        protected abstract void SendRequest();
        protected abstract ResponseState ResponseStateFactory();

        /// <summary>
        /// A retry state calls Handle again from its own Handle, so State is set before it runs and
        /// ends as the newest state.
        /// </summary>
        public void Handle() {
            if (ShowView() == DialogResult.OK) {
                SendRequest();
                State = ResponseStateFactory();
                State.Handle();
            } else
                State = new ResponseStateCancel();
        }
    }
}
