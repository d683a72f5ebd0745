/*
 * Decides whether a pressed key or key combination is forbidden.
 */
using System.Windows.Input;

namespace ElleLia.Common
{
    public class KeyPressedChecker
    {
         public static bool CombinationForbidden(Key pressedKey)
            {
                // F5 is blocked whatever modifiers are held. N and O are blocked only while Ctrl
                // is held, even when Shift or Alt is also down.
                if (pressedKey == Key.F5
                    || ((pressedKey == Key.N || pressedKey == Key.O) && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                    )
                    return true;
                return false;
            }
        
    }
}
