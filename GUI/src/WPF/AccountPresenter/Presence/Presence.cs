using System;
using ElleLia.Enums;

namespace GUI.WPF.AccountPresenter.Presence
{
  /// <summary>
  /// Gives the icon of each presence of one account kind.
  /// </summary>
  public abstract class Presence
  {
    public abstract String GetPresence(EnuBuddyStatus status);
  }
}
