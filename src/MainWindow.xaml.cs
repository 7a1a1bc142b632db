/*
 * Shows an on-screen keyboard that records which physical keys have been pressed. The constructor
 * pairs each drawn button with a WPF Key. Each key press reaching the window's preview key-down
 * handler is unwrapped to its real key and matched against those pairs. Matching buttons stay
 * yellow for the rest of the session. The same handler refreshes the Num, Caps and Scroll lock
 * LEDs and shows the key name and a running press count, while the other handlers drag, maximize,
 * minimize and close the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;



namespace WpfKeyboardTester
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Button-to-key pairs filled once by LoadButtonsList; several entries may share a key, as
        /// both Enter buttons do, and all of them are lit together.
        /// </summary>
        List<KeyboardButton> list = new List<KeyboardButton>();
        /// <summary>
        /// Key-down events seen since start, including auto-repeats while a key is held.
        /// </summary>
        int count = 0;
        public MainWindow()
        {
            // Must run first, because it creates the named buttons and LEDs that CheckLocks and
            // LoadButtonsList use.
            InitializeComponent();
            // Shows the lock state at startup, before any key is pressed.
            CheckLocks();
            LoadButtonsList();
        }

        /// <summary>
        /// Adds one entry per drawn key, row by row; order does not affect matching, and keys with
        /// no entry here, such as the numeric keypad, are still named and counted but light
        /// nothing.
        /// </summary>
        void LoadButtonsList()
        {
            list.Add(new KeyboardButton(Btn_Esc, Key.Escape));
            list.Add(new KeyboardButton(Btn_F1, Key.F1));
            list.Add(new KeyboardButton(Btn_F2, Key.F2));
            list.Add(new KeyboardButton(Btn_F3, Key.F3));
            list.Add(new KeyboardButton(Btn_F4, Key.F4));
            list.Add(new KeyboardButton(Btn_F5, Key.F5));
            list.Add(new KeyboardButton(Btn_F6, Key.F6));
            list.Add(new KeyboardButton(Btn_F7, Key.F7));
            list.Add(new KeyboardButton(Btn_F8, Key.F8));
            list.Add(new KeyboardButton(Btn_F9, Key.F9));
            list.Add(new KeyboardButton(Btn_F10, Key.F10));
            list.Add(new KeyboardButton(Btn_F11, Key.F11));
            list.Add(new KeyboardButton(Btn_F12, Key.F12));
            // Snapshot, Scroll and Pause are the WPF names for Print Screen, Scroll Lock and
            // Pause/Break.
            list.Add(new KeyboardButton(Btn_PrtScrSysRq, Key.Snapshot));
            list.Add(new KeyboardButton(Btn_ScrollLock, Key.Scroll));
            list.Add(new KeyboardButton(Btn_PauseBreak, Key.Pause));

            // Oem values name virtual keys whose printed character depends on the active keyboard
            // layout.
            list.Add(new KeyboardButton(Btn_Oem3, Key.Oem3));
            list.Add(new KeyboardButton(Btn_1, Key.D1));
            list.Add(new KeyboardButton(Btn_2, Key.D2));
            list.Add(new KeyboardButton(Btn_3, Key.D3));
            list.Add(new KeyboardButton(Btn_4, Key.D4));
            list.Add(new KeyboardButton(Btn_5, Key.D5));
            list.Add(new KeyboardButton(Btn_6, Key.D6));
            list.Add(new KeyboardButton(Btn_7, Key.D7));
            list.Add(new KeyboardButton(Btn_8, Key.D8));
            list.Add(new KeyboardButton(Btn_9, Key.D9));
            list.Add(new KeyboardButton(Btn_0, Key.D0));
            list.Add(new KeyboardButton(Btn_OemMinus, Key.OemMinus));
            list.Add(new KeyboardButton(Btn_OemPlus, Key.OemPlus));
            list.Add(new KeyboardButton(Btn_Back, Key.Back));
            list.Add(new KeyboardButton(Btn_Tab, Key.Tab));

            list.Add(new KeyboardButton(Btn_Q, Key.Q));
            list.Add(new KeyboardButton(Btn_W, Key.W));
            list.Add(new KeyboardButton(Btn_E, Key.E));
            list.Add(new KeyboardButton(Btn_R, Key.R));
            list.Add(new KeyboardButton(Btn_T, Key.T));
            list.Add(new KeyboardButton(Btn_Y, Key.Y));
            list.Add(new KeyboardButton(Btn_U, Key.U));
            list.Add(new KeyboardButton(Btn_I, Key.I));
            list.Add(new KeyboardButton(Btn_O, Key.O));
            list.Add(new KeyboardButton(Btn_P, Key.P));
            list.Add(new KeyboardButton(Btn_OpenBracktes, Key.Oem4));
            list.Add(new KeyboardButton(Btn_CloseBracktes, Key.Oem6));

            // Key.Capital is the same enum value as Key.CapsLock used in CheckLocks.
            list.Add(new KeyboardButton(Btn_Caps, Key.Capital));
            list.Add(new KeyboardButton(Btn_A, Key.A));
            list.Add(new KeyboardButton(Btn_S, Key.S));
            list.Add(new KeyboardButton(Btn_D, Key.D));
            list.Add(new KeyboardButton(Btn_F, Key.F));
            list.Add(new KeyboardButton(Btn_G, Key.G));
            list.Add(new KeyboardButton(Btn_H, Key.H));
            list.Add(new KeyboardButton(Btn_J, Key.J));
            list.Add(new KeyboardButton(Btn_K, Key.K));
            list.Add(new KeyboardButton(Btn_L, Key.L));
            list.Add(new KeyboardButton(Btn_Oem1, Key.Oem1));
            list.Add(new KeyboardButton(Btn_Quotes, Key.Oem7));            // ' key
            list.Add(new KeyboardButton(Btn_Oem5, Key.Oem5));

            // Both Enter buttons map to Key.Return, so a single press lights both.
            list.Add(new KeyboardButton(Btn_Enter1, Key.Return));
            list.Add(new KeyboardButton(Btn_Enter2, Key.Return));

            list.Add(new KeyboardButton(Btn_LeftShift, Key.LeftShift));
            list.Add(new KeyboardButton(Btn_Z, Key.Z));
            list.Add(new KeyboardButton(Btn_X, Key.X));
            list.Add(new KeyboardButton(Btn_C, Key.C));
            list.Add(new KeyboardButton(Btn_V, Key.V));
            list.Add(new KeyboardButton(Btn_B, Key.B));
            list.Add(new KeyboardButton(Btn_N, Key.N));
            list.Add(new KeyboardButton(Btn_M, Key.M));
            list.Add(new KeyboardButton(Btn_Comma, Key.OemComma));
            list.Add(new KeyboardButton(Btn_Period, Key.OemPeriod));
            list.Add(new KeyboardButton(Btn_OemQuestion, Key.Oem2));
            list.Add(new KeyboardButton(Btn_RightShift, Key.RightShift));

            list.Add(new KeyboardButton(Btn_LeftCtrl, Key.LeftCtrl));
            list.Add(new KeyboardButton(Btn_LeftWindows, Key.LWin));
            list.Add(new KeyboardButton(Btn_LeftAlt, Key.LeftAlt));
            list.Add(new KeyboardButton(Btn_Space, Key.Space));
            list.Add(new KeyboardButton(Btn_RightAlt, Key.RightAlt));

            list.Add(new KeyboardButton(Btn_RightWindows, Key.RWin));
            list.Add(new KeyboardButton(Btn_ContextMenu, Key.Apps));
            list.Add(new KeyboardButton(Btn_RightCtrl, Key.RightCtrl));

            list.Add(new KeyboardButton(Btn_Insert, Key.Insert));
            list.Add(new KeyboardButton(Btn_Home, Key.Home));
            // Prior and Next are the enum aliases for Page Up and Page Down.
            list.Add(new KeyboardButton(Btn_PageUp, Key.Prior));
            list.Add(new KeyboardButton(Btn_Delete, Key.Delete));
            list.Add(new KeyboardButton(Btn_End, Key.End));
            list.Add(new KeyboardButton(Btn_PageDown, Key.Next));
            list.Add(new KeyboardButton(Btn_ArrowUp, Key.Up));
            list.Add(new KeyboardButton(Btn_ArrowLeft, Key.Left));
            list.Add(new KeyboardButton(Btn_ArrowDown, Key.Down));
            list.Add(new KeyboardButton(Btn_ArrowRight, Key.Right));
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {


            // With Alt held, or for F10, WPF reports Key.System and puts the real key in
            // SystemKey, and IME and dead-key input are wrapped the same way; for example, Left
            // Alt alone arrives as System with SystemKey LeftAlt, so Btn_LeftAlt is the button
            // that lights.
            var key = e.Key;
            if (key == Key.System)
            {
                key = e.SystemKey;
            }
            else if (key == Key.ImeProcessed)
            {
                key = e.ImeProcessedKey;
            }
            else if (key == Key.DeadCharProcessed)
            {
                key = e.DeadCharProcessedKey;
            }

            // Refreshes the LEDs on every key press, not only on lock keys.
            CheckLocks();


            CheckCharacters(key);
            // Shows the unwrapped name, for example LeftAlt rather than System.
            KeyNameTextBlock.Text = key.ToString();
            // Pre-increment, so the first press shows clicks= 1.
            CountTextBlock.Text = "clicks= " + ++count;
        }
        /// <summary>
        /// Colours each LED green when its lock is toggled on and dark grey otherwise; FindResource
        /// throws if the green resource cannot be found from this window.
        /// </summary>
        void CheckLocks()
        {

            SolidColorBrush green = FindResource("green") as SolidColorBrush;
            SolidColorBrush offColor = Brushes.DarkGray;
            if (Keyboard.IsKeyToggled(Key.NumLock)) LED_Num.Background = green;
            else if (Keyboard.IsKeyToggled(Key.NumLock) == false) LED_Num.Background = offColor;
            if (Keyboard.IsKeyToggled(Key.CapsLock)) LED_Caps.Background = green;
            else if (Keyboard.IsKeyToggled(Key.CapsLock) == false) LED_Caps.Background = offColor;
            if (Keyboard.IsKeyToggled(Key.Scroll)) LED_Scroll.Background = green;
            else if (Keyboard.IsKeyToggled(Key.Scroll) == false) LED_Scroll.Background = offColor;
        }
        /// <summary>
        /// Paints every entry whose key equals the pressed key yellow, and nothing resets the
        /// colour. If the yellow resource is missing, TryFindResource gives null and the matched
        /// buttons lose their background instead of throwing.
        /// </summary>
        void CheckCharacters(Key key)
        {
            SolidColorBrush yellow = TryFindResource("yellow") as SolidColorBrush;
            if (list.Where(x => x.key == key).Count() > 0)
            {
                foreach (var item in list.Where(x => x.key == key))
                {
                    item.button.Background = yellow;
                }
            }

        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the check.
            if (e.ChangedButton == MouseButton.Left) this.DragMove();

        }

        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole application, not just this window.
            Application.Current.Shutdown();
        }

        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between maximized and normal.
            if (this.WindowState != WindowState.Maximized) this.WindowState = WindowState.Maximized;
            else this.WindowState = WindowState.Normal;

        }

        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Only minimizes; nothing here restores the window.
            if (this.WindowState != WindowState.Minimized) this.WindowState = WindowState.Minimized;

        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            // Shows a fixed credit message.
            MessageBox.Show("by: Jordan Ellery\n2022/9/12 ©");
        }
    }
}
