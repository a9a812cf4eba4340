/*
 * Shows a fixed-size dialog that lists every code KkmModelFactory has a model for, with the first
 * one preselected. The POS number and INN start from the selection passed in. Only the OK button's
 * click handler writes the three values back. OK and Cancel close the dialog through their
 * DialogResult, and Enter and Escape press them.
 */
using System;
using System.Windows.Forms;
using kkm.plugin.Abstract;
using kkm.plugin.Tools;

namespace kkm.plugin.Views.Select
{
	/// <summary>
	/// Chooses the device among the codes that have a model, with its POS number and INN; OK writes
	/// them to the selection.
	/// </summary>
	public class SelectKkmView : Form
	{
		private readonly ComboBox _model = new ComboBox { Left = 110, Top = 10, Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly NumericUpDown _posId = new NumericUpDown { Left = 110, Top = 40, Width = 160, Maximum = int.MaxValue };
		private readonly TextBox _inn = new TextBox { Left = 110, Top = 70, Width = 160 };

		public SelectKkmView(ISelectedKkm selected)
		{
			Text = "Выбор ККМ";
			ClientSize = new System.Drawing.Size(280, 140);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			foreach (var code in KkmModelFactory.Codes)
				_model.Items.Add(code);
			_model.SelectedIndex = 0;
			// NumericUpDown rejects values outside its range, whose Minimum is 0 by default, so a
			// negative PosId throws ArgumentOutOfRangeException.
			_posId.Value = selected.PosId;
			_inn.Text = selected.Inn;
			var ok = new Button { Text = "OK", Left = 110, Top = 105, DialogResult = DialogResult.OK };
			var cancel = new Button { Text = "Отмена", Left = 195, Top = 105, DialogResult = DialogResult.Cancel };
			ok.Click += (s, e) =>
			{
				selected.IAModel = (int) (KkmTypesEnum) _model.SelectedItem;
				selected.PosId = (int) _posId.Value;
				selected.Inn = _inn.Text;
			};
			Controls.AddRange(new Control[]
			{
				new Label { Text = "ККМ", Left = 10, Top = 13 }, _model,
				new Label { Text = "Номер ПОС", Left = 10, Top = 43 }, _posId,
				new Label { Text = "ИНН", Left = 10, Top = 73 }, _inn, ok, cancel
			});
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
