/*
 * Acts as the COM entry point a till creates, and holds no state of its own. Init must come first:
 * it puts the configuration and a new logger into the static AzConfig, which AzRequest reads on
 * every request. Each operation builds a fresh controller and calls its Handle, which shows a
 * dialog, sends the request and handles the response state. Final clears both shared values, so no
 * request can run after it until Init is called again.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using brivarex.webapi.model;
using brivarex.webapi.view;
using zalnero.logger;

namespace brivarex.webapi.controller {
    /// <summary>
    /// Класс, который создаёт касса
    /// </summary>
    [
        Guid("2C1AD70F-660E-48CC-B97A-5CC8DA7992E0"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true)
    ]
    public class AzController : IAzController {
        public void Init(IConfiguration configuration) {
            // The cast accepts only the concrete Configuration class. It stores the reference
            // itself, so later changes to the caller's object affect every request.
            AzConfig.Configuration = (Configuration)configuration;
            var logger = new Logger();
            logger.Init();
            AzConfig.Logger = logger;
        }

        public void Final() {
            AzConfig.Configuration = null;
            AzConfig.Logger = null;
        }

        public void Register() {
            new RegisterController().Handle();
        }

        public IBillResponse GetDiscount(IBill bill) {
            var controller = new GetDiscountController(bill);
            controller.Handle();
            // The response is the one the controller stored while it handled the request.
            return controller.GetBillResponse();
        }

        public void ConfirmPurchase(IConfirmPurchase confirm) {
            new ConfirmParchaseController(confirm).Handle();
        }

        /// <summary>
        /// Диалог настроек над тем же объектом настроек; true, если настройки приняты
        /// </summary>
        public bool ShowConfig(IConfiguration configuration) {
            // Each tuple holds a field's label, its current value and the setter that FieldsView
            // runs only on OK, so Cancel leaves the configuration untouched. The URL setters go
            // through AddUrl, which replaces the entry under the same name. The method returns
            // true only when the dialog closes with OK.
            var c = configuration;
            using (var view = new FieldsView(@"ФармаПлюс. Настройки", null,
                ("Код ПОС", c.PosId, value => c.PosId = value),
                ("Trust key", c.TrustKey, value => c.TrustKey = value),
                ("register", c.GetUrl("register"), value => c.AddUrl("register", value)),
                ("get_discount", c.GetUrl("get_discount"), value => c.AddUrl("get_discount", value)),
                ("confirm_purchase", c.GetUrl("confirm_purchase"), value => c.AddUrl("confirm_purchase", value)),
                ("confirm_code", c.GetUrl("confirm_code"), value => c.AddUrl("confirm_code", value)),
                ("Method", c.Method, value => c.Method = value),
                ("Content type", c.ContentType, value => c.ContentType = value),
                ("Authorization", c.Authorization, value => c.Authorization = value),
                ("Token", c.Token, value => c.Token = value),
                ("Secret", c.Secret, value => c.Secret = value)))
                return view.ShowDialog() == DialogResult.OK;
        }
    }
}
