/*
 * Builds a dialog in code: an optional prompt, one label and text box for each field, then OK and
 * Cancel buttons. Each field brings a save delegate, and these delegates run only when OK is
 * clicked. Closing with Cancel, Esc or the window's close box therefore changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace brivarex.webapi.view {
    /// <summary>
    /// Диалог с подсказкой и полями ввода; OK записывает значения полей
    /// </summary>
    public class FieldsView : Form {
        public FieldsView(string title, string prompt, params (string label, string value, Action<string> save)[] fields) {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // top is the next row's y position. For example, with a prompt and two fields it goes
            // 10, 75, 105, 135, so the buttons sit at 140 and the client height is 175.
            int top = 10;
            if (!string.IsNullOrEmpty(prompt)) {
                Controls.Add(new Label { Text = prompt, Left = 10, Top = top, Size = new Size(400, 60) });
                top += 65;
            }
            var saves = new List<Action>();
            foreach (var field in fields) {
                var box = new TextBox { Left = 150, Top = top, Width = 260, Text = field.value };
                Controls.Add(new Label { Text = field.label, Left = 10, Top = top + 3, Width = 135 });
                Controls.Add(box);
                // The lambda captures this iteration's field and box, so each save writes its own
                // box's text, read at the moment OK is clicked.
                saves.Add(() => field.save(box.Text));
                top += 30;
            }
            var ok = new Button { Text = "OK", Left = 250, Top = top + 5, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Отмена", Left = 335, Top = top + 5, DialogResult = DialogResult.Cancel };
            // The saves run on the click, and the OK button's DialogResult then closes the form.
            // Pressing Enter reaches this handler too, through AcceptButton.
            ok.Click += (s, e) => saves.ForEach(save => save());
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(420, top + 40);
        }
    }
}
