using System;
using System.Windows.Input;
using ElleLia.Enums;
using NLog;

namespace GUI.WPF.AccountPresenter
{
  /// <summary>
  /// The state of one account kind in the main window: its icon, tooltip and the commands that set
  /// its presence or reconnect it.
  /// </summary>
  public abstract class Presenter : ViewModel.ViewModelBase, IAccountPresenter
  {
    protected static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

    private String _icon;

    public String Icon
    {
      get { return _icon; }
      set
      {
        _icon = value;
        OnPropertyChanged(@"Icon");
      }
    }

    public EnuBuddyStatus Status { get; protected set; }

    public ICommand StatusCommand { get; protected set; }

    public ICommand ReconnectCommand { get; protected set; }

    public abstract Boolean IsEnabled { get; }

    public abstract void SetStatus(EnuBuddyStatus status);

    public virtual String StatusTooltip => String.Empty;

    public virtual void UpdateText()
    {
      OnPropertyChanged(@"StatusTooltip");
    }
  }
}
