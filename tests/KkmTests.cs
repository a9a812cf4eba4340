/*
 * Drives one device controller through its dialogs, sales, returns, cash moves, reports, slips and
 * copies, and checks both the device's state and what it prints. Each test builds its own
 * controller in the constructor, so check numbers and sums start from zero every time. Paper
 * captures the printed lines from the console, and State reads the device's counters after a call.
 * Dialogs answers the selection form that SelectKkm opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kkm.plugin.Abstract;
using kkm.plugin.Bills;
using kkm.plugin.Controller;
using Xunit;

namespace Tests
{
	public class KkmTests
	{
		private readonly KkmController _kkm = new KkmController();

		public KkmTests()
		{
			_kkm.Init(new SelectedKkm { IAModel = (int) kkm.plugin.KkmTypesEnum.Atol });
		}

		/// <summary>
		/// With no prices given, DefaultIfEmpty yields one item at 10, so Bill() is a single line
		/// that the tests below expect to total 14; every item gets the same VAT rate.
		/// </summary>
		private static SaleBill Bill(double nds = 10, int depId = 1, params double[] prices)
		{
			var bill = new SaleBill { DepId = depId };
			foreach (var price in prices.DefaultIfEmpty(10))
				bill.AddItem("Аспирин", 3, 2, price, 1, 0, 0).Nds = nds;
			return bill;
		}

		/// <summary>
		/// The lines the device printed during the call.
		/// </summary>
		private static List<string> Paper(Action call)
		{
			// Only console lines starting with "| " count as printed paper; the prefix is cut off.
			// The old writer is restored in finally, so a call that throws does not leave the
			// console redirected for later tests.
			var output = new StringWriter();
			var saved = Console.Out;
			Console.SetOut(output);
			try { call(); }
			finally { Console.SetOut(saved); }
			return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
				.Where(l => l.StartsWith("| ")).Select(l => l.Substring(2)).ToList();
		}

		/// <summary>
		/// Queries the device again on every read, so a test sees the counters as they are after
		/// each call.
		/// </summary>
		private IKkmState State => _kkm.GetKkmState(null);

		[Fact]
		public void SelectKkmGivesTheChosenDeviceOrNothing()
		{
			// The only answer fills the form's last TextBox with the INN and presses the form's
			// AcceptButton; the second SelectKkm is cancelled through its "Отмена" button.
			var selected = Dialogs.Answer(_kkm.SelectKkm, form =>
			{
				Dialogs.All(form).OfType<TextBox>().Last().Text = "7701";
				((Button) form.AcceptButton).PerformClick();
			});
			Assert.True(selected.IsSelectSuccess);
			Assert.Equal(7, selected.IAModel);
			Assert.Equal("7701", selected.Inn);
			Assert.False(Dialogs.Answer(_kkm.SelectKkm, Dialogs.Click("Отмена")).IsSelectSuccess);
		}

		[Fact]
		public void InitReadsTheDeviceAndFinalReleasesIt()
		{
			Assert.Equal(7, _kkm.KkmParams.IaModel);
			Assert.True(_kkm.KkmParams.IsFiskMode);
			_kkm.Final();
			// After Final the device is released, so even a state query must fail.
			Assert.ThrowsAny<Exception>(() => _kkm.GetKkmState(null));
		}

		[Fact]
		public void StateOfANewRegister()
		{
			var state = State;
			Assert.True(state.IsKkmHasState);
			Assert.False(state.IsSmenaOpen);
			Assert.Equal(0, state.CheckNumber);
			Assert.Equal(0, state.SumKassa);
		}

		[Fact]
		public void SaleBooksTheCheck()
		{
			Paper(() => _kkm.Sale(Bill()));
			Assert.Equal(1, State.CheckNumber);
			Assert.True(State.IsSmenaOpen);
			Assert.Equal(14, State.SumKassa);
			Assert.Equal(14, State.SumItog);
		}

		[Fact]
		public void ReturnTakesTheCheckOff()
		{
			Paper(() => _kkm.Sale(Bill()));
			var paper = Paper(() => _kkm.Return(Bill()));
			Assert.Contains("ВОЗВРАТ ПРИХОДА", paper);
			Assert.Equal(2, State.CheckNumber);
			Assert.Equal(0, State.SumKassa);
			Assert.Equal(0, State.SumItog);
		}

		[Fact]
		public void UnmappedVatRateFails()
		{
			// Rate 15 has no tax register, so the sale throws before any check is counted.
			Assert.Throws<KeyNotFoundException>(() => Paper(() => _kkm.Sale(Bill(15))));
			Assert.Equal(0, State.CheckNumber);
		}

		[Fact]
		public void Vat20RegistersInTheTaxRegisterOf18()
		{
			var bill = Bill(18);
			// A bill mixing 18 and 20 puts both lines in tax register 3.
			bill.AddItem("Йод", 1, 1, 55, 0, 0, 0).Nds = 20;
			var paper = Paper(() => _kkm.Sale(bill));
			Assert.Contains("Аспирин отд.1 НДС3", paper);
			Assert.Contains("Йод отд.1 НДС3", paper);
		}

		[Fact]
		public void VmnGoodsRegisterWithoutVat()
		{
			// Rate 15 alone fails (see UnmappedVatRateFails), but with IsVmn set the line goes to
			// register 4 and no VAT lookup blocks it.
			var bill = Bill(15);
			bill.IsVmn = true;
			Assert.Contains("Аспирин отд.1 НДС4", Paper(() => _kkm.Sale(bill)));
		}

		[Fact]
		public void DepartmentAbove16PrintsIn16()
		{
			// Department 20 is above the highest department, so the line prints under department
			// 16.
			Assert.Contains(Paper(() => _kkm.Sale(Bill(0, 20))), l => l.Contains("отд.16"));
		}

		[Fact]
		public void RefusedLineStopsTheCheckBeforeItIsClosed()
		{
			List<string> paper = null;
			// The second item has price 0, and the device refuses it; the check is never closed,
			// so the count stays 0 and a following sale still books only its own 14.
			var e = Assert.Throws<Exception>(() => paper = Paper(() => _kkm.Sale(Bill(10, 1, 10, 0))));
			Assert.Contains("Неверная цена или количество", e.Message);
			Assert.Equal(0, State.CheckNumber);
			Paper(() => _kkm.Sale(Bill()));
			Assert.Equal(14, State.SumKassa);
		}

		[Fact]
		public void SmenaOpenPutsInTheOpeningCash()
		{
			Paper(() => _kkm.SmenaOpen(new SmenaOpenBill { Summa = 100 }));
			Assert.True(State.IsSmenaOpen);
			Assert.Equal(1, State.TotalSmena);
			Assert.Equal(100, State.SumKassa);
		}

		[Fact]
		public void CashInAndOutAndNoMoreOutThanTheDrawerHolds()
		{
			// 50 in and 20 out leave 30; asking for 31 fails with the device's message and leaves
			// the drawer unchanged.
			Paper(() => _kkm.PutSum(new GetPutSum { Sum = 50 }));
			Paper(() => _kkm.GetSum(new GetPutSum { Sum = 20 }));
			Assert.Equal(30, State.SumKassa);
			var e = Assert.Throws<Exception>(() => Paper(() => _kkm.GetSum(new GetPutSum { Sum = 31 })));
			Assert.Equal("Недостаточно наличности в ККМ (-3838)", e.Message);
			Assert.Equal(30, State.SumKassa);
		}

		[Fact]
		public void XReportPrintsTheDevicesReportAndTheTillsFigures()
		{
			var report = new XReport { PutSum = 50 };
			report.AddItem(1, 1, "Наличные", 14);
			var paper = Paper(() => _kkm.XReport(report));
			Assert.StartsWith("X-ОТЧЕТ", paper[0]);
			// The device's own X report comes first, then the till's figures, each amount
			// right-aligned with two decimals.
			Assert.Contains(paper, l => l.StartsWith("Внесено") && l.EndsWith(" 50.00"));
			Assert.Contains(paper, l => l.StartsWith("1 Наличные") && l.EndsWith(" 14.00"));
		}

		[Fact]
		public void ZReportPrintsTheFiguresThenClosesTheShift()
		{
			Paper(() => _kkm.Sale(Bill()));
			var paper = Paper(() => _kkm.ZReport(new ZReport { SaleCount = 1, SaleSum = 14, Itog = 14 }));
			Assert.Contains(paper, l => l.StartsWith("Продаж 1") && l.EndsWith(" 14.00"));
			// The figures print before the device's Z report, whose title is the last line;
			// closing the shift also resets SumItog.
			Assert.StartsWith("Z-ОТЧЕТ", paper.Last());
			Assert.False(State.IsSmenaOpen);
			Assert.Equal(0, State.SumItog);
		}

		[Fact]
		public void SlipPrintsItsLines()
		{
			var slip = new Slip();
			slip.AddLine("Оплата картой");
			Assert.Equal("Оплата картой", Paper(() => _kkm.PrintSlip(slip)).Single().TrimEnd());
		}

		[Fact]
		public void GoodsBillIsNotFiscal()
		{
			var paper = Paper(() => _kkm.GoodsBill(Bill()));
			Assert.Contains(paper, l => l.StartsWith(" 1.5 x 10.00") && l.EndsWith(" 14.00"));
			Assert.Contains(paper, l => l.StartsWith("ИТОГ") && l.EndsWith(" 14.00"));
			Assert.Equal(0, State.CheckNumber);
		}

		[Fact]
		public void CopiesSayCopyAndKeepToTheWidth()
		{
			_kkm.SetCashierName("Петрова Анна Сергеевна", "7701");
			var sum = new GetPutSum { Sum = 50 };
			var copies = new Action[]
			{
				() => _kkm.SaleCopy(Bill()), () => _kkm.ReturnCopy(Bill()), () => _kkm.PutSumCopy(sum), () => _kkm.GetSumCopy(sum),
				() => _kkm.SmenaOpenCopy(new SmenaOpenBill { SmenaId = 3, Summa = 50 }), () => _kkm.SmenaCloseCopy(3, "")
			};
			foreach (var copy in copies)
			{
				var paper = Paper(copy);
				// The first dashed line fixes the width that every line of the copy must match
				// exactly. The amount line ends in 50.00 or 14.00, or in " 3" for the shift
				// number.
				var width = paper.First(l => l.StartsWith("---")).Length;
				Assert.Equal("КОПИЯ", paper[0].Trim());
				Assert.Contains("Кассир: Петрова Анна Сергеевна", paper.Select(l => l.TrimEnd()));
				Assert.All(paper, l => Assert.Equal(width, l.Length));
				Assert.Contains(paper, l => l.EndsWith(" 50.00") || l.EndsWith(" 14.00") || l.EndsWith(" 3"));
			}
		}

		[Fact]
		public void CopyNamesItsDocumentsCashierElseTheOneSet()
		{
			_kkm.SetCashierName("Иванова", "7701");
			// A non-empty cashier on the document wins; an empty one falls back to the name given
			// to SetCashierName.
			Assert.Contains("Кассир: Петрова", Paper(() => _kkm.SmenaCloseCopy(1, "Петрова")).Select(l => l.TrimEnd()));
			Assert.Contains("Кассир: Иванова", Paper(() => _kkm.SmenaCloseCopy(1, "")).Select(l => l.TrimEnd()));
		}

		[Fact]
		public void CentredTitleWithOddSpaceIsExactlyTheWidth()
		{
			// Seven spare spaces split into 3 on the left and 4 on the right, giving exactly 10
			// characters.
			Assert.Equal("   abc    ", LineTrasformation.ToCenter("abc", 10));
		}

		[Fact]
		public void WrappedTextKeepsEveryCharacter()
		{
			Assert.Equal(new[] { "abc def" }, new TextStyle("abc def").MultiLine);
			// A word longer than the width is cut at 10 characters and its rest padded to 10; a
			// label and value wider than 15 together go on separate lines, each padded to 15.
			Assert.Equal(new[] { "Aspirin_fo", "rte       " }, new TextStyle("Aspirin_forte", AlignmentEnum.Left, 10).MultiLine);
			Assert.Equal(new[] { "Аспирин форте  ", "100.00         " }, new LabelValueTextStyle("Аспирин форте", "100.00", 15).MultiLine);
		}
	}
}
