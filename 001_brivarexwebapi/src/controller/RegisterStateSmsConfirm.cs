/*
 * A registration state that shows its warning and then hands control to the controller's SMS
 * confirmation step.
 */
using System.Windows.Forms;


namespace brivarex.webapi.controller
{
    public class RegisterStateSmsConfirm : model.ResponseState
    {

        private readonly RegisterController _context;


        /// <summary>
        /// The base message is taken from the controller's response at construction time.
        /// </summary>
        public RegisterStateSmsConfirm(RegisterController context)
            : base(context.Response.message, "Регистрация")
        {
            _context = context;
        }

        override public void Handle()
        {
            ShowWarning();
            _context.SmsConfirm();
        }
    }
}
