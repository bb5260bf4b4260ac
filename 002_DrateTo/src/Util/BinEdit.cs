/*
 * Provides a text box that accepts only characters from a valid set and checks that the text,
 * after each typed or pasted change, still parses as an allowed number. By default the set is "01"
 * and at most three characters are accepted. Typed keys go through OnKeyPress and the check
 * overloads, and pastes through ProcessCmdKey. When focus leaves, empty or out-of-range text is
 * replaced with a fallback value. Two small StateChange subclasses each pass a fixed ID to their
 * base.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DrateTo.Util
{
	/// <summary>
	/// Summary description for BinEdit.
	/// </summary>
	public class BinEdit : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// The characters a key or paste may contain; the IntType setter replaces it.
		/// </summary>
		private string ValidString = "01";
		/// <summary>
		/// The text restored when the box is emptied, by Delete over the whole text or on leave.
		/// </summary>
		private string strInitValue = "0";
		private bool bAllowZero = true;
		private bool bIntType = false;
		public BinEdit()
		{
			this.ContextMenu = new ContextMenu();
			Text = strInitValue;

			// Limits input to three characters, for example "101".
			this.MaxLength= 3;
		}

		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Initial Value")]
		[System.ComponentModel.DefaultValue(true)]
		public bool AllowZero
		{
			get { return bAllowZero; }
			// Keeps the reset text within the allowed range: "1" when zero is disallowed, "0"
			// otherwise.
			set { 
				bAllowZero=value; 
				if (bAllowZero)
					strInitValue = "0";
				else 
					strInitValue = "1";
			}
		}
		
		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Is Int Type")]
		[System.ComponentModel.DefaultValue(false)]
		public bool IntType
		{
			get { return bIntType; }
			set { 
				bIntType = value; 
				// Turning IntType on adds '-' and all digits to the valid set; turning it off
				// leaves the digits without '-'.
				if (bIntType) {
					ValidString = "-0123456789";
					strInitValue = "0";
				}
				else {
					ValidString = "0123456789";
				}
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Handles both paste shortcuts; if the clipboard holds no text, or the upper-cased
			// text fails check, returning true drops the key so nothing is pasted.
			if(keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))  // ctrl+v, shift+insert
			{
				IDataObject iData = Clipboard.GetDataObject(); 
				// filter non-string
				object oData = iData == null ? null : iData.GetData(DataFormats.Text);
				if (oData == null)
					return true; // break
				string sData = ((string)oData).ToUpper();
				if (!check(sData))
					return true; // break

				pasteMyData(iData, sData);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Puts the upper-cased text back on the clipboard before the base handler continues with
		/// the paste.
		/// </summary>
		private void pasteMyData(IDataObject iData, string sData)
		{
			iData.SetData(sData);
			string newString = Text.Substring(0, this.SelectionStart) + (string)iData.GetData(DataFormats.Text) + Text.Substring(this.SelectionStart + this.SelectionLength);
			Clipboard.SetDataObject(sData);
		}
		
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Delete over the whole selection would leave the box empty, so the reset value is
			// written instead and the key press is suppressed.
			if (e.KeyData == Keys.Delete)
			{
				if (SelectionLength == Text.Length)
				{
					SelectionLength = 0;
					Text = strInitValue;
					e.SuppressKeyPress = true; // cancel event
				}
			}
			else if (e.KeyData == Keys.Back)
			{
			}
			base.OnKeyDown (e);
		}
		
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Control characters such as Backspace pass straight through. Other keys are rejected
			// if outside ValidString or if check fails.
			if (!Char.IsControl(e.KeyChar))
			{
				if (ValidString.IndexOf(e.KeyChar)==-1)
					e.Handled = true;
				else 
						e.Handled = false;

				if (! check(e.KeyChar))
					e.Handled=true;

			}
			base.OnKeyPress(e);
		}
		
		protected override void OnLeave(EventArgs e)
		{
			// For example, with AllowZero false and IntType false, leaving with "0" gives "1", and
			// leaving with blank text gives "1".
			if (Text.Trim().Length == 0 )
			{
				Text = strInitValue;
			}
			else
			{
				if (!bIntType)
				{
					if (!bAllowZero)
					{
						Text = Math.Max(1, Convert.ToInt32(Text)).ToString();
					}
				}
				else
				{
					// In int mode, text that does not parse, such as "-", or that equals zero is
					// normalised to "0".
					if (!IsNum(Text) || Convert.ToInt32(Text) ==0)
						Text = "0";
				}
			}
			base.OnLeave (e);
		}

		private bool check(char keyChar)
		{
			try
			{
				// Builds the text as it would be after the key replaces the selection. For
				// example, with Text "1", the caret at the end and AllowZero false, '0' gives
				// "10", which passes because 10 > 0.
				string newStr = Text.Substring(0, this.SelectionStart) + keyChar.ToString() + 
					Text.Substring(this.SelectionStart+ this.SelectionLength);
				if (!bIntType)
				{
					return checkNum(newStr);
				}
				return true; // No check for int type
			}
			catch (System.Exception)
			{
				// Any failure while building or parsing rejects the key.
				return false;
			}
		}

		private bool check(string newStr)
		{
			try
			{
				// Every pasted character must be in ValidString before the combined text is
				// checked.
				foreach (char c in newStr)
				{
					if (ValidString.IndexOf(c) == -1)
						return false;
				}
				string newString = Text.Substring(0, this.SelectionStart) + newStr + 
					Text.Substring(this.SelectionStart+ this.SelectionLength);
				if (!bIntType)
				{
					return checkNum(newString);
				}
				return true; // No check for int type
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private bool checkNum(string str)
		{
			try
			{
				// Negative values are always rejected. Zero is rejected only when AllowZero is
				// false. Text that does not parse fails through the catch.
				if (bAllowZero)
				{
					if (Convert.ToInt32(str) < 0)
						return false;
				}
				else
				{
					if (Convert.ToInt32(str) <= 0)
						return false;
				}
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// True when the text converts to a 32-bit integer; an overflowing value fails the same way
		/// as non-numeric text.
		/// </summary>
		public static bool IsNum(string str)
		{
			try
			{
				Convert.ToInt32(str);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}
	}

    /// <summary>
    /// A state change with ID 0 that carries the event and the configuration item it concerns.
    /// </summary>
    public class HwSettingChange : StateChange
    {
        public const int ID = 0;
        public CyneRoEvent evt;
        public HwCfgItem item;

        public HwSettingChange(CyneRoEvent evt, HwCfgItem item) : base(ID)
        {
            this.evt = evt;
            this.item = item;
        }
    }

    /// <summary>
    /// A state change with ID 1 that carries no data.
    /// </summary>
    public class SensorChange : StateChange
    {
        public const int ID = 1;

        public SensorChange() : base(ID)
        {
        }
    }
}
