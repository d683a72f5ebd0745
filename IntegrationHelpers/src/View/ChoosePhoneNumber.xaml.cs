/*
 * Code for the number picker dialog. The constructor localizes the buttons and, depending on the
 * action, sets the title and wires the middle button to a Skype call or to sending an SMS. Every
 * confirming button sets DialogResult to true. IsSkypeCall tells the caller which kind of call was
 * chosen.
 */
using System.Windows;
using Locale;
using Localization = Locale.Localization;

namespace IntegrationHelpers.View
{
  public partial class ChoosePhoneNumber : Window
  {
    public ChoosePhoneNumber(DoKomnicator doGWTalk, string contactName)
    {
      InitializeComponent();
      _bCancel.Content = Localization.GetString("Cancel");
      uiSendSmsSkypeCall.Content = Localization.GetString("MakeCallFormSkypeCall");
      uiMakeCall.Content = Localization.GetString("MakeCallFormSIPCall");

      switch (doGWTalk)
      {
        case DoKomnicator.Call:
          Title = string.Format(Localization.GetString("ChoosePhoneNumber_ChoosePhoneNumber_Make_the_call__0_"), contactName);
          uiSendSmsSkypeCall.Click += MakeSkypeCallClick;
          break;
        case DoKomnicator.Sms:
          Title = string.Format(Localization.GetString("ChoosePhoneNumber_ChoosePhoneNumber_Send_sms__0_"), contactName);
          // In SMS mode the plain call button, whose handler is attached in XAML, is disabled and
          // hidden, so only the SMS button can confirm.
          uiMakeCall.IsEnabled = false;
          uiMakeCall.Visibility = Visibility.Hidden;
          uiSendSmsSkypeCall.Content = Localization.GetString("SendSMS");
          uiSendSmsSkypeCall.Click += SendSmsClick;
          break;
      }
    }

    private void SendSmsClick(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
      Close();
    }

    private void MakeSkypeCallClick(object sender, RoutedEventArgs e)
    {
      IsSkypeCall = true;
      DialogResult = true;
      Close();
    }

    public bool IsSkypeCall { get; private set; }

    private void uiMakeCall_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
      Close();
    }
  }
}
