/*
 * Shows a dialog where the user chooses to send the local profile or load the remote one, and
 * wraps a WCF client for the profile service. SyncProfile's two-argument constructor builds an
 * HTTPS binding that carries a username and password in each message; the proxy constructor then
 * adds an explicit proxy. Each public operation calls the service through the shared _client, logs
 * any exception and returns false or null instead of throwing. ProfileConverter maps between
 * TorbeLioManager and GwtalkProfileSet, and the server's USN is copied onto the local profile.
 * Dispose closes the session once, falling back to Abort.
 */
namespace GarviDex.Service
{
    using System;
    using System.Drawing;
    using System.ServiceModel;
    using System.Windows.Forms;

    using NLog;

    using Tools.Base.GUI;
    using Tools.Base.GUI.Controls;

    public class SyncProfileForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private TitleBar titleBar1;
        private Label UILbMessage;
        private ButtonEx UIButtonCancel;
        private ButtonEx UIButtonOk;

        private void InitializeComponent()
        {
            this.titleBar1 = new TitleBar();
            this.UILbMessage = new Label();
            this.UIButtonCancel = new ButtonEx();
            this.UIButtonOk = new ButtonEx();
            this.UICheckBoxSend = new RadioButton();
            this.UICheckBoxGetProfile = new RadioButton();
            base.SuspendLayout();
            // 
            // titleBar1
            // 
            this.titleBar1.Anchor = ((AnchorStyles) ( ( ( AnchorStyles.Top | AnchorStyles.Left )
                                                        | AnchorStyles.Right ) ) );
            this.titleBar1.ClosingEnabled = true;
            this.titleBar1.ClosingVisible = true;
            this.titleBar1.Location = new Point( 0, 0 );
            this.titleBar1.Margin = new Padding( 0 );
            this.titleBar1.MaximizeEnabled = false;
            this.titleBar1.MaximizeVisible = false;
            this.titleBar1.MinimizeEnabled = false;
            this.titleBar1.MinimizeVisible = false;
            this.titleBar1.Name = "titleBar1";
            this.titleBar1.Size = new Size( 404, 25 );
            this.titleBar1.TabIndex = 0;
            this.titleBar1.TitleTextVisible = true;
            // 
            // UILbMessage
            // 
            this.UILbMessage.AutoSize = true;
            this.UILbMessage.ForeColor = Color.White;
            this.UILbMessage.Location = new Point( 13, 46 );
            this.UILbMessage.Name = "UILbMessage";
            this.UILbMessage.Size = new Size( 243, 13 );
            this.UILbMessage.TabIndex = 1;
            this.UILbMessage.Text = Locale.Localization.GetString( "SyncProfWindowText" );
            // 
            // UIButtonCancel
            // 
            this.UIButtonCancel.BackColor = Color.FromArgb( 54, 57, 60 );
            this.UIButtonCancel.DialogResult = DialogResult.Cancel;
            this.UIButtonCancel.Font = new Font( "Microsoft Sans Serif", 9F );
            this.UIButtonCancel.ForeColor = Color.White;
            this.UIButtonCancel.Location = new Point( 317, 105 );
            this.UIButtonCancel.Name = "UIButtonCancel";
            this.UIButtonCancel.Size = new Size( 75, 25 );
            this.UIButtonCancel.TabIndex = 2;
            this.UIButtonCancel.Text = Locale.Localization.GetString( "General_Cancel" );
            this.UIButtonCancel.UseVisualStyleBackColor = false;
            // 
            // UIButtonOk
            // 
            this.UIButtonOk.BackColor = Color.FromArgb( 54, 57, 60 );
            this.UIButtonOk.DialogResult = DialogResult.OK;
            this.UIButtonOk.Font = new Font( "Microsoft Sans Serif", 9F );
            this.UIButtonOk.ForeColor = Color.White;
            this.UIButtonOk.Location = new Point( 236, 105 );
            this.UIButtonOk.Name = "UIButtonOk";
            this.UIButtonOk.Size = new Size( 75, 25 );
            this.UIButtonOk.TabIndex = 3;
            this.UIButtonOk.Text = Locale.Localization.GetString( "General_ButtonOk" );
            this.UIButtonOk.UseVisualStyleBackColor = false;
            // 
            // UICheckBoxSend
            // 
            this.UICheckBoxSend.AutoSize = true;
            this.UICheckBoxSend.ForeColor = Color.White;
            this.UICheckBoxSend.Location = new Point( 16, 63 );
            this.UICheckBoxSend.Name = "UICheckBoxSend";
            this.UICheckBoxSend.Size = new Size( 221, 17 );
            this.UICheckBoxSend.TabIndex = 4;
            this.UICheckBoxSend.TabStop = true;
            this.UICheckBoxSend.Text = Locale.Localization.GetString( "SendProfileWindowText" );
            this.UICheckBoxSend.UseVisualStyleBackColor = true;
            // 
            // UICheckBoxGetProfile
            // 
            this.UICheckBoxGetProfile.AutoSize = true;
            this.UICheckBoxGetProfile.ForeColor = Color.White;
            this.UICheckBoxGetProfile.Location = new Point( 16, 86 );
            this.UICheckBoxGetProfile.Name = "UICheckBoxGetProfile";
            this.UICheckBoxGetProfile.Size = new Size( 166, 17 );
            this.UICheckBoxGetProfile.TabIndex = 5;
            this.UICheckBoxGetProfile.TabStop = true;
            this.UICheckBoxGetProfile.Text = Locale.Localization.GetString( "LoadRemoteProfileWindowText" );
            this.UICheckBoxGetProfile.UseVisualStyleBackColor = true;
            // 
            // SyncProfileForm
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CanResize = false;
            this.ClientSize = new Size( 404, 142 );
            this.Controls.Add( this.UICheckBoxGetProfile );
            this.Controls.Add( this.UICheckBoxSend );
            this.Controls.Add( this.UIButtonOk );
            this.Controls.Add( this.UIButtonCancel );
            this.Controls.Add( this.UILbMessage );
            this.Controls.Add( this.titleBar1 );
            this.Name = "SyncProfileForm";
            this.Text = "";
            base.ResumeLayout( false );
            base.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The caller shows this form modally; OK and Cancel close it with DialogResult.OK or
        /// Cancel, and then the two properties are read.
        /// </summary>
        public SyncProfileForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both radio buttons sit directly on the form, so at most one is checked; neither starts
        /// checked, so both properties can be false even after OK.
        /// </summary>
        public bool IsLoadProfile
        {
            get { return this.UICheckBoxGetProfile.Checked; }
        }

        public bool IsSendProfile
        {
            get { return this.UICheckBoxSend.Checked; }
        }

        /// <summary>
        /// These fields are created in InitializeComponent, so the properties must not be read
        /// before the constructor finishes.
        /// </summary>
        private RadioButton UICheckBoxSend;
        private RadioButton UICheckBoxGetProfile;
    }

    /// <summary>
    /// Этот класс синхронизирует профили не смотря на сообщения об ошибках
    /// </summary>
    public partial class SyncProfile : IDisposable
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="login">Логин</param>
        /// <param name="password">Пароль</param>
        /// <param name="proxyName">Имя прокси-сервера</param>
        /// <param name="port">Порт прокси-сервера</param>
        /// <param name="proxyUser">Пользователь прокси</param>
        /// <param name="proxyPassword">Пароль прокси</param>
        public SyncProfile(string login, string password, string proxyName, int port = 3128, string proxyUser = "",
                           string proxyPassword = "")
            : this(login, password)
        {
            this._binding.ProxyAddress = new UriBuilder(proxyName) { Port = port }.Uri;
            this._binding.BypassProxyOnLocal = false;
            // WCF uses ProxyAddress only when the system default proxy is turned off.
            this._binding.UseDefaultWebProxy = false;

            // The proxy login travels as a Windows credential, separate from the username
            // credential in each message.
            this._client.ClientCredentials.Windows.ClientCredential.UserName = proxyUser;
            this._client.ClientCredentials.Windows.ClientCredential.Password = proxyPassword;
        }

        /// <summary>
        /// Метод посылает профиль без проверок
        /// </summary>
        /// <param name="profile">Профиль</param>
        /// <returns></returns>
        public bool SendProfile(TorbeLioManager profile)
        {
            var result = false;
            try {
                GwtalkProfileSet srvProfile = ProfileConverter.GetGwtalkProfileSet(profile);
                // The server answers with the new USN, which is written back only if the store
                // succeeds; on any failure the profile's USN stays as it was.
                int usn = this._client.StoreProfile(srvProfile);
                profile.USN = usn;
                result = true;
            }
            catch (Exception ex) {
                RLogger.Log(LogLevel.Error, ex);
            }

            return result;
        }
        /// <summary>
        /// Метод получения профиля
        /// </summary>
        /// <returns></returns>
        public TorbeLioManager GetProfile()
        {
            TorbeLioManager result = null;
            try {
                var srvProfile = this._client.GetProfile();
                result = ProfileConverter.GetTorbeLioManager(srvProfile);
                // This is a second round trip; if it fails, the converted profile is still
                // returned, keeping the USN the converter gave it.
                result.USN = this._client.GetProfileInfo().USN;
            }
            catch (Exception ex) {
                RLogger.Log(LogLevel.Error, ex);
                            
            }

            return result;
        }
        /// <summary>
        /// Свойство даты профиля
        /// </summary>
        /// <param name="date">Дата</param>
        public bool Date(out DateTime date)
        {
            var result = false;
            try {
                date = this._client.GetProfileInfo().Stored.ToLocalTime();
                result = true;
            }
            catch (Exception ex) {
                RLogger.Log(LogLevel.Error , ex );
                // On failure the out value is default(DateTime), and false tells the caller to
                // ignore it.
                date = new DateTime();
            }

            return result;
        }
        /// <summary>
        /// Свойство номера профиля в базе
        /// </summary>
        /// <param name="USN">Номер</param>
        public bool GetUSN(out int USN)
        {
            var result = false;
            // -1 is the value the caller sees whenever the call fails.
            USN = -1;
            try {
                USN = this._client.GetProfileInfo().USN;
                result = true;
            }
            catch (Exception ex) {
                RLogger.Log(LogLevel.Error, ex);
            }

            return result;
        }
        /// <summary>
        /// Метод удаления профиля с сервера
        /// </summary>
        public bool Delete()
        {
            var result = false;
            try {
                this._client.DeleteProfile();
                result = true;
            }
            catch (Exception ex) {
                RLogger.Log(LogLevel.Error, ex);

            }

            return result;
        }
        /// <summary>
        /// Закрытие сессии
        /// </summary>
        public void Close()
        {
            // Close can throw if the channel has faulted; Abort then tears the channel down
            // without waiting on the server.
            try {
                this._client.Close();
            }
            catch (Exception ex) {
                RLogger.Log(LogLevel.Error, ex );
                this._client.Abort();
            }
        }

        #region IDisposable Members
        
        public void Dispose()
        {
            // The flag makes repeated Dispose calls harmless, so Close runs only once.
            if (!this._isDispose) {
                this.Close();
                this._isDispose = true;
            }
        }
        #endregion
    }

    public partial class SyncProfile
    {
        /// <summary>
        /// Opens a session to the profile service at the address in the settings, signed in as login
        /// </summary>
        public SyncProfile(string login, string password)
        {
            // With transport security plus message credentials, ProfileServiceUrl must be an https
            // address.
            this._binding = new WSHttpBinding(SecurityMode.TransportWithMessageCredential);
            this._binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            this._endPoint = new EndpointAddress(Properties.Settings.Default.ProfileServiceUrl);
            this._client = new ProfileServiceClient(this._binding, this._endPoint);
            // These credentials are sent with every call, so one SyncProfile instance serves a
            // single user.
            this._client.ClientCredentials.UserName.UserName = login;
            this._client.ClientCredentials.UserName.Password = password;
        }

        private readonly ProfileServiceClient _client;
        private readonly EndpointAddress _endPoint;
        private readonly WSHttpBinding _binding;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set only by Dispose; Close itself does not check it.
        /// </summary>
        private bool _isDispose;
    }
}
