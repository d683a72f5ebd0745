namespace GUI.Forms
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Locale;

    /// <summary>
    /// Lets the user give each selected import column one of the known field names.
    /// DctResult maps the old column name to the chosen field name.
    /// </summary>
    public class FrmFieldsReplace : Form
    {
        private readonly Dictionary<string, ComboBox> _choices = new Dictionary<string, ComboBox>();

        public FrmFieldsReplace()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            AutoSize = true;
            DctResult = new Dictionary<string, string>();
        }

        public List<string> RightColumns { get; set; }

        public List<string> InvalidColumnToReplace { get; set; }

        public Dictionary<string, string> DctResult { get; private set; }

        protected override void OnLoad(System.EventArgs e)
        {
            var table = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoSize = true };
            foreach (var column in InvalidColumnToReplace)
            {
                var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
                box.Items.AddRange(RightColumns.ToArray());
                _choices[column] = box;
                table.Controls.Add(new Label { Text = column, AutoSize = true });
                table.Controls.Add(box);
            }
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            table.Controls.Add(ok);
            table.Controls.Add(new Button { Text = Localization.GetString("Cancel"), DialogResult = DialogResult.Cancel });
            Controls.Add(table);
            AcceptButton = ok;
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            foreach (var choice in _choices)
            {
                if (choice.Value.SelectedItem != null)
                    DctResult[choice.Key] = (string)choice.Value.SelectedItem;
            }
            base.OnFormClosing(e);
        }
    }
}
