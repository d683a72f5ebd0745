using System;
using System.Windows.Input;
using ElleLia.Enums;
using GUI.Accounts.StatusFactories;

namespace GUI.WPF.AccountPresenter.Command
{
  /// <summary>
  /// Sets the presence given as the parameter through the account kind's status commands.
  /// </summary>
  public class AccountPresenceCommand : ICommand
  {
    private readonly Presenter _presenter;
    private readonly IStatusCommandFactory _factory;

    public AccountPresenceCommand(Presenter presenter, IStatusCommandFactory factory)
    {
      _presenter = presenter;
      _factory = factory;
    }

    public event EventHandler CanExecuteChanged = delegate { };

    public bool CanExecute(object parameter)
    {
      return _factory != null && _presenter.IsEnabled;
    }

    public void Execute(object parameter)
    {
      if (!CanExecute(parameter)) return;
      var status = parameter is EnuBuddyStatus
        ? (EnuBuddyStatus)parameter
        : (EnuBuddyStatus)Enum.Parse(typeof(EnuBuddyStatus), Convert.ToString(parameter), true);
      _factory.GetChangePresenceCommand(status).Execute();
    }
  }

  /// <summary>
  /// Reconnects the account kind.
  /// </summary>
  public class AccountReconnectCommand : ICommand
  {
    private readonly Presenter _presenter;
    private readonly IStatusCommandFactory _factory;

    public AccountReconnectCommand(Presenter presenter, IStatusCommandFactory factory)
    {
      _presenter = presenter;
      _factory = factory;
    }

    public event EventHandler CanExecuteChanged = delegate { };

    public bool CanExecute(object parameter)
    {
      return _factory != null && _presenter.IsEnabled;
    }

    public void Execute(object parameter)
    {
      if (!CanExecute(parameter)) return;
      _factory.ReconnectCommand.Execute();
    }
  }
}
