/*
 * Pairs one on-screen Button with the WPF Key whose press the window matches to it.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfKeyboardTester
{
    public class KeyboardButton
    {
        public Button button { get; set; }
        public Key key { get; set; }

        public KeyboardButton(Button button, Key key)
        {
            this.button = button;
            this.key = key;
        }
    }

}
