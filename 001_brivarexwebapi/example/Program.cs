/*
 * Runs the discount service from the console the way a till would. It first builds one
 * Configuration from the application settings: POS id, trust key, POST with JSON, and four request
 * URLs. It hands that Configuration to AzController.Init, then runs one command for each line read
 * from standard input. An exception from any command is printed and the loop moves on to the next
 * line. At the end of input, Final clears the configuration and logger that Init set up. Init
 * stores the same object, not a copy, so edits made through the "config" command reach every later
 * request.
 */
using System;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using System.Globalization;
using System.Linq;
using brivarex.webapi.controller;
using brivarex.webapi.model;

namespace brivarex.webapi.example {
    /// <summary>
    /// Does the till's part: a configuration pointing at the server from the settings, the plug-in's
    /// Init, then the commands read from standard input.
    /// </summary>
    public static class Program {
        /// <summary>
        /// Pre-incremented for each discount command, so the first bill gets DocId 1; it is never
        /// reset during the run.
        /// </summary>
        private static int _docId;

        [STAThread]
        public static void Main() {
            // Invariant culture as the thread default, so "10.5" parses as ten and a half and
            // amounts print with a dot whatever the machine's locale.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            var settings = ConfigurationManager.AppSettings;
            var config = new Configuration {
                PosId = settings["PosId"], TrustKey = settings["TrustKey"], Method = "POST", ContentType = "application/json"
            };
            // The URL is plain concatenation, so ServerUrl must already end with its path
            // separator for the name to become the last segment.
            foreach (var name in new[] { "register", "get_discount", "confirm_purchase", "confirm_code" })
                config.AddUrl(name, settings["ServerUrl"] + name);
            var az = new AzController();
            az.Init(config);
            string line;
            // ReadLine gives null only at end of input, which ends the loop and leads to Final.
            while ((line = Console.ReadLine()) != null) {
                var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                // A short command such as "discount 123" throws IndexOutOfRangeException inside
                // Discount; it is reported here and the next line is read.
                try {
                    Run(az, config, words[0], words.Skip(1).ToArray());
                } catch (Exception e) {
                    Console.WriteLine("Ошибка: " + e.Message);
                }
            }
            az.Final();
        }

        private static void Run(AzController az, Configuration config, string command, string[] args) {
            switch (command) {
                case "config":
                    // ShowConfig writes into this same object only on OK, so the lines below show
                    // the edited values after "accepted" and the old ones after "cancelled".
                    Console.WriteLine(az.ShowConfig(config) ? "accepted" : "cancelled");
                    Console.WriteLine($"pos {config.PosId}, trust key {config.TrustKey}, {config.Method} {config.ContentType}, "
                        + $"authorization {config.Authorization}, token {config.Token}, secret {config.Secret}");
                    foreach (var url in config.UrlItems)
                        Console.WriteLine($"{url.Key}: {url.Value}");
                    break;
                case "register":
                    az.Register();
                    break;
                case "discount":
                    Discount(az, args);
                    break;
                case "confirm":
                    // Every word after "confirm" is sent as one transaction id, with the POS id
                    // and no card or phone.
                    var confirm = new ConfirmPurchase { pos_id = config.PosId };
                    foreach (var tran in args)
                        confirm.AddTran(tran);
                    az.ConfirmPurchase(confirm);
                    Console.WriteLine("sent");
                    break;
                default:
                    Console.WriteLine("Неизвестная команда: " + command);
                    break;
            }
        }

        /// <summary>
        /// discount CARD|- PHONE|- BARCODE:QTY:PRICE[:az]...; the bill carries the POS id when a
        /// card or phone is given, so the dialog opens only when both are "-".
        /// </summary>
        private static void Discount(AzController az, string[] args) {
            // Needs at least two words after the command; "-" stands for no card or no phone.
            var bill = new Bill {
                DocId = ++_docId,
                CardNumber = args[0] == "-" ? null : args[0],
                PhoneNumber = args[1] == "-" ? null : args[1]
            };
            // The POS id comes from the settings file, not from config, so a POS id changed
            // through the "config" dialog is not used here.
            if (bill.CardNumber != null || bill.PhoneNumber != null)
                bill.PosId = ConfigurationManager.AppSettings["PosId"];
            // Items start at the third word, and each item's id is its position: the first item,
            // at i = 2, gets "1". For example "ABC:2:10.5:az" adds barcode ABC, quantity 2, price
            // 10.5, with isAz true.
            for (int i = 2; i < args.Length; i++) {
                var f = args[i].Split(':');
                // The quantity and price fields are required; a missing field or an unparsable
                // number throws.
                bill.AddItem(f[0], double.Parse(f[1]), double.Parse(f[2]), (i - 1).ToString(), f.Length > 3 && f[3] == "az");
            }
            var response = az.GetDiscount(bill);
            Console.WriteLine($"doc {response.DocId}: error {response.ErrorCode} {response.Message}, card {response.CardNumber}, phone {response.PhoneNumber}");
            // The confirmation takes its POS id, card and phone from the server's answer, not from
            // the bill that was sent.
            var confirm = new ConfirmPurchase { pos_id = response.PosId, card_number = response.CardNumber, phone_number = response.PhoneNumber };
            for (int i = 0; i < response.ItemsCount; i++) {
                var item = response.GetItem(i);
                Console.WriteLine($"  {item.Id} {item.Barcode} {item.Qtty} x {item.Price:0.00}: discount {item.Discount}% = {item.Value:0.00}, "
                    + $"transaction {item.Transaction}, error {item.ErrorCode} {item.Message}");
                // Only items the server gave a transaction to are confirmed, and nothing is sent
                // when none has one.
                if (!string.IsNullOrEmpty(item.Transaction))
                    confirm.AddTran(item.Transaction);
            }
            if (confirm.transactions.Count > 0) {
                az.ConfirmPurchase(confirm);
                Console.WriteLine("purchase confirmed");
            }
        }
    }
}
