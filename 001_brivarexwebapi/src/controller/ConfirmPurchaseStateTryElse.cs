/*
 * Retry state for purchase confirmation, built from the controller's current response message and
 * title.
 */
using System.Windows.Forms;
using brivarex.webapi.model;
using ia.interfaces.logger;

namespace brivarex.webapi.controller {
    public class ConfirmPurchaseStateTryElse : ResponseState {
        private readonly ConfirmParchaseController _context;
        public ConfirmPurchaseStateTryElse(ConfirmParchaseController context) : base(context.Response.message, context.Title) {
            _context = context;
        }
        
        /// <summary>
        /// Обработка в зависимости от выбора пользователя
        /// </summary>
        public override void Handle() {
            // Only a Retry answer reruns the controller's full Handle, which sends the request
            // again; any other answer ends handling without resending.
            if (ShowTryElseQuestion() == DialogResult.Retry)
                _context.Handle();
        }
    }
}
