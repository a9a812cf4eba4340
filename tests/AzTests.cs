using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using brivarex.webapi.controller;
using brivarex.webapi.model;
using Xunit;

namespace Tests
{
	public class ServerFixture : IDisposable
	{
		public readonly string Url;
		private readonly LoyaltyServer.LoyaltyServer _server;

		public ServerFixture()
		{
			// Port 0 lets the system pick a free loopback port, and the probe is stopped so the
			// server can listen on it. IClassFixture shares this one server, with its cards, codes
			// and transactions, across all tests of the class.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint) probe.LocalEndpoint).Port;
			probe.Stop();
			_server = new LoyaltyServer.LoyaltyServer(AppDomain.CurrentDomain.BaseDirectory, port);
			_server.Start();
			Url = $"http://127.0.0.1:{port}/";
		}

		public void Dispose() => _server.Stop();
	}

	public class AzTests : IClassFixture<ServerFixture>, IDisposable
	{
		private readonly Configuration _config = new Configuration { PosId = "POS-1", Method = "POST", ContentType = "application/json" };
		private readonly AzController _az = new AzController();
		private readonly StringWriter _sms = new StringWriter();
		private readonly TextWriter _console = Console.Out;

		public AzTests(ServerFixture server)
		{
			foreach (var name in new[] { "register", "get_discount", "confirm_purchase", "confirm_code" })
				_config.AddUrl(name, server.Url + name);
			_az.Init(_config);
			// The server prints each SMS code to Console, so the output is captured here. The
			// writer is synchronized because the server writes from its own thread, and Dispose
			// restores the old writer.
			Console.SetOut(TextWriter.Synchronized(_sms));
		}

		public void Dispose() => Console.SetOut(_console);

		private static readonly Action<Form> Ok = Dialogs.Click("OK"), Cancel = Dialogs.Click("Cancel");

		private static Action<Form> Fill(params string[] values) => form =>
		{
			// Values go to the text boxes in control order, and then the accept button is pressed;
			// more values than boxes throw.
			var boxes = form.Controls.OfType<TextBox>().ToList();
			for (int i = 0; i < values.Length; i++)
				boxes[i].Text = values[i];
			((Button) form.AcceptButton).PerformClick();
		};

		/// <summary>
		/// Enters the last code the server sent by SMS.
		/// </summary>
		private Action<Form> SmsCode => form => Fill(Regex.Matches(_sms.ToString(), @"code (\d+)").Cast<Match>().Last().Groups[1].Value)(form);

		private static Bill Bill(string card, string phone, string posId = "POS-1")
		{
			var bill = new Bill { DocId = 42, PosId = posId, CardNumber = card, PhoneNumber = phone };
			bill.AddItem("4600000000011", 2, 100, "1", true);
			bill.AddItem("4600000000999", 1, 50, "2", true);
			bill.AddItem("4600000000998", 1, 30, "3", false);
			return bill;
		}

		[Fact]
		public void InitKeepsConfigurationAndLoggerAndFinalReleasesThem()
		{
			// Init keeps the configuration and logger in the static AzConfig, and Final clears
			// them. Each test's constructor calls Init again, so the other tests still start
			// configured.
			Assert.Same(_config, AzConfig.Configuration);
			Assert.IsType<zalnero.logger.Logger>(AzConfig.Logger);
			_az.Final();
			Assert.Null(AzConfig.Configuration);
			Assert.Null(AzConfig.Logger);
		}

		[Fact]
		public void RegisterLinksTheCardOnceTheSmsCodeIsConfirmedAndAsksAgainForAWrongCode()
		{
			// The server's codes run from 1000 to 9999, so 0000 is always rejected with error 1
			// and the dialog asks again. The code read from the SMS then links the card, after
			// which GetDiscount by card alone returns 0.
			Dialogs.Answer(_az.Register, Fill("2000000001", "+7 (900) 777-88-99"), Ok, Fill("0000"), Ok, SmsCode, Ok);
			var response = Dialogs.Answer(() => _az.GetDiscount(Bill("2000000001", null)), Ok);
			Assert.Equal(0, response.ErrorCode);
		}

		[Fact]
		public void GetDiscountGivesEachItemsDiscountAndConfirmPurchaseConfirmsIt()
		{
			var response = Dialogs.Answer(() => _az.GetDiscount(Bill("1000000001", null)), Ok);
			Assert.Equal(42, response.DocId);
			Assert.Equal(3, response.ItemsCount);
			var item = response.GetItem(0);
			// The server's value is price times count times percent over 100, so 10 percent on two
			// items at 100 gives 20. The second barcode has no discount and gets error 1.
			Assert.Equal(new[] { 0, 10, 20 }, new[] { item.ErrorCode, item.Discount, item.Value }.Select(Convert.ToInt32));
			Assert.Equal(1, response.GetItem(1).ErrorCode);
			var confirm = new ConfirmPurchase();
			confirm.AddTran(item.Transaction);
			_az.ConfirmPurchase(confirm);
			// The transaction is already confirmed, so the server answers error 1, and the dialog
			// that follows is cancelled.
			Dialogs.Answer(() => _az.ConfirmPurchase(confirm), Cancel);
		}

		[Fact]
		public void PhoneAloneCountsOnceTheSmsCodeIsConfirmed()
		{
			// With no card, the server finds the card by phone, answers 2 and keeps the discounts
			// pending until the SMS code is confirmed. The later ConfirmPurchase succeeds only
			// because the code was entered first.
			var response = Dialogs.Answer(() => _az.GetDiscount(Bill(null, "8 900 444-55-66")), Dialogs.Click("Yes"), SmsCode, Ok);
			Assert.Equal(2, response.ErrorCode);
			var confirm = new ConfirmPurchase();
			confirm.AddTran(response.GetItem(0).Transaction);
			_az.ConfirmPurchase(confirm);
		}

		[Fact]
		public void CardWithoutPhoneAndUnknownCardAndCancelledDialog()
		{
			// In the server's GetDiscount, a card without a phone gives 3 and an unknown card
			// gives 6. The third call differs only by a null POS id; its dialog is cancelled,
			// giving -1.
			Assert.Equal(3, Dialogs.Answer(() => _az.GetDiscount(Bill("1000000002", null)), Dialogs.Click("No")).ErrorCode);
			Assert.Equal(6, Dialogs.Answer(() => _az.GetDiscount(Bill("9999", null)), Ok).ErrorCode);
			var cancelled = Dialogs.Answer(() => _az.GetDiscount(Bill("1000000001", null, null)), Dialogs.Click("Отмена"));
			Assert.Equal(-1, cancelled.ErrorCode);
			Assert.Equal("Отменено пользователем", cancelled.Message);
		}

		[Fact]
		public void MessageHasDescriptionAndItemMessagesOfPartnerItemsOnly()
		{
			var controller = new GetDiscountController(Bill("1000000001", null));
			Dialogs.Answer(controller.Handle, Ok);
			Assert.Equal("Снижение цены рассчитано. Золотая. Товар не участвует в программе.", controller.State.Message);
		}

		[Fact]
		public void UnknownTransactionOrHttpErrorOffersARetry()
		{
			var confirm = new ConfirmPurchase();
			confirm.AddTran("unknown");
			Dialogs.Answer(() => _az.ConfirmPurchase(confirm), Dialogs.Click("Retry"), Cancel);
			// The suffixed URL names no request the server knows, so it replies with HTTP status
			// 500, which the controller reports as error code 500.
			_config.AddUrl("confirm_purchase", _config.GetUrl("confirm_purchase") + "_unknown");
			var controller = new ConfirmParchaseController(confirm);
			Dialogs.Answer(controller.Handle, Cancel);
			Assert.Equal(500, controller.Response.error_code);
		}

		[Fact]
		public void ShowConfigEditsTheSameConfiguration()
		{
			Assert.True(Dialogs.Answer(() => _az.ShowConfig(_config), Fill("POS-9")));
			Assert.Equal("POS-9", _config.PosId);
			Assert.False(Dialogs.Answer(() => _az.ShowConfig(_config), Dialogs.Click("Отмена")));
		}

		private class RegisterPick : RegisterController
		{
			/// <summary>
			/// Each Pick subclass sets a response with the given error code and returns the type of
			/// state that the controller's ResponseStateFactory picks for it.
			/// </summary>
			public Type For(int code) { Response = new RegisterResponse { error_code = code }; return ResponseStateFactory().GetType(); }
		}

		private class GetDiscountPick : GetDiscountController
		{
			public GetDiscountPick() : base(new Bill()) { }
			public Type For(int code) { Response = new GetDiscountResponse { error_code = code }; return ResponseStateFactory().GetType(); }
		}

		private class ConfirmCodePick : ConfirmCodeController
		{
			public Type For(int code) { Response = new ConfirmCodeResponse { error_code = code }; return ResponseStateFactory().GetType(); }
		}

		private class ConfirmPurchasePick : ConfirmParchaseController
		{
			public ConfirmPurchasePick() : base(new ConfirmPurchase()) { }
			public Type For(int code) { Response = new ConfirmPurchaseResponse { error_code = code }; return ResponseStateFactory().GetType(); }
		}

		[Fact]
		public void EachControllerPicksItsStateByErrorCode()
		{
			// The last code in each row is one the controller treats as a plain error.
			Assert.Equal(new[] { typeof(ResponseStateOk), typeof(RegisterStateSmsConfirm), typeof(RegisterStateSmsConfirm),
				typeof(RegisterStateTryElse), typeof(RegisterStateTryElse), typeof(ResponseStateError) },
				new[] { 6, 0, 1, 2, 5, 7 }.Select(new RegisterPick().For));
			Assert.Equal(new[] { typeof(GetDiscountStateOk), typeof(GetDiscountStateSmsConfirm), typeof(GetDiscountStateCardLinkPhone),
				typeof(GetDiscountStateMessageAndCancel), typeof(GetDiscountStateMessageAndCancel), typeof(GetDiscountStateTryElse),
				typeof(GetDiscountStateTryElse), typeof(GetDiscountStateTryElse), typeof(ResponseStateError) },
				new[] { 0, 2, 3, 4, 6, 1, 5, 500, 7 }.Select(new GetDiscountPick().For));
			Assert.Equal(new[] { typeof(ResponseStateOk), typeof(ConfirmCodeStateTryElse), typeof(ConfirmCodeStateTryElse), typeof(ResponseStateError) },
				new[] { 0, 1, 500, 2 }.Select(new ConfirmCodePick().For));
			Assert.Equal(new[] { typeof(ConfirmPurchaseStateOk), typeof(ConfirmPurchaseStateTryElse), typeof(ConfirmPurchaseStateTryElse), typeof(ResponseStateError) },
				new[] { 0, 1, 500, 2 }.Select(new ConfirmPurchasePick().For));
		}
	}
}
