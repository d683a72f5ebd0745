/*
 * A command that inserts a chosen smiley's key text into the editor's message at the caret, then
 * moves the caret past the inserted text.
 */
using ElleLia.Providers;
using System;
using System.Windows.Input;

namespace GUI.WPF.Chat.Commands
{
    public class SmileSelectedCommand : ICommand
    {
        #region Fields(2) 

        ISmileSelected _item;
        /// <summary>
        /// The empty delegate keeps the event from ever being null. Nothing in this class raises
        /// it, since CanExecute is always true.
        /// </summary>
        event EventHandler canExecuteChanged = delegate { };
        #endregion Fields 

        #region events/delegates(1) 

        public event EventHandler CanExecuteChanged
        {
            add { canExecuteChanged += value; }
            remove { canExecuteChanged -= value; }
        }

        #endregion events/delegates 

        #region Contructors 

        public SmileSelectedCommand(ISmileSelected item)
        {
            _item = item;
        }

        #endregion Contructors 

        #region Methods(2) 

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Parameters that are not a SmileItem are ignored. For example, "Hi there" with the caret
        /// at 3 and key ":)" becomes "Hi :)there", with the caret at 5.
        /// </summary>
        public void Execute(object parameter)
        {
            GUI.WPF.Chat.Smiles.SmileItem smile = parameter as GUI.WPF.Chat.Smiles.SmileItem;
            
            if (_item != null && smile != null)
            {
                int indexCaret = _item.CaretIndex;
                _item.SendingText = _item.SendingText.Insert(indexCaret, smile.Key);                        
                _item.CaretIndex = indexCaret + smile.Key.Length;
            }
        }
        #endregion Methods 
    }
}
