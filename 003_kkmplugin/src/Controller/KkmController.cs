/*
 * Acts as the COM object the till drives. SelectKkm shows the choice dialog; Init builds the model
 * for the chosen code, enables it and reads its options; Final releases it. Every other member
 * goes through _model, so it throws NullReferenceException before Init or after Final. Sales and
 * returns go to the model's registrators, and cash moves and reports go to its own methods.
 * Copies, reports and slips are built as LineStyle lists by Header, Value, SumDocument and
 * BillDocument and printed with PrintLines. Incoming interfaces are cast to the concrete classes,
 * so another implementation fails with InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using kkm.plugin.Abstract;
using kkm.plugin.Bills;
using kkm.plugin.Tools;
using kkm.plugin.Views.Select;

namespace kkm.plugin.Controller
{
	/// <summary>
	/// The class the till creates: drives the register of the model chosen in SelectKkm.
	/// </summary>
	[
		Guid("D0F0B43E-C3C4-4E5D-8A0B-5B8C1A7E2F61"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class KkmController : IKkmController
	{
		private KkmModel _model;

		public IKkmParams KkmParams => _model.Option.KkmParams;

		public ISelectedKkm SelectKkm()
		{
			var selected = new SelectedKkm();
			// The dialog writes the model, POS number and INN into selected only in its OK
			// handler. On cancel the selection keeps the values it came with, and IsSelectSuccess
			// is false.
			using (var view = new SelectKkmView(selected))
				selected.IsSelectSuccess = view.ShowDialog() == DialogResult.OK;
			return selected;
		}

		public void Init(ISelectedKkm kkmOptions)
		{
			// A code that has no model throws ArgumentException here. Options are read only after
			// the device has been enabled.
			_model = KkmModelFactory.Create(kkmOptions.IAModel);
			_model.Enable();
			_model.Option.Read();
		}

		public void Final()
		{
			_model?.Release();
			_model = null;
		}

		public IKkmState GetKkmState(IKkmState stateDefault)
		{
			// Without a state object, the caller's default comes back untouched. Otherwise the
			// model's own state is refreshed, flagged and returned, as the same instance on each
			// call.
			if (_model.State == null)
				return stateDefault;
			_model.State.ReadKkmState();
			_model.State.IsKkmHasState = true;
			return _model.State;
		}

		public void SetCashierName(string name, string inn)
		{
			_model.CashierName = name;
			_model.CashierInn = inn;
		}

		public void Sale(ISaleBill bill)
		{
			_model.SaleRegistrator((SaleBill) bill).HandleCommand();
		}

		public void Return(ISaleBill bill)
		{
			_model.ReturnRegistrator((SaleBill) bill).HandleCommand();
		}

		public void SmenaOpen(ISmenaOpenBill smenaOpenBill)
		{
			_model.SmenaOpen();
			// The opening cash is put in only when it is positive; zero opens the shift alone.
			if (smenaOpenBill.Summa > 0)
				_model.PutSum(smenaOpenBill.Summa);
		}

		public void PutSum(IGetPutSum getPutSum)
		{
			_model.PutSum(getPutSum.Sum);
		}

		public void GetSum(IGetPutSum getPutSum)
		{
			_model.GetSum(getPutSum.Sum);
		}

		public void XReport(IXReport bill)
		{
			// The device's X report prints first and the till's own summary after it, whereas
			// ZReport prints its summary before the report that closes the shift.
			_model.Report(false);
			var lines = Header("X-ОТЧЕТ", false, bill.UserName);
			lines.Add(Value("Смена", bill.UserSmenaId));
			lines.Add(Value("На начало смены", bill.OpenSum));
			lines.Add(Value("Внесено", bill.PutSum));
			lines.Add(Value("Выплачено", bill.GetSum));
			foreach (var item in ((XReport) bill).Items)
				lines.Add(Value($"{item.BillType} {item.PaymentName}", (double) item.Summa));
			_model.PrintLines(lines);
		}

		public void ZReport(IZReport zReport)
		{
			var lines = Header("ЗАКРЫТИЕ СМЕНЫ", false, zReport.UserName);
			lines.Add(Value("Смена", zReport.SmenaId));
			lines.Add(Value($"Внесений {zReport.PutSumCount}", zReport.PutSum));
			lines.Add(Value($"Выплат {zReport.GetSumCount}", zReport.GetSum));
			lines.Add(Value($"Продаж {zReport.SaleCount}", zReport.SaleSum));
			lines.Add(Value($"Возвратов {zReport.ReturnCount}", zReport.ReturnSum));
			lines.Add(Value("ИТОГ", zReport.Itog));
			_model.PrintLines(lines);
			_model.Report(true);
		}

		public void PrintSlip(ISlip slip)
		{
			_model.PrintLines(((Slip) slip).Lines.ConvertAll(line => new LineStyle(line, Format)));
		}

		public void GoodsBill(ISaleBill bill)
		{
			_model.PrintLines(BillDocument("ТОВАРНЫЙ ЧЕК", false, (SaleBill) bill));
		}

		public void SaleCopy(ISaleBill bill)
		{
			_model.PrintLines(BillDocument("ПРОДАЖА", true, (SaleBill) bill));
		}

		public void ReturnCopy(ISaleBill bill)
		{
			_model.PrintLines(BillDocument("ВОЗВРАТ", true, (SaleBill) bill));
		}

		public void PutSumCopy(IGetPutSum getPutSum)
		{
			_model.PrintLines(SumDocument("ВНЕСЕНИЕ", getPutSum.Sum, getPutSum.UserName));
		}

		public void GetSumCopy(IGetPutSum getPutSum)
		{
			_model.PrintLines(SumDocument("ВЫПЛАТА", getPutSum.Sum, getPutSum.UserName));
		}

		public void SmenaOpenCopy(ISmenaOpenBill smenaOpenBill)
		{
			var lines = SumDocument("ОТКРЫТИЕ СМЕНЫ", smenaOpenBill.Summa, smenaOpenBill.UserName);
			// SumDocument ends with the sum line, so the shift number goes just above it, after
			// the rule.
			lines.Insert(lines.Count - 1, Value("Смена", smenaOpenBill.SmenaId));
			_model.PrintLines(lines);
		}

		public void SmenaCloseCopy(int billSmenaN, string userName)
		{
			var lines = Header("ЗАКРЫТИЕ СМЕНЫ", true, userName);
			lines.Add(Value("Смена", billSmenaN));
			_model.PrintLines(lines);
		}

		private BillPrintFormatLine Format => new BillPrintFormatLine { WidthInChar = _model.Option.WidthInChar };

		/// <summary>
		/// A centred title (after "КОПИЯ" on a copy), the date and the document's cashier (else the one
		/// set by SetCashierName), then a rule.
		/// </summary>
		private List<LineStyle> Header(string title, bool isCopy, string userName)
		{
			var lines = new List<LineStyle>();
			if (isCopy)
				lines.Add(new LineStyle("КОПИЯ", AlignmentEnum.Center, Format));
			lines.Add(new LineStyle(title, AlignmentEnum.Center, Format));
			lines.Add(new LineStyle(new TextStyle(DateTime.Now, AlignmentEnum.Left, Format.WidthInChar), null));
			lines.Add(new LineStyle($"Кассир: {(string.IsNullOrEmpty(userName) ? _model.CashierName : userName)}", Format));
			lines.Add(new LineStyle('-', Format));
			return lines;
		}

		/// <summary>
		/// A label with its value on one line; a label too long for the width is cut.
		/// </summary>
		private LineStyle Value(string label, object value)
		{
			// Room is the width less the value and one space. At width 36, a value of 123.45
			// leaves 29 characters, and a 40-character label is cut to 29.
			var text = value is double sum ? sum.ToString("0.00") : value.ToString();
			var room = Format.WidthInChar - text.Length - 1;
			return new LineStyle(label.Length > room ? label.Substring(0, room) : label, text, Format);
		}

		private List<LineStyle> SumDocument(string title, double sum, string userName)
		{
			var lines = Header(title, true, userName);
			lines.Add(Value("Сумма", sum));
			return lines;
		}

		/// <summary>
		/// A bill's items with quantity, price, discount and sum, then its total and payment.
		/// </summary>
		private List<LineStyle> BillDocument(string title, bool isCopy, SaleBill bill)
		{
			var lines = Header(title, isCopy, bill.UserName);
			double total = 0;
			foreach (var item in bill.Items)
			{
				// Each line sum is the quantity times the price, rounded, less the discount. Qtty
				// 1 of Divisor 3 at 100.00 gives 33.33, and a 3.00 discount leaves 30.33. The
				// bill's own RSum and ASum are not used.
				var sum = Math.Round((double) item.QttyRow * item.EPrice, 2) - item.DiscSum;
				total += sum;
				lines.Add(new LineStyle(item.MedName, Format));
				// QttyRow is a decimal, so a fractional quantity such as 1/3 shows many digits,
				// and Value then cuts the label to fit.
				lines.Add(Value($" {item.QttyRow} x {item.EPrice:0.00}", sum));
				if (item.DiscSum > 0)
					lines.Add(Value(" скидка", item.DiscSum));
			}
			lines.Add(new LineStyle('-', Format));
			lines.Add(Value("ИТОГ", total));
			// Only the Electronic payment kind prints as non-cash, and the amount is the computed
			// total, not PaySum.
			lines.Add(Value(bill.PaymentId == (int) PaymentEnum.Electronic ? "Безналичными" : "Наличными", total));
			return lines;
		}
	}
}
