/*
 * Drives an Atol register through the FprnM1C driver object made in the constructor, which also
 * binds the option and state objects to this model. Each operation sets driver properties, calls
 * one driver method and then CheckResult. CheckResult turns any nonzero ResultCode into an
 * Exception reading the description with the code in brackets, so a failed step stops the
 * operation. Shift opening and cash in or out first call NewDocument, which cancels an open check
 * and sets mode 1. Reports set their own mode: 3 with report type 1 to close the shift, or 2 with
 * type 2.
 */
using System;
using System.Collections.Generic;
using kkm.plugin.Abstract;
using kkm.plugin.Bills;
using FprnM1C;

namespace kkm.plugin.Kkm.Atol
{
    /// <summary>
    /// Atol register driven through the FprnM1C driver.
    /// </summary>
    public class AtolOnline : KkmModel
    {
        /// <summary>
        /// Драйвер
        /// </summary>
        public IFprnM45 Driver { get; private set; }

        public AtolOnline()
        {
            Driver = new FprnM45();
            Option = new AtolOnlineOption(this);
            State = new AtolOnlineState(this);
        }

        public override void Enable()
        {
            Driver.DeviceEnabled = true;
            CheckResult();
        }

        public override void Release()
        {
            // The result of disabling is not checked, so Release does not throw on a driver error.
            Driver.DeviceEnabled = false;
        }

        public override KkmRegistrator SaleRegistrator(SaleBill bill)
        {
            return new AtolSaleRegistrator(this, bill);
        }

        public override KkmRegistrator ReturnRegistrator(SaleBill bill)
        {
            return new AtolReturnRegistrator(this, bill);
        }

        /// <summary>
        /// Cancels a check left open and sets the registration mode.
        /// </summary>
        public override void NewDocument()
        {
            Driver.CancelCheck();
            CheckResult();
            Driver.Mode = 1;
            Driver.SetMode();
            CheckResult();
        }

        public override void CheckResult()
        {
            if (Driver.ResultCode != 0)
                throw new Exception(string.Format("{0} ({1})", Driver.ResultDescription, Driver.ResultCode));
        }

        public override void SmenaOpen()
        {
            NewDocument();
            Driver.OpenSession();
            CheckResult();
        }

        public override void PutSum(double sum)
        {
            NewDocument();
            Driver.Summ = sum;
            Driver.CashIncome();
            CheckResult();
        }

        public override void GetSum(double sum)
        {
            NewDocument();
            Driver.Summ = sum;
            Driver.CashOutcome();
            CheckResult();
        }

        public override void Report(bool closeShift)
        {
            Driver.Mode = closeShift ? 3 : 2;
            Driver.SetMode();
            CheckResult();
            Driver.ReportType = closeShift ? 1 : 2;
            Driver.Report();
            CheckResult();
        }

        public override void PrintLines(IEnumerable<LineStyle> lines)
        {
            // One LineStyle can span several printed strings. The first string that fails throws,
            // and the strings before it are already printed.
            foreach (var line in lines)
                foreach (var text in line.MultiLine)
                {
                    Driver.Caption = text;
                    Driver.PrintString();
                    CheckResult();
                }
        }
    }
}
