using ElleLia.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tools.Base.GUI.Controls;
using Locale;

namespace Tools.Base.GUI
{
	public partial class MessageBoxEx : BaseForm
	{
		public override sealed Size MaximumSize 
		{
			get
			{
				return base.MaximumSize;
			}
			set
			{
				base.MaximumSize = value;
			}
		}

		public static DialogResult Show(IWin32Window owner, string text, 
			string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			DialogResult result;
			using (var msgBox = new MessageBoxEx(text, caption, buttons, icon))
			{
				if (owner == null || !WinAPI.IsWindowVisible(owner.Handle))
				{
					msgBox.StartPosition = FormStartPosition.CenterScreen;
					msgBox.TopMost = true;
				}
				result = (owner != null)
					? msgBox.ShowDialog(owner)
					: msgBox.ShowDialog();
			}
			return result;
		}

		public static DialogResult Show(string text)
		{
			return Show(null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string caption, string text)
		{
			return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}
		public static DialogResult Show(IWin32Window owner, string text)
		{
			return Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
		{
			return Show(null, text, caption, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption)
		{
			return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(null, text, caption, buttons, icon);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
		{
			return Show(owner, text, caption, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show2(IWin32Window owner, string text, string caption, string signText, out bool sign, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			DialogResult result;
			using (var msgBox = new MessageBoxEx(text, caption, buttons, icon))
			{
				msgBox._sign.Visible = true;
				msgBox._sign.Text = signText;
				if (owner == null)
				{
					msgBox.StartPosition = FormStartPosition.CenterScreen;
				}
				result = msgBox.ShowDialog(owner);
				sign = msgBox._sign.Checked;
			}
			return result;
		}

		public static DialogResult ShowTopMost(IWin32Window owner, string text, string caption, string signText, out bool sign, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			DialogResult result;
			using (var msgBox = new MessageBoxEx(text, caption, buttons, icon))
			{
				msgBox._sign.Visible = true;
				msgBox._sign.Text = signText;
				if (owner == null)
				{
					msgBox.StartPosition = FormStartPosition.CenterScreen;
				}
				msgBox.TopMost = true;
				result = msgBox.ShowDialog(owner);
				sign = msgBox._sign.Checked;
			}
			return result;
		}

		public new static DialogResult Show()
		{
			return DialogResult.None;
		}
		#region Контролы
		private Controls.TitleBar _titleBar;
		private ButtonEx _bAbort;
		private ButtonEx _bRetry;
		private ButtonEx _bOK;
		private ButtonEx _bCancel;
		private ButtonEx _bIgnore;
		private ButtonEx _bYes;
		private ButtonEx _bNo;
		private TableLayoutPanel _tlpMain;
		private TableLayoutPanel _tlpControl;
		private PictureBox _pbIcon;
		private TableLayoutPanel _tlpInfo;
		private Label _lText;
		private CheckBox _sign;
		#endregion
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(MessageBoxEx));
			_bAbort = new ButtonEx();
			_bRetry = new ButtonEx();
			_bOK = new ButtonEx();
			_bCancel = new ButtonEx();
			_bIgnore = new ButtonEx();
			_bYes = new ButtonEx();
			_bNo = new ButtonEx();
			_tlpMain = new TableLayoutPanel();
			_tlpControl = new TableLayoutPanel();
			_sign = new CheckBox();
			_tlpInfo = new TableLayoutPanel();
			_pbIcon = new PictureBox();
			_lText = new Label();
			_titleBar = new Controls.TitleBar();
			_tlpMain.SuspendLayout();
			_tlpInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_pbIcon)).BeginInit();
			SuspendLayout();
			// 
			// _bAbort
			// 
			_bAbort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			_bAbort.DialogResult = DialogResult.Abort;
			_bAbort.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_bAbort.ForeColor = System.Drawing.Color.White;
			_bAbort.Location = new System.Drawing.Point(0, 0);
			_bAbort.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			_bAbort.Name = "_bAbort";
			_bAbort.Size = new System.Drawing.Size(75, 25);
			_bAbort.TabIndex = 0;
			_bAbort.Text = Localization.GetString("MsgDialog_btnAbort");
			_bAbort.UseVisualStyleBackColor = false;
			// 
			// _bRetry
			// 
			_bRetry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			_bRetry.DialogResult = DialogResult.Retry;
			_bRetry.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_bRetry.ForeColor = System.Drawing.Color.White;
			_bRetry.Location = new System.Drawing.Point(0, 0);
			_bRetry.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			_bRetry.Name = "_bRetry";
			_bRetry.Size = new System.Drawing.Size(75, 25);
			_bRetry.TabIndex = 0;
			_bRetry.Text = Localization.GetString("MsgDialog_btnRetry");
			_bRetry.UseVisualStyleBackColor = false;
			// 
			// _bOK
			// 
			_bOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			_bOK.DialogResult = DialogResult.OK;
			_bOK.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_bOK.ForeColor = System.Drawing.Color.White;
			_bOK.Location = new System.Drawing.Point(32, 105);
			_bOK.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			_bOK.Name = "_bOK";
			_bOK.Size = new System.Drawing.Size(75, 25);
			_bOK.TabIndex = 0;
			_bOK.Text = Localization.GetString("MsgDialog_btnOK");
			_bOK.UseVisualStyleBackColor = false;
			// 
			// _bCancel
			// 
			_bCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			_bCancel.DialogResult = DialogResult.Cancel;
			_bCancel.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_bCancel.ForeColor = System.Drawing.Color.White;
			_bCancel.Location = new System.Drawing.Point(0, 0);
			_bCancel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			_bCancel.Name = "_bCancel";
			_bCancel.Size = new System.Drawing.Size(75, 25);
			_bCancel.TabIndex = 0;
			_bCancel.Text = Localization.GetString("MsgDialog_btnCancel");
			_bCancel.UseVisualStyleBackColor = false;
			// 
			// _bIgnore
			// 
			_bIgnore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			_bIgnore.DialogResult = DialogResult.Ignore;
			_bIgnore.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_bIgnore.ForeColor = System.Drawing.Color.White;
			_bIgnore.Location = new System.Drawing.Point(0, 0);
			_bIgnore.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			_bIgnore.Name = "_bIgnore";
			_bIgnore.Size = new System.Drawing.Size(75, 25);
			_bIgnore.TabIndex = 0;
			_bIgnore.Text = Localization.GetString("MsgDialog_btnIgnore");
			_bIgnore.UseVisualStyleBackColor = false;
			// 
			// _bYes
			// 
			_bYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			_bYes.DialogResult = DialogResult.Yes;
			_bYes.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_bYes.ForeColor = System.Drawing.Color.White;
			_bYes.Location = new System.Drawing.Point(0, 0);
			_bYes.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			_bYes.Name = "_bYes";
			_bYes.Size = new System.Drawing.Size(75, 25);
			_bYes.TabIndex = 0;
			_bYes.Text = Localization.GetString("MsgDialog_btnYes");
			_bYes.UseVisualStyleBackColor = false;
			// 
			// _bNo
			// 
			_bNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			_bNo.DialogResult = DialogResult.No;
			_bNo.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_bNo.ForeColor = System.Drawing.Color.White;
			_bNo.Location = new System.Drawing.Point(0, 0);
			_bNo.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			_bNo.Name = "_bNo";
			_bNo.Size = new System.Drawing.Size(75, 25);
			_bNo.TabIndex = 0;
			_bNo.Text = Localization.GetString("MsgDialog_btnNo");
			_bNo.UseVisualStyleBackColor = false;
			// 
			// _tlpMain
			// 
			_tlpMain.AutoSize = true;
			_tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_tlpMain.BackColor = System.Drawing.Color.Transparent;
			_tlpMain.ColumnCount = 1;
			_tlpMain.ColumnStyles.Add(new ColumnStyle());
			_tlpMain.Controls.Add(_tlpControl, 0, 2);
			_tlpMain.Controls.Add(_sign, 0, 1);
			_tlpMain.Controls.Add(_tlpInfo, 0, 0);
			_tlpMain.Dock = DockStyle.Fill;
			_tlpMain.Location = new System.Drawing.Point(0, 25);
			_tlpMain.Name = "_tlpMain";
			_tlpMain.RowCount = 3;
			_tlpMain.RowStyles.Add(new RowStyle());
			_tlpMain.RowStyles.Add(new RowStyle());
			_tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
			_tlpMain.Size = new System.Drawing.Size(300, 120);
			_tlpMain.TabIndex = 0;
			// 
			// _tlpControl
			// 
			_tlpControl.AutoSize = true;
			_tlpControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_tlpControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			_tlpControl.ColumnCount = 1;
			_tlpControl.ColumnStyles.Add(new ColumnStyle());
			_tlpControl.Dock = DockStyle.Fill;
			_tlpControl.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
			_tlpControl.Location = new System.Drawing.Point(0, 110);
			_tlpControl.Margin = new System.Windows.Forms.Padding(0);
			_tlpControl.Name = "_tlpControl";
			_tlpControl.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			_tlpControl.RightToLeft = RightToLeft.Yes;
			_tlpControl.RowCount = 1;
			_tlpControl.RowStyles.Add(new RowStyle());
			_tlpControl.Size = new System.Drawing.Size(300, 45);
			_tlpControl.TabIndex = 0;
			// 
			// _sign
			// 
			_sign.AutoSize = true;
			_sign.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_sign.ForeColor = System.Drawing.Color.White;
			_sign.Location = new System.Drawing.Point(3, 78);
			_sign.Name = "_sign";
			_sign.Padding = new System.Windows.Forms.Padding(30, 0, 0, 10);
			_sign.Size = new System.Drawing.Size(121, 29);
			_sign.TabIndex = 1;
			_sign.Text = string.Empty;
			_sign.Visible = false;
			// 
			// _tlpInfo
			// 
			_tlpInfo.AutoSize = true;
			_tlpInfo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_tlpInfo.ColumnCount = 2;
			_tlpInfo.ColumnStyles.Add(new ColumnStyle());
			_tlpInfo.ColumnStyles.Add(new ColumnStyle());
			_tlpInfo.Controls.Add(_pbIcon, 0, 0);
			_tlpInfo.Controls.Add(_lText, 1, 0);
			_tlpInfo.Dock = DockStyle.Fill;
			_tlpInfo.Location = new System.Drawing.Point(0, 0);
			_tlpInfo.Margin = new System.Windows.Forms.Padding(0);
			_tlpInfo.Name = "_tlpInfo";
			_tlpInfo.RowCount = 1;
			_tlpInfo.RowStyles.Add(new RowStyle());
			_tlpInfo.Size = new System.Drawing.Size(300, 75);
			_tlpInfo.TabIndex = 1;
			// 
			// _pbIcon
			// 
			_pbIcon.BackgroundImageLayout = ImageLayout.Center;
			_pbIcon.Dock = DockStyle.Left;
			_pbIcon.Location = new System.Drawing.Point(25, 18);
			_pbIcon.Margin = new System.Windows.Forms.Padding(25, 18, 0, 25);
			_pbIcon.Name = "_pbIcon";
			_pbIcon.Size = new System.Drawing.Size(32, 32);
			_pbIcon.TabIndex = 0;
			_pbIcon.TabStop = false;
			// 
			// _lText
			// 
			_lText.AutoSize = true;
			_lText.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			_lText.ForeColor = System.Drawing.Color.White;
			_lText.Location = new System.Drawing.Point(67, 27);
			_lText.Margin = new System.Windows.Forms.Padding(10, 27, 30, 23);
			_lText.Name = "_lText";
			_lText.Size = new System.Drawing.Size(28, 15);
			_lText.TabIndex = 1;
			_lText.Text = Localization.GetString("MsgDialog_lText");
			// 
			// _titleBar
			// 
			_titleBar.ClosingEnabled = true;
			_titleBar.ClosingVisible = true;
			_titleBar.Dock = DockStyle.Top;
			_titleBar.Location = new System.Drawing.Point(0, 0);
			_titleBar.Margin = new System.Windows.Forms.Padding(0);
			_titleBar.MaximizeEnabled = true;
			_titleBar.MaximizeVisible = false;
			_titleBar.MinimizeEnabled = true;
			_titleBar.MinimizeVisible = false;
			_titleBar.Name = "_titleBar";
			_titleBar.Size = new System.Drawing.Size(300, 25);
			_titleBar.TabIndex = 0;
			_titleBar.TabStop = false;
			_titleBar.TitleTextVisible = true;
			// 
			// MessageBoxEx
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
			ClientSize = new System.Drawing.Size(300, 145);
			Controls.Add(_tlpMain);
			Controls.Add(_titleBar);
			Name = "MessageBoxEx";
			StartPosition = FormStartPosition.CenterParent;
			_tlpMain.ResumeLayout(false);
			_tlpMain.PerformLayout();
			_tlpInfo.ResumeLayout(false);
			_tlpInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(_pbIcon)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
	}
}
