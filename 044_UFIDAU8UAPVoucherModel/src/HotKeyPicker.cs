/*
 * A text box that records a shortcut instead of typed text. It splits the key into a key code
 * (Hotkey) and modifier flags (HotkeyModifiers), and keeps Text showing that combination.
 * Ctrl+Shift+F5, for example, shows as "Ctrl+Shift+F5".
 */
using System.Windows.Forms;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 快捷键输入框：按下的组合键分成 HotkeyModifiers（Ctrl、Shift、Alt）和 Hotkey，并显示为 "Ctrl+Shift+F5"。
    /// </summary>
    public class HotKeyPicker : TextBox
    {
        private Keys _hotkey = Keys.None;
        private Keys _hotkeyModifiers = Keys.None;

        public Keys Hotkey
        {
            get { return _hotkey; }
            set { _hotkey = value; ShowKey(); }
        }

        public Keys HotkeyModifiers
        {
            get { return _hotkeyModifiers; }
            set { _hotkeyModifiers = value; ShowKey(); }
        }

        /// <summary>取一个组合键，例如 Keys.Control | Keys.F5。</summary>
        public void SetKey(Keys key)
        {
            // The Keys.Modifiers and Keys.KeyCode masks separate the flags from the key code.
            // Control | F5 gives the modifiers Control and the hotkey F5.
            _hotkeyModifiers = key & Keys.Modifiers;
            _hotkey = key & Keys.KeyCode;
            ShowKey();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Stops the key from also being typed into the box as a character.
            e.SuppressKeyPress = true;
            Keys code = e.KeyCode;
            // 单独的修饰键不成快捷键
            if (code == Keys.ControlKey || code == Keys.ShiftKey || code == Keys.Menu)
                code = Keys.None;
            // Holding only Ctrl stores the Control modifier with no key code, and displays
            // "Ctrl+".
            _hotkeyModifiers = e.Modifiers;
            _hotkey = code;
            ShowKey();
        }

        private void ShowKey()
        {
            string text = "";
            if ((_hotkeyModifiers & Keys.Control) != 0) text += "Ctrl+";
            if ((_hotkeyModifiers & Keys.Shift) != 0) text += "Shift+";
            if ((_hotkeyModifiers & Keys.Alt) != 0) text += "Alt+";
            // "无" is shown only when there is neither a modifier nor a key.
            this.Text = _hotkey == Keys.None && text == "" ? "无" : text + (_hotkey == Keys.None ? "" : _hotkey.ToString());
        }
    }
}
