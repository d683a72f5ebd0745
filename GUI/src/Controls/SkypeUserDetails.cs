/*
 * Shows a contact's avatar beside a two-column table of captions and values for login name,
 * birthday, age, gender and location. The constructor builds the avatar, the five caption labels
 * and the table once. SetSkypeBuddy then sets the avatar and appends a row for each buddy field
 * that has a value, using the table's RowCount as the index of the next free row. Caption labels
 * are fields reused on every call, while each value label is a new Label made by GetLabel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommunicationProviders.Providers.Skype;
using Locale;
using Tools.Base.GUI;

namespace GUI.Controls
{
    public class SkypeUserDetails : Panel
    {
        /// <summary>
        /// Caption labels, each placed in column 0 of its row with the matching value in column 1.
        /// </summary>
        private Label _login;
        private Label _birthday;
        private Label _age;
        private Label _gender;
        private Label _location;

        /// <summary>
        /// Avatar picture drawn at the left; the table sits to its right at x = 90.
        /// </summary>
        private AvatarControl _avatart;
        private TableLayoutPanel _infoPanel;

        public SkypeUserDetails()
        {
            InitPanel();
        }

        /// <summary>
        /// Fills the control from buddy. The name always goes into row 0 beside the login caption.
        /// A birthday adds two rows (the date and the computed age), gender adds one unless it is
        /// Unknown, and location adds one when it is non-empty. Layout and drawing stay suspended
        /// for the whole update and are resumed in reverse order at the end, so the table is
        /// repainted once.
        /// </summary>
        public void SetSkypeBuddy(SkypeBuddy buddy)
        {
            SuspendLayout();
            _infoPanel.SuspendLayout();
            ControlHelper.SuspendDrawing(_infoPanel);

            _avatart.SetAvatarPicture(buddy.Avatar);

            _infoPanel.Controls.Add(GetLabel(buddy.Name), 1, 0);

            if (buddy.Birthday != null)
            {
                // Two fixed 13-pixel rows, one for the birthday and one for the age, are styled
                // before their cells are filled.
                _infoPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13));
                _infoPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13));
                // RowCount is the next free row. After the login row it is 1, so the birthday
                // lands in row 1 and the age in row 2, and RowCount ends at 3.
                _infoPanel.Controls.Add(_birthday, 0, _infoPanel.RowCount);
                // The "d" format gives the short date pattern of the current culture.
                _infoPanel.Controls.Add(GetLabel(buddy.Birthday.Value.ToString(@"d")), 1, _infoPanel.RowCount);
                _infoPanel.RowCount++;
                _infoPanel.Controls.Add(_age, 0, _infoPanel.RowCount);
                _infoPanel.Controls.Add(GetLabel(CalculateAge(buddy.Birthday.Value).ToString()), 1, _infoPanel.RowCount);
                _infoPanel.RowCount++;
            }


            if (buddy.Gender != Gender.Unknown)
            {
                _infoPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13));
                _infoPanel.Controls.Add(_gender, 0, _infoPanel.RowCount);
                _infoPanel.Controls.Add(GetLabel(buddy.Gender.ToString()), 1, _infoPanel.RowCount);
                _infoPanel.RowCount++;
            }

            if (!string.IsNullOrEmpty(buddy.Location))
            {
                _infoPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13));
                _infoPanel.Controls.Add(_location, 0, _infoPanel.RowCount);
                _infoPanel.Controls.Add(GetLabel(buddy.Location), 1, _infoPanel.RowCount);
            }

            ControlHelper.ResumeDrawing(_infoPanel, true);
            _infoPanel.ResumeLayout();
            ResumeLayout();
        }

        protected override void InitLayout()
        {
            base.InitLayout();
        }

        /// <summary>
        /// CreateSubControls must run before InitInfoPanel, because InitInfoPanel places _login in
        /// the table's first cell.
        /// </summary>
        private void InitPanel()
        {
            SuspendLayout();
            InitAvatar();
            CreateSubControls();
            InitInfoPanel();


            Controls.Add(_avatart);
            Controls.Add(_infoPanel);

            Margin = new Padding(0);
            Name = "SkypeUserDetails";
            // The starting height of 86 fits both children: the 64-pixel avatar and the 76-pixel
            // table each start at y = 10, and 10 + 76 = 86.
            Size = new Size(378, 86);
            ResumeLayout();
            PerformLayout();
        }

        private void InitAvatar()
        {
            var avatart = new AvatarControl();
            avatart.BackgroundColor = Color.FromArgb(70, 74, 77);
            avatart.BorderColor = Color.Empty;
            avatart.BorderThickness = 0;
            avatart.IsBordersVisible = true;
            avatart.Location = new Point(14, 10);
            avatart.Name = "avatar";
            avatart.Size = new Size(64, 64);
            avatart.TabIndex = 1;

            _avatart = avatart;
        }

        /// <summary>
        /// Sets up a two-column table that starts with one 13-pixel row holding the login caption;
        /// SetSkypeBuddy adds the other rows.
        /// </summary>
        private void InitInfoPanel()
        {
            _infoPanel = new TableLayoutPanel();
            _infoPanel.SuspendLayout();

            // Anchor and AutoSize here are set on the outer panel, not on the table.
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            AutoSize = true;
            _infoPanel.ColumnCount = 2;
            _infoPanel.ColumnStyles.Add(new ColumnStyle());
            _infoPanel.ColumnStyles.Add(new ColumnStyle());
            _infoPanel.Controls.Add(_login, 0, 0);
            _infoPanel.Location = new Point(90, 10);
            _infoPanel.Margin = new Padding(0);
            _infoPanel.Name = "_infoPanel";
            _infoPanel.RowCount = 1;
            _infoPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13));
            _infoPanel.Size = new Size(278, 76);


            // Passing false skips an immediate layout; InitPanel calls PerformLayout once all
            // children are added.
            _infoPanel.ResumeLayout(false);
        }

        private void CreateSubControls()
        {
            CreateLogin();
            CreateBirthday();
            CreateAge();
            CreateGender();
            CreateLocation();
        }


        private void CreateLocation()
        {
            var location = new Label();
            location.Dock = DockStyle.Fill;
            location.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            location.ForeColor = Color.FromArgb(181, 182, 183);
            location.Location = new Point(3, 52);
            location.Margin = new Padding(3, 0, 20, 0);
            location.Name = "_location";
            location.Size = new Size(59, 24);
            location.TabIndex = 4;
            location.Text = Localization.GetString("Location");

            _location = location;
        }

        private void CreateGender()
        {
            _gender = new Label();
            _gender.Dock = DockStyle.Fill;
            _gender.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            _gender.ForeColor = Color.FromArgb(181, 182, 183);
            _gender.Location = new Point(3, 39);
            _gender.Margin = new Padding(3, 0, 20, 0);
            _gender.Name = "_gender";
            _gender.Size = new Size(59, 13);
            _gender.TabIndex = 3;
            _gender.Text = Localization.GetString("Gender");
        }

        private void CreateAge()
        {
            var age = new Label();
            age.Dock = DockStyle.Fill;
            age.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            age.ForeColor = Color.FromArgb(181, 182, 183);
            age.Location = new Point(3, 26);
            age.Margin = new Padding(3, 0, 20, 0);
            age.Name = "_age";
            age.Size = new Size(59, 13);
            age.TabIndex = 2;
            age.Text = Localization.GetString("Age");

            _age = age;
        }

        private void CreateLogin()
        {
            var login = new Label();
            login.Dock = DockStyle.Fill;
            login.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            login.ForeColor = Color.FromArgb(181, 182, 183);
            login.Location = new Point(3, 0);
            login.Margin = new Padding(3, 0, 20, 0);
            login.Name = "_login";
            login.Size = new Size(59, 13);
            login.TabIndex = 0;
            login.Text = Localization.GetString("Login");

            _login = login;
        }

        private void CreateBirthday()
        {
            var birthday = new Label
            {
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 204),
                ForeColor = Color.FromArgb(181, 182, 183),
                Location = new Point(3, 13),
                Margin = new Padding(3, 0, 20, 0),
                Name = "_birthday",
                Size = new Size(59, 13),
                TabIndex = 1,
                Text = Localization.GetString("Birthday")
            };

            _birthday = birthday;
        }



        /// <summary>
        /// Makes a value label for column 1. Its lighter, regular-weight text sets it apart from
        /// the bold captions. With AutoSize off and Dock Fill, the text is fitted to its cell, and
        /// AutoEllipsis shows an ellipsis when the text is too long.
        /// </summary>
        private Label GetLabel(string str)
        {
            return new Label
                {
                    Text = str,
                    ForeColor = Color.FromArgb(227, 227, 227),
                    Font = new Font("Segoe UI", 9F),
                    AutoSize = false,
                    Dock = DockStyle.Fill,
                    AutoEllipsis = true,
                    Margin = new Padding(0),
                    Padding = new Padding(0)
                };
        }

        /// <summary>
        /// Gives the whole years between birthday and today. The year difference drops by one while
        /// this year's birthday is still ahead. For someone born in June and checked in March 24
        /// calendar years later, the difference is 24. Today moved back 24 years falls in March,
        /// before the June birthday, so the result is 23.
        /// </summary>
        private int CalculateAge(DateTime birthday)
        {
            var now = DateTime.Today;
            var age = now.Year - birthday.Year;
            if (birthday > DateTime.Today.AddYears(-age))
            {
                age--;
            }

            return age;
        }
    }
}
