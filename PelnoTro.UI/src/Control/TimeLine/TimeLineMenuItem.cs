using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace PelnoTro.UI.Control.TimeLine {
  public abstract class TimeLineMenuItem : MenuItem {
    protected TimeLineMenuItem() {
      Enable = true;
    }

    public virtual Visibility MenuVisibility {
      get {
        return Visibility;
      }
      set {
        Action updateUi = delegate {
          Visibility = value;
        };


        if ( Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId ) {
          Dispatcher.Invoke( updateUi );
        } else {
          updateUi();
        }
      }
    }

    public virtual bool Enable {
      get {
        return IsEnabled;
      }
      set {
        Action updateUi = delegate {
          IsEnabled = value;
        };

        if ( Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId ) {
          Dispatcher.Invoke( updateUi );
        } else {
          updateUi();
        }
      }
    }
  }
}
