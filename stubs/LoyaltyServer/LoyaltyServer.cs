// Stand-in for the loyalty web service the plug-in talks to: not the real service. It answers the
// four requests (register, confirm_code, get_discount, confirm_purchase) on 127.0.0.1 from the cards
// and discounts files beside it, keeps links, SMS codes and transactions in memory, and prints each
// SMS it would send on its console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace LoyaltyServer
{
	public class LoyaltyServer
	{
		private class Card
		{
			public string Phone;
			public string Kind;
		}

		private enum Tran { Pending, Open, Confirmed }

		private readonly Dictionary<string, Card> _cards = new Dictionary<string, Card>();
		private readonly Dictionary<string, decimal> _discounts = new Dictionary<string, decimal>();
		private readonly Dictionary<string, Action> _codes = new Dictionary<string, Action>();
		private readonly Dictionary<string, Tran> _transactions = new Dictionary<string, Tran>();
		private readonly Random _random = new Random();
		private readonly HttpListener _listener = new HttpListener();

		public LoyaltyServer(string dataDir, int port)
		{
			foreach (var f in Rows(Path.Combine(dataDir, "cards.txt")))
				_cards[f[0]] = new Card { Phone = f[1] == "-" ? null : f[1], Kind = f[2] };
			foreach (var f in Rows(Path.Combine(dataDir, "discounts.txt")))
				_discounts[f[0]] = decimal.Parse(f[1]);
			_listener.Prefixes.Add($"http://127.0.0.1:{port}/");
		}

		private static IEnumerable<string[]> Rows(string file) =>
			File.ReadAllLines(file).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split(';'));

		public void Start()
		{
			_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop() => _listener.Close();

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = _listener.GetContext(); }
				catch (Exception) { return; }
				using (var response = context.Response)
				{
					JObject answer;
					try
					{
						var request = JObject.Parse(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
						answer = Answer(context.Request.Url.AbsolutePath.Trim('/'), request);
					}
					catch (Exception)
					{
						response.StatusCode = 500;
						response.StatusDescription = "Request cannot be read";
						continue;
					}
					var bytes = Encoding.UTF8.GetBytes(answer.ToString());
					response.ContentType = "application/json; charset=utf-8";
					response.OutputStream.Write(bytes, 0, bytes.Length);
				}
			}
		}

		private JObject Answer(string request, JObject r)
		{
			switch (request)
			{
				case "register": return Register((string) r["card_number"], (string) r["phone_number"]);
				case "confirm_code": return ConfirmCode((string) r["code"]);
				case "get_discount": return GetDiscount(r);
				case "confirm_purchase": return ConfirmPurchase(r["transactions"].Select(t => (string) t));
				default: throw new ArgumentException(request);
			}
		}

		private static JObject Reply(int errorCode, string message) =>
			new JObject { ["status"] = errorCode == 0 ? "ok" : "error", ["error_code"] = errorCode, ["message"] = message };

		private void SendCode(string phone, Action action)
		{
			string code;
			do code = _random.Next(1000, 10000).ToString(); while (_codes.ContainsKey(code));
			_codes[code] = action;
			Console.WriteLine($"SMS to {phone}: code {code}");
		}

		private JObject Register(string cardNumber, string phone)
		{
			if (string.IsNullOrEmpty(cardNumber) || string.IsNullOrEmpty(phone))
				return Reply(5, "Не указаны карта или телефон");
			_cards.TryGetValue(cardNumber, out var card);
			if (card?.Phone == phone)
				return Reply(6, "Карта уже привязана к этому телефону");
			if (card?.Phone != null)
				return Reply(4, "Карта привязана к другому номеру телефона");
			if (_cards.Values.Any(c => c.Phone == phone))
				return Reply(2, "Телефон привязан к другой карте");
			SendCode(phone, () =>
			{
				if (!_cards.ContainsKey(cardNumber))
					_cards[cardNumber] = new Card { Kind = "Новая" };
				_cards[cardNumber].Phone = phone;
			});
			return Reply(0, "Код подтверждения отправлен в СМС");
		}

		private JObject ConfirmCode(string code)
		{
			if (code == null || !_codes.TryGetValue(code, out var action))
				return Reply(1, "Неверный код подтверждения");
			_codes.Remove(code);
			action();
			return Reply(0, "Код подтверждён");
		}

		private JObject GetDiscount(JObject r)
		{
			var phone = (string) r["phone_number"];
			_cards.TryGetValue((string) r["card_number"] ?? "", out var card);
			var byPhone = string.IsNullOrEmpty(phone) ? null : _cards.Values.FirstOrDefault(c => c.Phone == phone);
			JObject answer;
			if (card?.Phone != null)
				answer = Reply(0, "Карта найдена");
			else if (card != null)
				answer = Reply(3, "К карте не привязан номер телефона");
			else if (byPhone != null)
				answer = Reply(2, "Требуется подтверждение по коду из СМС");
			else
				answer = Reply(6, "Карта и телефон не найдены");
			int errorCode = (int) answer["error_code"];
			foreach (var name in new[] { "pos_id", "card_number", "phone_number", "any_data" })
				answer[name] = r[name];
			answer["description"] = (card ?? byPhone)?.Kind;
			var orders = new JArray();
			var issued = new List<string>();
			if (errorCode != 6)
				foreach (var order in r["orders"])
				{
					var item = new JObject { ["barcode"] = order["barcode"], ["count"] = order["count"], ["price"] = order["price"], ["any_data"] = order["any_data"] };
					if (_discounts.TryGetValue((string) order["barcode"] ?? "", out var percent))
					{
						var transaction = Guid.NewGuid().ToString("N");
						_transactions[transaction] = errorCode == 2 ? Tran.Pending : Tran.Open;
						issued.Add(transaction);
						item["discount"] = percent;
						item["value"] = Math.Round((decimal) order["price"] * (decimal) order["count"] * percent / 100, 2);
						item["transaction"] = transaction;
						item["error_code"] = 0;
					}
					else
					{
						item["error_code"] = 1;
						item["message"] = "Товар не участвует в программе";
					}
					orders.Add(item);
				}
			answer["orders"] = orders;
			if (errorCode == 2)
				SendCode(phone, () => issued.ForEach(t => _transactions[t] = Tran.Open));
			return answer;
		}

		private JObject ConfirmPurchase(IEnumerable<string> transactions)
		{
			var list = transactions.Where(t => !string.IsNullOrEmpty(t)).ToList();
			if (list.Any(t => !_transactions.TryGetValue(t, out var state) || state != Tran.Open))
				return Reply(1, "Транзакция не найдена или уже подтверждена");
			list.ForEach(t => _transactions[t] = Tran.Confirmed);
			return Reply(0, "Покупка подтверждена");
		}
	}
}
