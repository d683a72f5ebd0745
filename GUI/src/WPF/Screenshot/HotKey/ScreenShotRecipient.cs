/*
 * Adapts one screenshot-capable chat into a recipient. Its name and protocol icon are copied at
 * construction, while CanSend is read live from the chat. The chat's close event is relayed as
 * SourceChatClosed, and the last screenshot is held in a static property shared by all recipients.
 */
using System;
using GUI.WPF.Chat;

namespace GUI.WPF.Screenshot.HotKey
{
	public class ScreenShotRecipient
  {
    public event EventHandler SourceChatClosed;
    public event EventHandler CanExecuteChanged;
    private string _name;
    private string _protocolIcon;
    private ISendScreenShot _screenShotAbility;
    private static ScreenshotData _screenShot;

    public ScreenShotRecipient(ISendScreenShot screenShotAbility)
    {
      _screenShotAbility = screenShotAbility;
      _screenShotAbility.ChatClose += OnScreenShotAbility_Close;
      _name = _screenShotAbility.GetName;
      _protocolIcon = _screenShotAbility.GetProtocolIcon;
    }

    private void OnScreenShotAbility_Close(object sender, EventArgs e)
    {
      if (SourceChatClosed != null)
      {
        SourceChatClosed(this, EventArgs.Empty);
      }
      // Unsubscribing after the relay releases the chat's reference to this recipient, and a
      // repeated close is not relayed again.
      _screenShotAbility.ChatClose -= OnScreenShotAbility_Close;
    }

    public string Name
    {
      get { return _name; }
    }

    public string ProtocolIcon
    {
      get { return _protocolIcon; }
    }

    public bool CanSend
    {
      get { return _screenShotAbility.CanSend; }
    }

    public static ScreenshotData ScreenShot
    {
      get { return _screenShot; }
      set { _screenShot = value; }
    }

    public void SendScreenShot(ScreenshotData screenShot)
    {
      _screenShotAbility.SendScreenShotData(screenShot);
    }

    public static void CaptureScreenShot()
    {
      ScreenshotManager.MakeScreenShotForAllRecipients();
    }
  }
}
