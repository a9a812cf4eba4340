// Stand-in for the Atol fiscal register driver (COM library FprnM1C): not the real driver and no
// device behind it. It keeps a register's state from the calls made to it (mode, shift, check
// number, cash in the drawer, the shift's sales total) and writes each line it prints to standard
// output, so a run shows the paper. Only the members the plug-in calls are here.
using System;

namespace FprnM1C
{
	public interface IFprnM45
	{
		bool DeviceEnabled { get; set; }
		int ResultCode { get; }
		string ResultDescription { get; }
		int Mode { get; set; }
		int RegisterNumber { get; set; }
		int RcpCharLineLength { get; }
		double Summ { get; set; }
		int TypeClose { get; set; }
		int Department { get; set; }
		double Quantity { get; set; }
		double Price { get; set; }
		int TextWrap { get; set; }
		string Name { get; set; }
		int DiscountType { get; set; }
		double DiscountValue { get; set; }
		int TaxTypeNumber { get; set; }
		string Caption { get; set; }
		int ReportType { get; set; }
		bool SessionOpened { get; }
		int Session { get; }
		int CheckNumber { get; }
		bool Fiscal { get; }
		string Version { get; }
		int UModel { get; }
		string SerialNumber { get; }
		string UDescription { get; }
		int UBuild { get; }
		int UMajorVersion { get; }
		int UMinorVersion { get; }
		int GetDeviceMetrics();
		int GetStatus();
		int SetMode();
		int GetRegister();
		int GetSumm();
		int Registration();
		int Return();
		int CloseCheck();
		int CancelCheck();
		int OpenSession();
		int CashIncome();
		int CashOutcome();
		int Report();
		int PrintString();
	}

	public class FprnM45 : IFprnM45
	{
		private const int LineWidth = 36;
		private int _checkType; // 0 - no check open, 1 - sale, 2 - return
		private double _checkSum;
		private double _cash;
		private double _shiftTotal;

		public bool DeviceEnabled { get; set; }
		public int ResultCode { get; private set; }
		public string ResultDescription { get; private set; } = "Ошибок нет";
		public int Mode { get; set; }
		public int RegisterNumber { get; set; }
		public int RcpCharLineLength { get; private set; }
		public double Summ { get; set; }
		public int TypeClose { get; set; }
		public int Department { get; set; }
		public double Quantity { get; set; }
		public double Price { get; set; }
		public int TextWrap { get; set; }
		public string Name { get; set; }
		public int DiscountType { get; set; }
		public double DiscountValue { get; set; }
		public int TaxTypeNumber { get; set; }
		public string Caption { get; set; }
		public int ReportType { get; set; }
		public bool SessionOpened { get; private set; }
		public int Session { get; private set; }
		public int CheckNumber { get; private set; }
		public bool Fiscal { get; private set; }
		public string Version { get; private set; }
		public int UModel { get; private set; }
		public string SerialNumber { get; private set; }
		public string UDescription { get; private set; }
		public int UBuild { get; private set; }
		public int UMajorVersion { get; private set; }
		public int UMinorVersion { get; private set; }

		private int Result(int code, string description)
		{
			ResultCode = code;
			ResultDescription = description;
			return code;
		}

		private int Ok() => Result(0, "Ошибок нет");

		private bool Ready() => DeviceEnabled || Result(-1, "Нет связи") == 0;

		private void Print(string line) => Console.WriteLine("| " + line);

		public int GetDeviceMetrics()
		{
			if (!Ready()) return ResultCode;
			// These values are fixed in this stub, while the real driver reads the model,
			// description and version from the connected device.
			UModel = 67;
			UDescription = "АТОЛ (stand-in)";
			UMajorVersion = 3;
			UMinorVersion = 0;
			UBuild = 1;
			return Ok();
		}

		public int GetStatus()
		{
			if (!Ready()) return ResultCode;
			Version = "stand-in";
			SerialNumber = "00000001";
			Fiscal = true;
			return Ok();
		}

		public int SetMode() => Ready() ? Ok() : ResultCode;

		public int GetRegister()
		{
			if (!Ready()) return ResultCode;
			if (RegisterNumber == 11) Summ = _shiftTotal;
			else if (RegisterNumber == 24) RcpCharLineLength = LineWidth;
			else return Result(-12, "Неверный номер регистра");
			return Ok();
		}

		public int GetSumm()
		{
			if (!Ready()) return ResultCode;
			Summ = _cash;
			return Ok();
		}

		public int Registration() => AddLine(1);

		public int Return() => AddLine(2);

		private int AddLine(int checkType)
		{
			if (!Ready()) return ResultCode;
			if (Price <= 0 || Quantity <= 0) return Result(-3807, "Неверная цена или количество");
			if (_checkType != 0 && _checkType != checkType) return Result(-3801, "Чек другого типа уже открыт");
			if (!SessionOpened && OpenSession() != 0) return ResultCode;
			if (_checkType == 0) Print(checkType == 1 ? "ПРИХОД" : "ВОЗВРАТ ПРИХОДА");
			_checkType = checkType;
			var sum = Math.Round(Price * Quantity, 2);
			var discount = DiscountType == 0 ? DiscountValue : Math.Round(sum * DiscountValue / 100, 2);
			_checkSum += sum - discount;
			Print($"{Name} отд.{Department} НДС{TaxTypeNumber}");
			Print($"  {Quantity} x {Price:0.00} = {sum:0.00}");
			if (discount > 0) Print($"  скидка {discount:0.00}");
			return Ok();
		}

		public int CloseCheck()
		{
			if (!Ready()) return ResultCode;
			var sign = _checkType == 2 ? -1 : 1;
			if (TypeClose == 0) _cash += sign * _checkSum;
			_shiftTotal += sign * _checkSum;
			CheckNumber++;
			Print($"ИТОГ {_checkSum:0.00}  чек {CheckNumber}");
			_checkType = 0;
			_checkSum = 0;
			return Ok();
		}

		public int CancelCheck()
		{
			if (!Ready()) return ResultCode;
			if (_checkType != 0) Print("ЧЕК АННУЛИРОВАН");
			_checkType = 0;
			_checkSum = 0;
			return Ok();
		}

		public int OpenSession()
		{
			if (!Ready()) return ResultCode;
			if (SessionOpened) return Result(-3822, "Смена открыта");
			SessionOpened = true;
			Session++;
			Print($"ОТКРЫТИЕ СМЕНЫ {Session}");
			return Ok();
		}

		public int CashIncome()
		{
			if (!Ready()) return ResultCode;
			_cash += Summ;
			Print($"ВНЕСЕНИЕ {Summ:0.00}");
			return Ok();
		}

		public int CashOutcome()
		{
			if (!Ready()) return ResultCode;
			if (Summ > _cash) return Result(-3838, "Недостаточно наличности в ККМ");
			_cash -= Summ;
			Print($"ВЫПЛАТА {Summ:0.00}");
			return Ok();
		}

		/// <summary>
		/// ReportType 1 is the Z report, which closes the shift; 2 is the X report.
		/// </summary>
		public int Report()
		{
			if (!Ready()) return ResultCode;
			if (ReportType != 1 && ReportType != 2) return Result(-3, "Неверный тип отчета");
			Print($"{(ReportType == 1 ? "Z" : "X")}-ОТЧЕТ смена {Session} итог {_shiftTotal:0.00} касса {_cash:0.00}");
			if (ReportType == 1)
			{
				SessionOpened = false;
				_shiftTotal = 0;
				CheckNumber = 0;
			}
			return Ok();
		}

		public int PrintString()
		{
			if (!Ready()) return ResultCode;
			Print(Caption);
			return Ok();
		}
	}
}
