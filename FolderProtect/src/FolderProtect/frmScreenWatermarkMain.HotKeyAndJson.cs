/*
 * Two form routines handle settings: one restores the hot-key option from Option.ini and the other
 * writes the watermark settings to a JSON file. LoadHotKeyData reads a single packed string from
 * the Option section and applies it to the check boxes and the hot-key combo. It then copies the
 * final control values into mainOption, so mainOption always matches what the form shows.
 * CreateJSONFileForWatermark turns each field of wm_data into one flat JSON object with prefixed
 * keys. It reports success by checking whether the file exists after the writer closes.
 */
namespace FolderProtect
{
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using Microsoft.VisualBasic.CompilerServices;
	using Telerik.WinControls.UI;

	public partial class frmScreenWatermarkMain : RadForm, IMyScreenWatermarkCloseInterface
	{
		/// <summary>
		/// Restores the hot-key settings. The stored value has four one-character flags (enable,
		/// Ctrl, Alt, Shift), each "1" or not, followed by a decimal combo index.
		/// </summary>
		private void LoadHotKeyData()
		{
			// Default when the key is missing. Flags "0101" mean hot key off, Ctrl on, Alt off and
			// Shift on. The index is the distance of V from A in the Keys enum (86 - 65 = 21), so
			// the default string is "010121".
			string text = "0101" + ((int)Keys.V - (int)Keys.A).ToString();
			// The ini file sits in the product's ProgramData folder, held in a global; no
			// separator is added beyond the literal backslash.
			string strFilePath = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
			StringBuilder stringBuilder = new StringBuilder(32);
			// The 32-character buffer limits the value that can be read. When the key is absent,
			// the default string is copied into the buffer.
			clsCommon.main.GetPrivateProfileString("Option", "HotKey", text, stringBuilder, stringBuilder.Capacity, strFilePath);
			// An empty result would make the Substring calls below throw, so only a non-empty read
			// replaces the default.
			if (Operators.CompareString(stringBuilder.ToString(), "", false) != 0)
			{
				text = stringBuilder.ToString();
			}
			// Only the exact character "1" counts as on; any other character, such as "0" or "Y",
			// turns the flag off. The string must have at least four characters or these Substring
			// calls throw.
			if (Operators.CompareString(text.Substring(0, 1), "1", false) == 0)
			{
				this.chkUsingHotKey.Checked = true;
			}
			else
			{
				this.chkUsingHotKey.Checked = false;
			}
			if (Operators.CompareString(text.Substring(1, 1), "1", false) == 0)
			{
				this.chkCtrl.Checked = true;
			}
			else
			{
				this.chkCtrl.Checked = false;
			}
			// Third flag character is Alt. For the default "010121" this is "0", so Alt starts
			// unchecked.
			if (Operators.CompareString(text.Substring(2, 1), "1", false) == 0)
			{
				this.chkAlt.Checked = true;
			}
			else
			{
				this.chkAlt.Checked = false;
			}
			if (Operators.CompareString(text.Substring(3, 1), "1", false) == 0)
			{
				this.chkShift.Checked = true;
			}
			else
			{
				this.chkShift.Checked = false;
			}
			int num = 0;
			// Everything after the fourth character is the index. If it does not parse (for
			// example, it is empty for a four-character value), TryParse leaves num at 0, so the
			// first combo entry is chosen.
			int.TryParse(text.Substring(4), out num);
			// The parsed number is applied without a range check against the combo's item count.
			this.cboHotKey.SelectedIndex = num;
			// Runs after all five controls hold their loaded values, so enabling or disabling
			// follows the restored state.
			clsCommon.main.EnableDisableControlOfHotKey(this.chkUsingHotKey, this.chkCtrl, this.chkAlt, this.chkShift, this.cboHotKey);
			// Copied from the controls rather than from the parsed string, so mainOption reflects
			// any change the combo or the enable helper made.
			this.mainOption.bHotKey = this.chkUsingHotKey.Checked;
			this.mainOption.bHotKey_Ctrl = this.chkCtrl.Checked;
			this.mainOption.bHotKey_Alt = this.chkAlt.Checked;
			this.mainOption.bHotKey_Shift = this.chkShift.Checked;
			this.mainOption.HotKey_Index = this.cboHotKey.SelectedIndex;
		}

		/// <summary>
		/// Writes wm_data as one JSON object on a single line to szJsonFile. Returns true if the
		/// file exists afterwards; otherwise it shows an error box, logs the failure and returns
		/// false. Exceptions from Delete or the writer are not caught here.
		/// </summary>
		private bool CreateJSONFileForWatermark(string szJsonFile)
		{
			string text = "";
			// Removing the old file first means the append-mode writer below always starts an
			// empty file instead of adding to old content.
			if (File.Exists(szJsonFile))
			{
				File.Delete(szJsonFile);
			}
			bool result;
			// Encoding.UTF8 writes a byte-order mark at the start of the file, so whatever reads
			// the file must accept it.
			using (StreamWriter streamWriter = new StreamWriter(szJsonFile, true, Encoding.UTF8))
			{
				// The object is built as one string by concatenation. String values go through
				// ConvertToJSON and are wrapped in quotes, while every other field is inserted
				// with its default ToString form and no quotes.
				text = "{";
				// Global flags and account data come first, followed by four text blocks and four
				// image blocks.
				text += " \"isUsed\" : " + this.wm_data.isUsed + ", ";
				text += " \"isGuideLine\" : " + this.wm_data.isGuideLine + ", ";
				// AccountID and InvisibleWM are the only top-level strings, so they are the only
				// top-level fields passed through ConvertToJSON.
				text += " \"AccountID\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.AccountID) + "\", ";
				text += " \"InvisibleWM\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.InvisibleWM) + "\", ";

				// Each text block has 22 keys with the prefix Text01 to Text04. Key names do not
				// always match field names, so a reader must use the JSON names.
				text += " \"Text01_isUsed\" : " + this.wm_data.wmText_01.isUsed + ", ";
				text += " \"Text01_wmText\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmText_01.wmText) + "\", ";
				text += " \"Text01_wmTextFontName\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmText_01.wmTextFontName) + "\", ";
				text += " \"Text01_wmTextFontSize\" : " + this.wm_data.wmText_01.wmTextFontSize + ", ";
				text += " \"Text01_wmTextStyle\" : " + this.wm_data.wmText_01.wmTextStyle + ", ";
				text += " \"Text01_wmTextColor\" : " + this.wm_data.wmText_01.wmTextColor + ", ";
				text += " \"Text01_wmTextAngle\" : " + this.wm_data.wmText_01.wmTextAngle + ", ";
				text += " \"Text01_wmTextPosition\" : " + this.wm_data.wmText_01.wmTextPosition + ", ";
				text += " \"Text01_wmTextPosition_x\" : " + this.wm_data.wmText_01.wmTextPosition_x + ", ";
				text += " \"Text01_wmTextPosition_y\" : " + this.wm_data.wmText_01.wmTextPosition_y + ", ";
				text += " \"Text01_wmTextDensity\" : " + this.wm_data.wmText_01.wmTextDensity + ", ";
				text += " \"Text01_wmTextAlign\" : " + this.wm_data.wmText_01.wmTextAlign + ", ";
				// Here wmTextIsBoxUsed is written as "wmIsBoxUsed", and the next two lines write
				// wmTextBoxColor as "wmBoxColor" and wmTextBoxTransparent as "wmBoxDensity".
				text += " \"Text01_wmIsBoxUsed\" : " + this.wm_data.wmText_01.wmTextIsBoxUsed + ", ";
				text += " \"Text01_wmBoxColor\" : " + this.wm_data.wmText_01.wmTextBoxColor + ", ";
				text += " \"Text01_wmBoxDensity\" : " + this.wm_data.wmText_01.wmTextBoxTransparent + ", ";
				text += " \"Text01_wmRepeat\" : " + this.wm_data.wmText_01.wmRepeat + ", ";
				text += " \"Text01_wmRepeatLineInt\" : " + this.wm_data.wmText_01.wmRepeatLineInt + ", ";
				text += " \"Text01_wmRepeatCount\" : " + this.wm_data.wmText_01.wmRepeatCount + ", ";
				text += " \"Text01_wmIsOutlineUsed\" : " + this.wm_data.wmText_01.wmIsOutlineUsed + ", ";
				text += " \"Text01_wmOutlineColor\" : " + this.wm_data.wmText_01.wmOutlineColor + ", ";
				// wmOutlineTransparent is stored under the key "wmOutlineDensity", in the same way
				// as the box transparency above.
				text += " \"Text01_wmOutlineDensity\" : " + this.wm_data.wmText_01.wmOutlineTransparent + ", ";
				text += " \"Text01_wmOutlineWidth\" : " + this.wm_data.wmText_01.wmOutlineWidth + ", ";

				// The second text block repeats the Text01 layout exactly, only with the Text02
				// prefix and the wmText_02 fields.
				text += " \"Text02_isUsed\" : " + this.wm_data.wmText_02.isUsed + ", ";
				text += " \"Text02_wmText\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmText_02.wmText) + "\", ";
				text += " \"Text02_wmTextFontName\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmText_02.wmTextFontName) + "\", ";
				text += " \"Text02_wmTextFontSize\" : " + this.wm_data.wmText_02.wmTextFontSize + ", ";
				text += " \"Text02_wmTextStyle\" : " + this.wm_data.wmText_02.wmTextStyle + ", ";
				text += " \"Text02_wmTextColor\" : " + this.wm_data.wmText_02.wmTextColor + ", ";
				text += " \"Text02_wmTextAngle\" : " + this.wm_data.wmText_02.wmTextAngle + ", ";
				text += " \"Text02_wmTextPosition\" : " + this.wm_data.wmText_02.wmTextPosition + ", ";
				text += " \"Text02_wmTextPosition_x\" : " + this.wm_data.wmText_02.wmTextPosition_x + ", ";
				text += " \"Text02_wmTextPosition_y\" : " + this.wm_data.wmText_02.wmTextPosition_y + ", ";
				text += " \"Text02_wmTextDensity\" : " + this.wm_data.wmText_02.wmTextDensity + ", ";
				text += " \"Text02_wmTextAlign\" : " + this.wm_data.wmText_02.wmTextAlign + ", ";
				text += " \"Text02_wmIsBoxUsed\" : " + this.wm_data.wmText_02.wmTextIsBoxUsed + ", ";
				text += " \"Text02_wmBoxColor\" : " + this.wm_data.wmText_02.wmTextBoxColor + ", ";
				text += " \"Text02_wmBoxDensity\" : " + this.wm_data.wmText_02.wmTextBoxTransparent + ", ";
				text += " \"Text02_wmRepeat\" : " + this.wm_data.wmText_02.wmRepeat + ", ";
				text += " \"Text02_wmRepeatLineInt\" : " + this.wm_data.wmText_02.wmRepeatLineInt + ", ";
				text += " \"Text02_wmRepeatCount\" : " + this.wm_data.wmText_02.wmRepeatCount + ", ";
				text += " \"Text02_wmIsOutlineUsed\" : " + this.wm_data.wmText_02.wmIsOutlineUsed + ", ";
				text += " \"Text02_wmOutlineColor\" : " + this.wm_data.wmText_02.wmOutlineColor + ", ";
				text += " \"Text02_wmOutlineDensity\" : " + this.wm_data.wmText_02.wmOutlineTransparent + ", ";
				text += " \"Text02_wmOutlineWidth\" : " + this.wm_data.wmText_02.wmOutlineWidth + ", ";

				// The third text block uses the same 22 keys with the Text03 prefix.
				text += " \"Text03_isUsed\" : " + this.wm_data.wmText_03.isUsed + ", ";
				text += " \"Text03_wmText\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmText_03.wmText) + "\", ";
				text += " \"Text03_wmTextFontName\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmText_03.wmTextFontName) + "\", ";
				text += " \"Text03_wmTextFontSize\" : " + this.wm_data.wmText_03.wmTextFontSize + ", ";
				text += " \"Text03_wmTextStyle\" : " + this.wm_data.wmText_03.wmTextStyle + ", ";
				text += " \"Text03_wmTextColor\" : " + this.wm_data.wmText_03.wmTextColor + ", ";
				text += " \"Text03_wmTextAngle\" : " + this.wm_data.wmText_03.wmTextAngle + ", ";
				text += " \"Text03_wmTextPosition\" : " + this.wm_data.wmText_03.wmTextPosition + ", ";
				text += " \"Text03_wmTextPosition_x\" : " + this.wm_data.wmText_03.wmTextPosition_x + ", ";
				text += " \"Text03_wmTextPosition_y\" : " + this.wm_data.wmText_03.wmTextPosition_y + ", ";
				text += " \"Text03_wmTextDensity\" : " + this.wm_data.wmText_03.wmTextDensity + ", ";
				text += " \"Text03_wmTextAlign\" : " + this.wm_data.wmText_03.wmTextAlign + ", ";
				text += " \"Text03_wmIsBoxUsed\" : " + this.wm_data.wmText_03.wmTextIsBoxUsed + ", ";
				text += " \"Text03_wmBoxColor\" : " + this.wm_data.wmText_03.wmTextBoxColor + ", ";
				text += " \"Text03_wmBoxDensity\" : " + this.wm_data.wmText_03.wmTextBoxTransparent + ", ";
				text += " \"Text03_wmRepeat\" : " + this.wm_data.wmText_03.wmRepeat + ", ";
				text += " \"Text03_wmRepeatLineInt\" : " + this.wm_data.wmText_03.wmRepeatLineInt + ", ";
				text += " \"Text03_wmRepeatCount\" : " + this.wm_data.wmText_03.wmRepeatCount + ", ";
				text += " \"Text03_wmIsOutlineUsed\" : " + this.wm_data.wmText_03.wmIsOutlineUsed + ", ";
				text += " \"Text03_wmOutlineColor\" : " + this.wm_data.wmText_03.wmOutlineColor + ", ";
				text += " \"Text03_wmOutlineDensity\" : " + this.wm_data.wmText_03.wmOutlineTransparent + ", ";
				text += " \"Text03_wmOutlineWidth\" : " + this.wm_data.wmText_03.wmOutlineWidth + ", ";

				// The fourth text block uses the same 22 keys with the Text04 prefix; its last
				// entry still ends with a comma because image blocks follow.
				text += " \"Text04_isUsed\" : " + this.wm_data.wmText_04.isUsed + ", ";
				text += " \"Text04_wmText\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmText_04.wmText) + "\", ";
				text += " \"Text04_wmTextFontName\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmText_04.wmTextFontName) + "\", ";
				text += " \"Text04_wmTextFontSize\" : " + this.wm_data.wmText_04.wmTextFontSize + ", ";
				text += " \"Text04_wmTextStyle\" : " + this.wm_data.wmText_04.wmTextStyle + ", ";
				text += " \"Text04_wmTextColor\" : " + this.wm_data.wmText_04.wmTextColor + ", ";
				text += " \"Text04_wmTextAngle\" : " + this.wm_data.wmText_04.wmTextAngle + ", ";
				text += " \"Text04_wmTextPosition\" : " + this.wm_data.wmText_04.wmTextPosition + ", ";
				text += " \"Text04_wmTextPosition_x\" : " + this.wm_data.wmText_04.wmTextPosition_x + ", ";
				text += " \"Text04_wmTextPosition_y\" : " + this.wm_data.wmText_04.wmTextPosition_y + ", ";
				text += " \"Text04_wmTextDensity\" : " + this.wm_data.wmText_04.wmTextDensity + ", ";
				text += " \"Text04_wmTextAlign\" : " + this.wm_data.wmText_04.wmTextAlign + ", ";
				text += " \"Text04_wmIsBoxUsed\" : " + this.wm_data.wmText_04.wmTextIsBoxUsed + ", ";
				text += " \"Text04_wmBoxColor\" : " + this.wm_data.wmText_04.wmTextBoxColor + ", ";
				text += " \"Text04_wmBoxDensity\" : " + this.wm_data.wmText_04.wmTextBoxTransparent + ", ";
				text += " \"Text04_wmRepeat\" : " + this.wm_data.wmText_04.wmRepeat + ", ";
				text += " \"Text04_wmRepeatLineInt\" : " + this.wm_data.wmText_04.wmRepeatLineInt + ", ";
				text += " \"Text04_wmRepeatCount\" : " + this.wm_data.wmText_04.wmRepeatCount + ", ";
				text += " \"Text04_wmIsOutlineUsed\" : " + this.wm_data.wmText_04.wmIsOutlineUsed + ", ";
				text += " \"Text04_wmOutlineColor\" : " + this.wm_data.wmText_04.wmOutlineColor + ", ";
				text += " \"Text04_wmOutlineDensity\" : " + this.wm_data.wmText_04.wmOutlineTransparent + ", ";
				text += " \"Text04_wmOutlineWidth\" : " + this.wm_data.wmText_04.wmOutlineWidth + ", ";

				// Each image block has 7 keys with the prefix Img01 to Img04. Only the file path
				// is a quoted, converted string.
				text += " \"Img01_isUsed\" : " + this.wm_data.wmImage_01.isUsed + ", ";
				text += " \"Img01_wmImageFile\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmImage_01.wmImageFile) + "\", ";
				text += " \"Img01_wmImageRatio\" : " + this.wm_data.wmImage_01.wmImageRatio + ", ";
				text += " \"Img01_wmImagePosition\" : " + this.wm_data.wmImage_01.wmImagePosition + ", ";
				text += " \"Img01_wmImagePosition_x\" : " + this.wm_data.wmImage_01.wmImagePosition_x + ", ";
				text += " \"Img01_wmImagePosition_y\" : " + this.wm_data.wmImage_01.wmImagePosition_y + ", ";
				text += " \"Img01_wmImageDensity\" : " + this.wm_data.wmImage_01.wmImageDensity + ", ";

				text += " \"Img02_isUsed\" : " + this.wm_data.wmImage_02.isUsed + ", ";
				text += " \"Img02_wmImageFile\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmImage_02.wmImageFile) + "\", ";
				text += " \"Img02_wmImageRatio\" : " + this.wm_data.wmImage_02.wmImageRatio + ", ";
				text += " \"Img02_wmImagePosition\" : " + this.wm_data.wmImage_02.wmImagePosition + ", ";
				text += " \"Img02_wmImagePosition_x\" : " + this.wm_data.wmImage_02.wmImagePosition_x + ", ";
				text += " \"Img02_wmImagePosition_y\" : " + this.wm_data.wmImage_02.wmImagePosition_y + ", ";
				text += " \"Img02_wmImageDensity\" : " + this.wm_data.wmImage_02.wmImageDensity + ", ";

				text += " \"Img03_isUsed\" : " + this.wm_data.wmImage_03.isUsed + ", ";
				text += " \"Img03_wmImageFile\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmImage_03.wmImageFile) + "\", ";
				text += " \"Img03_wmImageRatio\" : " + this.wm_data.wmImage_03.wmImageRatio + ", ";
				text += " \"Img03_wmImagePosition\" : " + this.wm_data.wmImage_03.wmImagePosition + ", ";
				text += " \"Img03_wmImagePosition_x\" : " + this.wm_data.wmImage_03.wmImagePosition_x + ", ";
				text += " \"Img03_wmImagePosition_y\" : " + this.wm_data.wmImage_03.wmImagePosition_y + ", ";
				text += " \"Img03_wmImageDensity\" : " + this.wm_data.wmImage_03.wmImageDensity + ", ";

				text += " \"Img04_isUsed\" : " + this.wm_data.wmImage_04.isUsed + ", ";
				text += " \"Img04_wmImageFile\" : \"" + clsCommon.main.ConvertToJSON(this.wm_data.wmImage_04.wmImageFile) + "\", ";
				text += " \"Img04_wmImageRatio\" : " + this.wm_data.wmImage_04.wmImageRatio + ", ";
				text += " \"Img04_wmImagePosition\" : " + this.wm_data.wmImage_04.wmImagePosition + ", ";
				text += " \"Img04_wmImagePosition_x\" : " + this.wm_data.wmImage_04.wmImagePosition_x + ", ";
				text += " \"Img04_wmImagePosition_y\" : " + this.wm_data.wmImage_04.wmImagePosition_y + ", ";
				// The final member ends with a space instead of a comma, so the object closes
				// without a trailing comma.
				text += " \"Img04_wmImageDensity\" : " + this.wm_data.wmImage_04.wmImageDensity + " ";
				text += "}";
				// WriteLine adds a line terminator after the closing brace. The using block then
				// disposes the writer, which flushes and closes the file before the existence
				// check.
				streamWriter.WriteLine(text);
			}
			// Success is judged only by whether the file exists, not by its size or content.
			if (File.Exists(szJsonFile))
			{
				result = true;
			}
			else
			{
				// The localized error template receives the operation name as its format argument.
				// The same failure is then shown modally to the user and written to the log as an
				// error.
				string message = string.Format(clsLang.clsLang.msg_com_error_01, "Create JSON for Watermarking");
				clsCommon.main.ShowMyMessageBox(this, message, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
				clsLog.main.WriteLogFile("Error on Create JSON for Watermarking", clsLog.main.LogType.Error);
				result = false;
			}
			return result;
		}
	}
}
