/*
 * Runs a fiscal register plug-in from the console the way a till would. It first lets the user
 * select a device, stops if none is selected, and otherwise calls Init with the selection. It then
 * runs one command for each line of standard input and prints the device state after every line.
 * The shift's sums and counts live in static fields: sale, return, put, get and open update them,
 * "x" and "z" report them, and "z" resets them. Final runs at the end of input.
 */
using System;
using System.Globalization;
using System.Linq;
using kkm.plugin.Abstract;
using kkm.plugin.Bills;
using kkm.plugin.Controller;

namespace kkm.plugin.example
{
	/// <summary>
	/// Does the till's part: selects the register, initialises the plug-in, then runs the commands
	/// read from standard input, keeping the shift's figures a till keeps for its reports.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// These figures cover only the commands run in this process; the device does not supply
		/// them.
		/// </summary>
		private static double _openSum, _putSum, _getSum, _saleSum, _returnSum;
		private static int _putCount, _getCount, _saleCount, _returnCount;

		[STAThread]
		public static void Main()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			var kkm = new KkmController();
			var selected = kkm.SelectKkm();
			if (!selected.IsSelectSuccess)
			{
				Console.WriteLine("ККМ не выбрана");
				return;
			}
			kkm.Init(selected);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) continue;
				try
				{
					Run(kkm, words[0], words.Skip(1).ToArray());
				}
				catch (Exception e)
				{
					Console.WriteLine("Ошибка: " + e.Message);
				}
				// The state is read after every line, including an unknown command or one that
				// threw.
				var state = kkm.GetKkmState(null);
				Console.WriteLine($"state: smena {(state.IsSmenaOpen ? "open" : "closed")} {state.TotalSmena}, check {state.CheckNumber}, kassa {state.SumKassa:0.00}, itog {state.SumItog:0.00}");
			}
			kkm.Final();
		}

		private static void Run(KkmController kkm, string command, string[] args)
		{
			// The first word, when it is numeric, serves as the amount; otherwise the amount is 0.
			// Commands whose words are items ignore it.
			double sum = args.Length > 0 && double.TryParse(args[0], out var value) ? value : 0;
			switch (command)
			{
				case "params":
					var p = kkm.KkmParams;
					Console.WriteLine($"{p.ModelName} model {p.Model}, serial {p.SerialNumber}, driver {p.DriverVersion}, version {p.FrVersion} build {p.FrBuild}, fiscal {p.IsFiskMode}");
					break;
				case "state":
					break;
				case "cashier":
					// The cashier's name is required; the second word is optional and defaults to
					// empty.
					kkm.SetCashierName(args[0], args.Length > 1 ? args[1] : "");
					break;
				case "sale":
					var sale = Bill(args);
					kkm.Sale(sale);
					// Counted only after Sale returns, so a failed sale leaves the shift's figures
					// unchanged.
					_saleCount++;
					_saleSum += Total(sale);
					break;
				case "return":
					var bill = Bill(args);
					kkm.Return(bill);
					_returnCount++;
					_returnSum += Total(bill);
					break;
				case "open":
					kkm.SmenaOpen(new SmenaOpenBill { Summa = sum });
					// Replaces the opening sum rather than adding to it.
					_openSum = sum;
					break;
				case "put":
					kkm.PutSum(new GetPutSum { Sum = sum, DateDoc = DateTime.Now });
					_putCount++;
					_putSum += sum;
					break;
				case "get":
					kkm.GetSum(new GetPutSum { Sum = sum, DateDoc = DateTime.Now });
					_getCount++;
					_getSum += sum;
					break;
				case "x":
					var x = new XReport { UserSmenaId = kkm.GetKkmState(null).TotalSmena, OpenSum = _openSum, PutSum = _putSum, GetSum = _getSum };
					// Sales go in as bill type 1 and returns as bill type 2, both as cash payments
					// with the running sums.
					x.AddItem(1, (int) PaymentEnum.Cash, "Продажа наличными", _saleSum);
					x.AddItem(2, (int) PaymentEnum.Cash, "Возврат наличными", _returnSum);
					kkm.XReport(x);
					break;
				case "z":
					kkm.ZReport(new ZReport
					{
						SmenaId = kkm.GetKkmState(null).TotalSmena, DateDoc = DateTime.Now, PutSumCount = _putCount, PutSum = _putSum, GetSumCount = _getCount, GetSum = _getSum,
						SaleCount = _saleCount, SaleSum = _saleSum, ReturnCount = _returnCount, ReturnSum = _returnSum,
						Itog = _openSum + _putSum - _getSum + _saleSum - _returnSum
					});
					// The reset comes after ZReport, so a failing Z report keeps the figures for
					// another try.
					_openSum = _putSum = _getSum = _saleSum = _returnSum = 0;
					_putCount = _getCount = _saleCount = _returnCount = 0;
					break;
				case "slip":
					var slip = new Slip();
					foreach (var text in args) slip.AddLine(text);
					kkm.PrintSlip(slip);
					break;
				case "goods":
					kkm.GoodsBill(Bill(args));
					break;
				case "copy-sale":
					kkm.SaleCopy(Bill(args));
					break;
				case "copy-return":
					kkm.ReturnCopy(Bill(args));
					break;
				case "copy-put":
					kkm.PutSumCopy(new GetPutSum { Sum = sum });
					break;
				case "copy-get":
					kkm.GetSumCopy(new GetPutSum { Sum = sum });
					break;
				case "copy-open":
					kkm.SmenaOpenCopy(new SmenaOpenBill { Summa = sum, SmenaId = kkm.GetKkmState(null).TotalSmena });
					break;
				case "copy-close":
					// The integer cast truncates, so "3.7" passes 3.
					kkm.SmenaCloseCopy((int) sum, args.Length > 1 ? args[1] : "");
					break;
				default:
					Console.WriteLine("Неизвестная команда: " + command);
					break;
			}
		}

		/// <summary>
		/// Items as NAME:QTY[/DIVISOR]:PRICE[:DISCOUNT[:VAT]].
		/// </summary>
		private static SaleBill Bill(string[] items)
		{
			// "ABC:3/2:10:1:20" passes name ABC, quantity 3, divisor 2, price 10 and discount 1 to
			// AddItem, then sets Nds to 20. The quantity and divisor must be whole numbers, so
			// "1.5" throws FormatException.
			var bill = new SaleBill();
			foreach (var text in items)
			{
				var f = text.Split(':');
				var qtty = f[1].Split('/');
				var item = bill.AddItem(f[0], int.Parse(qtty[0]), qtty.Length > 1 ? int.Parse(qtty[1]) : 1, double.Parse(f[2]),
					f.Length > 3 ? double.Parse(f[3]) : 0, 0, 0);
				item.Nds = f.Length > 4 ? double.Parse(f[4]) : 0;
			}
			return bill;
		}

		private static double Total(SaleBill bill) =>
			bill.Items.Sum(i => Math.Round((double) i.QttyRow * i.EPrice, 2) - i.DiscSum);
	}
}
