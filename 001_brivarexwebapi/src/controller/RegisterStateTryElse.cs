using System.Windows.Forms;
using brivarex.webapi.model;

namespace brivarex.webapi.controller {
    /// <summary>
    /// 2 - Карта по Track2 привязана к другому номеру
    /// 3 - Этот номер телефона уже был привязан к этой карте
    /// 4 - Карта уже была привязана к другому номеру телефона
    /// 5 - Внутренняя ошибка
    /// </summary>
    public class RegisterStateTryElse : ResponseState {
        private readonly RegisterController _context;
        public RegisterStateTryElse(RegisterController context) : base(context.Response.message, "Регистрация") {
            _context = context;
        }
        
        /// <summary>
        /// Обработка в зависимости от выбора пользователя
        /// </summary>
        public override void Handle() {
            // Repeats the whole registration, dialog included; other answers end it.
            if (ShowTryElseQuestion() == DialogResult.Retry)
                _context.Handle();
        }
    }
}
