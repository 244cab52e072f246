/*
 * Builds one UI row per ParTable entry and moves parameter values between those inputs, the
 * device, meparData, INI files and TCP replies. ParValues holds the value last read from or
 * written to the device for each entry, and every exchange goes through it. Other code compares
 * against it, saves it or reads numbers from it. InitializeMeParComponents must run first, because
 * it creates the parallel arrays that eventcommon, PAR_Config and the rest index by table
 * position. PAR_Config(9) clears the cached values and loads the limits that input checking uses.
 * A later PAR_Config(2) then sends only inputs whose canonical text differs from the cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

// The parameter engine over ParTable (Form1.ParameterTable.cs).
//
// Value text: a Float as float.ToString("R") and an Int as a decimal number, both in the invariant
// culture, a Text as it is. A label shows the value text (a combo box parameter the text of the
// item with that index) and keeps it in its Tag.
//
// meparData (PAR_Config(10), the file CreateFile_mepar writes, the string Send_mepar_FileString
// sends back): one line per setting (Setting and Private kind) whose device value is known,
//     id,instance,type,value\r\n
// id and instance decimal, type F (float), I (int) or T (text: the rest of the line), value the
// value text above.
//
// INI file (Import/Export Config): a section [TEC_CONFIG] with one "PAR_X = value" line per setting
// that has an input, the device value as value text (a combo box parameter as its number).
namespace VelbeNex
{
    public partial class Form1
    {
        // The expert temperature-measurement settings, imported only while
        // checkBox_ImportExpertSettings is checked.
        private static readonly string[] ExpertTMeasNames =
        {
            "PAR_TO1_ADCADJ", "PAR_TO2_ADCADJ", "PAR_TS1_ADCADJ", "PAR_TS2_ADCADJ", "PAR_ME_TOBJ_RV",
            "PAR_ME_TSINK_RV", "PAR_TOBJ_RP", "PAR_TSINK_VPS", "PAR_TOBJ_PGA_BYPASS", "PAR_TOBJ_IOUT2",
            "PAR_TOBJ_MEAS_TYPE", "TempMeasCh",
        };

        /// <summary>
        /// Indexed by the numeric DriverStatus value in SetStateInfo; a value outside 0..5 leaves
        /// the status label unchanged.
        /// </summary>
        private static readonly string[] DeviceStatusTexts = { "Init", "Ready", "Run", "Error", "Bootloader", "Device will Reset" };

        // Parallel to ParTable.
        private Label[] ParLabels;
        /// <summary>
        /// Any of the three control arrays holds null at an index whose entry lacks that control
        /// letter.
        /// </summary>
        private TextBox[] ParTextBoxes;
        private ComboBox[] ParComboBoxes;
        private string[] ParValues;      // value text last read from or written to the device, null = unknown
        /// <summary>
        /// Raw limits as read by mode 9. For a Float they are float bit patterns, for an Int they
        /// are cast to a signed int, and for a Text they are length bounds.
        /// </summary>
        private uint[] ParMin;
        private uint[] ParMax;
        /// <summary>
        /// False until mode 9 reads limits for that entry; while it is false, any parsable input
        /// counts as valid.
        /// </summary>
        private bool[] ParHasLimits;

        private void InitializeMeParComponents()
        {
            int count = ParTable.Length;
            ParLabels = new Label[count];
            ParTextBoxes = new TextBox[count];
            ParComboBoxes = new ComboBox[count];
            ParValues = new string[count];
            ParMin = new uint[count];
            ParMax = new uint[count];
            ParHasLimits = new bool[count];
            for (int i = 0; i < count; i++)
            {
                ParDef def = ParTable[i];
                List<Control> created = new List<Control>();
                // def.Controls is a string of letters: L asks for a value label, T a text box and
                // C a combo box.
                if (def.Controls.Contains("L"))
                {
                    ParLabels[i] = (Label)ParControl("label_" + def.Name, created, delegate
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = "?";
                        return label;
                    });
                }
                if (def.Controls.Contains("T"))
                {
                    ParTextBoxes[i] = (TextBox)ParControl("textBox_" + def.Name, created, delegate
                    {
                        TextBox textBox = new TextBox();
                        textBox.Width = def.Type == ParType.Text ? 200 : 100;
                        return textBox;
                    });
                }
                if (def.Controls.Contains("C"))
                {
                    ParComboBoxes[i] = (ComboBox)ParControl("comboBox_" + def.Name, created, delegate
                    {
                        ComboBox comboBox = new ComboBox();
                        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                        comboBox.Width = 200;
                        // The item order defines the numeric value: the device value 2 selects the
                        // third '|'-separated item.
                        comboBox.Items.AddRange(def.Items.Split('|'));
                        return comboBox;
                    });
                }
                // When every requested control already existed in a designer field, no row is
                // built and those controls keep their place.
                if (created.Count == 0)
                {
                    continue;
                }
                // One row: caption, value label, input.
                FlowLayoutPanel row = new FlowLayoutPanel();
                row.AutoSize = true;
                row.WrapContents = false;
                row.Margin = new Padding(0);
                Label caption = new Label();
                caption.AutoSize = true;
                caption.Text = def.Caption + ":";
                row.Controls.Add(caption);
                // Only controls without a parent are placed in the new row, so designer-placed
                // ones are not moved.
                foreach (Control control in new Control[] { ParLabels[i], ParTextBoxes[i], ParComboBoxes[i] })
                {
                    if (control != null && control.Parent == null)
                    {
                        row.Controls.Add(control);
                    }
                }
                // def.Group must name a non-public GroupBox field of Form1. Otherwise GetField
                // yields null and the GetValue call throws.
                GroupBox groupBox = (GroupBox)typeof(Form1).GetField(def.Group, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
                // Rows go into the group's first child when that is a FlowLayoutPanel, so they
                // stack instead of overlapping at the group's origin.
                Control inner = groupBox.Controls.Count > 0 && groupBox.Controls[0] is FlowLayoutPanel ? groupBox.Controls[0] : groupBox;
                inner.Controls.Add(row);
            }
        }

        /// <summary>Returns the control in the field, creating it (named like the field) when the field is empty.</summary>
        private Control ParControl(string field, List<Control> created, Func<Control> create)
        {
            // The field named "label_", "textBox_" or "comboBox_" plus the parameter name must
            // exist on Form1. A created control is stored back in it, so code that names those
            // fields directly reaches it.
            FieldInfo fieldInfo = typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
            Control control = (Control)fieldInfo.GetValue(this);
            if (control == null)
            {
                control = create();
                control.Name = field;
                fieldInfo.SetValue(this, control);
                created.Add(control);
            }
            return control;
        }

        /// <summary>
        /// Attaches input handlers and must run after InitializeMeParComponents, because it reads
        /// ParTextBoxes.
        /// </summary>
        private void eventcommon()
        {
            for (int i = 0; i < ParTable.Length; i++)
            {
                if (ParTextBoxes[i] != null)
                {
                    // A copy per iteration, because a lambda capturing the for variable itself
                    // would see ParTable.Length by the time it fires.
                    int index = i;
                    ParTextBoxes[i].TextChanged += delegate { ParCheckInput(index); };
                    ParTextBoxes[i].KeyDown += delegate (object sender, KeyEventArgs e)
                    {
                        if (e.KeyCode == Keys.Enter)
                        {
                            // Stops the Enter key from reaching the text box; the input is only
                            // sent later, by mode 2.
                            e.SuppressKeyPress = true;
                        }
                    };
                }
            }
        }

        /// <summary>
        /// 0 read all settings (labels and inputs), 1 read back after a write (an input that fails
        /// its check keeps its text), 2 write the inputs that differ from the device, 4 read the
        /// monitor values, 8 check the inputs against the limits read by 9 (no device traffic),
        /// 9 read the limits after connecting, 10 compose meparData.
        /// A mode stops at the first failed exchange once the link is gone.
        /// </summary>
        private void PAR_Config(int mode)
        {
            // Uses only cached values, with no device traffic. The type letter is the first
            // character of the enum name, so a float of 25.5 at id 104, instance 1 gives
            // "104,1,F,25.5\r\n".
            if (mode == 10)
            {
                StringBuilder data = new StringBuilder();
                for (int i = 0; i < ParTable.Length; i++)
                {
                    ParDef def = ParTable[i];
                    if (def.Kind != ParKind.Monitor && def.Id != 0 && ParValues[i] != null)
                    {
                        data.Append(def.Id + "," + def.Instance + "," + def.Type.ToString()[0] + "," + ParValues[i] + "\r\n");
                    }
                }
                meparData = data.ToString();
                return;
            }
            if (mode == 9)
            {
                // Forgets every cached value and limit, so the next mode 2 sends every valid input
                // because none matches the cache.
                Array.Clear(ParValues, 0, ParValues.Length);
                Array.Clear(ParHasLimits, 0, ParHasLimits.Length);
            }
            for (int i = 0; i < ParTable.Length; i++)
            {
                ParDef def = ParTable[i];
                bool ok = true;
                // Mode 8 looks at every entry, monitor and id-0 ones included, and only recolours
                // text boxes.
                if (mode == 8)
                {
                    if (ParTextBoxes[i] != null)
                    {
                        ParCheckInput(i);
                    }
                    continue;
                }
                // Entries with id 0 never reach the device. Monitor entries are handled only in
                // mode 4, and all other entries only outside it.
                if (def.Id == 0 || (def.Kind == ParKind.Monitor) != (mode == 4))
                {
                    continue;
                }
                if (mode == 9)
                {
                    if (ParTextBoxes[i] != null)
                    {
                        // Limits are read only for entries with a text box; combo box and
                        // label-only entries keep ParHasLimits false.
                        ok = ParHasLimits[i] = MeParGetLimits(def.Id, def.Instance, out ParMin[i], out ParMax[i]);
                    }
                }
                else if (mode == 2)
                {
                    string value = ParInputValue(i);
                    // Sends only a valid input whose canonical text differs from the cache. A
                    // Private entry is sent only while Module1.PrivateParametersWritable is set.
                    if (value != null && value != ParValues[i] && (def.Kind != ParKind.Private || Module1.PrivateParametersWritable))
                    {
                        ok = ParWrite(def, value);
                        if (ok)
                        {
                            // The cache changes only on success, so a failed write is tried again
                            // on the next mode 2.
                            ParValues[i] = value;
                        }
                    }
                }
                else if (mode == 0 || mode == 1 || mode == 4)
                {
                    string value;
                    ok = ParRead(def, out value);
                    if (ok)
                    {
                        // Only mode 0 overwrites the inputs unconditionally. Modes 1 and 4 refill
                        // an input only while it shows the valid colour.
                        ParShow(i, value, mode == 0);
                    }
                }
                // A failed exchange is skipped while the link is up. The loop stops as soon as
                // Module1.DeviceConnected reports the link gone.
                if (!ok && !Module1.DeviceConnected)
                {
                    return;
                }
            }
            if (mode == 0 || mode == 1)
            {
                // Mirrors the hardware version and serial number, text and Tag, into the second
                // pair of labels.
                labelM_PAR_VER_HW_VERSION.Text = label_PAR_VER_HW_VERSION.Text;
                labelM_PAR_VER_HW_VERSION.Tag = label_PAR_VER_HW_VERSION.Tag;
                labelM_PAR_VER_HW_SERNR.Text = label_PAR_VER_HW_SERNR.Text;
                labelM_PAR_VER_HW_SERNR.Tag = label_PAR_VER_HW_SERNR.Tag;
            }
            if (mode == 4)
            {
                // Runs after the monitor values are cached.
                ServiceCom_UpdatePbcResxPins();
            }
        }

        private bool ParRead(ParDef def, out string value)
        {
            value = null;
            if (def.Type == ParType.Text)
            {
                return MeParGetText(def.Id, def.Instance, out value);
            }
            uint raw;
            if (!MeParGetRaw(def.Id, def.Instance, out raw))
            {
                return false;
            }
            // A Float's raw bits are reinterpreted and printed with "R" so the text parses back to
            // the same float. An Int is cast, so 0xFFFFFFFF shows as "-1".
            value = def.Type == ParType.Float ? ParFloat(raw).ToString("R", CultureInfo.InvariantCulture) : ((int)raw).ToString(CultureInfo.InvariantCulture);
            return true;
        }

        private bool ParWrite(ParDef def, string value)
        {
            switch (def.Type)
            {
                case ParType.Float:
                    // Sends the float's bit pattern, not a numeric conversion: "1" goes out as
                    // 0x3F800000.
                    return MeParSetRaw(def.Id, def.Instance, BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(value, CultureInfo.InvariantCulture)), 0));
                case ParType.Int:
                    // The cast keeps the two's-complement bits, so -1 is sent as 0xFFFFFFFF, the
                    // inverse of ParRead.
                    return MeParSetRaw(def.Id, def.Instance, (uint)int.Parse(value, CultureInfo.InvariantCulture));
                default:
                    return MeParSetText(def.Id, def.Instance, value);
            }
        }

        private static float ParFloat(uint raw)
        {
            // Reinterprets the 32 bits rather than converting the number: 0x3F800000 gives 1.0.
            return BitConverter.ToSingle(BitConverter.GetBytes(raw), 0);
        }

        /// <summary>Shows a device value in the label and, with fillInput or a valid input, in the input.</summary>
        private void ParShow(int i, string value, bool fillInput)
        {
            // The cache is updated before display, so later comparisons in mode 2 and ParNumber
            // see the new value.
            ParValues[i] = value;
            string text = value;
            ComboBox comboBox = ParComboBoxes[i];
            int index;
            // For a combo box the value is an item index. A non-numeric or out-of-range value
            // shows as raw text and leaves the selection unchanged.
            if (comboBox != null && int.TryParse(value, out index) && index >= 0 && index < comboBox.Items.Count)
            {
                text = comboBox.Items[index].ToString();
                comboBox.SelectedIndex = index;
            }
            if (ParLabels[i] != null)
            {
                ParLabels[i].Text = text;
                ParLabels[i].Tag = text;
            }
            TextBox textBox = ParTextBoxes[i];
            // A box shown in LightCoral keeps the user's text. The colour set by ParCheckInput
            // thus decides whether a read-back may overwrite it.
            if (textBox != null && (fillInput || textBox.BackColor == SystemColors.Window))
            {
                textBox.Text = value;
            }
        }

        /// <summary>The value text of the input, or null when it is empty, invalid or has no selection.</summary>
        private string ParInputValue(int i)
        {
            // A combo box takes precedence over a text box and yields its selected index as text.
            if (ParComboBoxes[i] != null)
            {
                return ParComboBoxes[i].SelectedIndex < 0 ? null : ParComboBoxes[i].SelectedIndex.ToString(CultureInfo.InvariantCulture);
            }
            // Null makes mode 2 skip the entry, so an empty or out-of-range input never reaches
            // the device.
            if (ParTextBoxes[i] == null || ParTextBoxes[i].Text.Length == 0 || !ParInputValid(i))
            {
                return null;
            }
            string text = ParTextBoxes[i].Text;
            switch (ParTable[i].Type)
            {
                case ParType.Float:
                    // Normalises the text to the form ParRead produces: "1,50" becomes "1.5". An
                    // unchanged value therefore compares equal to the cache.
                    return ParParseFloat(text).ToString("R", CultureInfo.InvariantCulture);
                case ParType.Int:
                    // Likewise "007" becomes "7".
                    return int.Parse(text, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                default:
                    return text;
            }
        }

        private static float ParParseFloat(string text)
        {
            // A comma is taken as the decimal point, so "2,5" parses as 2.5 in any culture.
            return float.Parse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>An empty input is valid; else it must parse and lie within the limits, once read.</summary>
        private bool ParInputValid(int i)
        {
            string text = ParTextBoxes[i].Text;
            if (text.Length == 0)
            {
                return true;
            }
            switch (ParTable[i].Type)
            {
                case ParType.Float:
                    float f;
                    if (!float.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                    {
                        return false;
                    }
                    // The limits are compared as floats after reinterpreting their stored bits.
                    return !ParHasLimits[i] || (f >= ParFloat(ParMin[i]) && f <= ParFloat(ParMax[i]));
                case ParType.Int:
                    int n;
                    if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                    {
                        return false;
                    }
                    // Limits are compared as signed ints, matching how ParRead shows Int values.
                    return !ParHasLimits[i] || (n >= (int)ParMin[i] && n <= (int)ParMax[i]);
                default:
                    // For a Text the limits bound the length in characters.
                    return !ParHasLimits[i] || (text.Length >= ParMin[i] && text.Length <= ParMax[i]);
            }
        }

        /// <summary>Window colour for a valid input, LightCoral for an unparsable or out-of-range one.</summary>
        private void ParCheckInput(int i)
        {
            Color color = ParInputValid(i) ? SystemColors.Window : Color.LightCoral;
            // The colour is assigned only on change, to avoid repainting on every keystroke.
            if (ParTextBoxes[i].BackColor != color)
            {
                ParTextBoxes[i].BackColor = color;
            }
        }

        /// <summary>
        /// A linear search that returns the first entry with that name, or -1.
        /// </summary>
        private int ParIndex(string name)
        {
            for (int i = 0; i < ParTable.Length; i++)
            {
                if (ParTable[i].Name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Writes a raw value without touching ParValues or the labels, and discards the result.
        /// </summary>
        private void PAR_Set(uint key, uint instance, int value)
        {
            MeParSetRaw(key, instance, (uint)value);
        }

        private void SetStateInfo()
        {
            if (!Module1.DeviceConnected)
            {
                return;
            }
            int status;
            // An unknown (null) cached value fails TryParse and leaves the status label as it was.
            if (int.TryParse(ParValues[ParIndex("DriverStatus")], out status))
            {
                label_DriverStatus.Text = status >= 0 && status < DeviceStatusTexts.Length ? DeviceStatusTexts[status] : label_DriverStatus.Text;
                label_DriverStatus.Tag = label_DriverStatus.Text;
            }
            int error;
            if (int.TryParse(ParValues[ParIndex("CurrentErrorNumber")], out error))
            {
                label_ErrorDescription.Text = GetErrorText(error);
            }
            // Copies the displayed label texts, so these show "?" until the monitor values have
            // been read.
            label_Bar_ObjectTemp1.Text = label_PAR_OBJ1_TEMPERATURE.Text + " °C";
            label_Bar_ObjectTemp2.Text = label_PAR_OBJ2_TEMPERATURE.Text + " °C";
            label_Bar_ActCurrent1.Text = label_PAR_TEC1_Act_I.Text + " A";
            label_Bar_ActCurrent2.Text = label_PAR_TEC2_Act_I.Text + " A";
            label_Bar_ActVoltage1.Text = label_PAR_TEC1_Act_U.Text + " V";
            label_Bar_ActVoltage2.Text = label_PAR_TEC2_Act_U.Text + " V";
            // Green while the object temperature is within the stability window around its target.
            label_Bar_ObjectTemp1.BackColor = ParInWindow("PAR_OBJ1_TEMPERATURE", "PAR_TEMP1_REGUL_NOM", "PAR_STABILITY_IND_TEMP1") ? Color.Lime : Color.Yellow;
            label_Bar_ObjectTemp2.BackColor = ParInWindow("PAR_OBJ2_TEMPERATURE", "PAR_TEMP2_REGUL_NOM", "PAR_STABILITY_IND_TEMP2") ? Color.Lime : Color.Yellow;
        }

        private bool ParInWindow(string actual, string target, string window)
        {
            double a, t, w;
            // All three values must be cached. For example, actual 25.3, target 25.0 and window
            // 0.5 give |0.3| ≤ 0.5, so the check is true.
            return ParNumber(actual, out a) && ParNumber(target, out t) && ParNumber(window, out w) && Math.Abs(a - t) <= w;
        }

        private bool ParNumber(string name, out double number)
        {
            number = 0;
            // Reads the cache, not the label, so a combo box parameter yields its index rather
            // than the item text.
            string value = ParValues[ParIndex(name)];
            return value != null && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        private void CalculateMonitorCHxActualOutputPower()
        {
            double u, i;
            // For example, 12.0 V and 2.5 A give "30.00 W". Either value unknown gives "?".
            label_MonitorCH1ActualOutputPower.Text = ParNumber("PAR_TEC1_Act_U", out u) && ParNumber("PAR_TEC1_Act_I", out i) ? (u * i).ToString("0.00", CultureInfo.InvariantCulture) + " W" : "?";
            label_MonitorCH2ActualOutputPower.Text = ParNumber("PAR_TEC2_Act_U", out u) && ParNumber("PAR_TEC2_Act_I", out i) ? (u * i).ToString("0.00", CultureInfo.InvariantCulture) + " W" : "?";
        }

        private void ImportIniConfig()
        {
            if (openFileDialog_Ini.ShowDialog() == DialogResult.OK)
            {
                string error = ImportIniFile(openFileDialog_Ini.FileName);
                if (error != null)
                {
                    MessageBox.Show(error, "Import Config", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void ExportIniConfig()
        {
            if (saveFileDialog_Ini.ShowDialog() == DialogResult.OK)
            {
                string error = ExportIniFile(saveFileDialog_Ini.FileName);
                if (error != null)
                {
                    MessageBox.Show(error, "Export Config", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>Puts the values of the file's [TEC_CONFIG] section into the inputs; returns null or the error text.</summary>
        private string ImportIniFile(string path)
        {
            try
            {
                bool found = false;
                bool inSection = false;
                foreach (string line in File.ReadAllLines(path))
                {
                    string trimmed = line.Trim();
                    // Any bracketed line switches sections; only the exact trimmed header
                    // "[TEC_CONFIG]" turns reading on.
                    if (trimmed.StartsWith("["))
                    {
                        inSection = trimmed == "[TEC_CONFIG]";
                        // An empty [TEC_CONFIG] section still counts as found.
                        found |= inSection;
                        continue;
                    }
                    // Splits at the first '=', so a Text value may itself contain '='.
                    int equals = line.IndexOf('=');
                    if (!inSection || equals < 0)
                    {
                        continue;
                    }
                    string name = line.Substring(0, equals).Trim();
                    string value = line.Substring(equals + 1);
                    int i = ParIndex(name);
                    // Skips unknown names and monitor values. Unless expert import is checked, it
                    // also skips any name that begins with one of the expert names.
                    if (i < 0 || ParTable[i].Kind == ParKind.Monitor
                        || (!checkBox_ImportExpertSettings.Checked && Array.Exists(ExpertTMeasNames, name.StartsWith)))
                    {
                        continue;
                    }
                    if (ParTable[i].Type == ParType.Text)
                    {
                        // Removes only the single space that ExportIniFile writes after '=',
                        // keeping a Text value's own leading and trailing spaces.
                        value = value.StartsWith(" ") ? value.Substring(1) : value;
                    }
                    else
                    {
                        value = value.Trim();
                    }
                    int index;
                    if (ParTextBoxes[i] != null)
                    {
                        // Only the input changes, and its TextChanged handler recolours it;
                        // nothing reaches the device until mode 2 runs.
                        ParTextBoxes[i].Text = value;
                    }
                    else if (ParComboBoxes[i] != null && int.TryParse(value, out index) && index >= 0 && index < ParComboBoxes[i].Items.Count)
                    {
                        // A combo box index that is non-numeric or out of range is ignored.
                        ParComboBoxes[i].SelectedIndex = index;
                    }
                }
                return found ? null : "No [TEC_CONFIG] section in " + path;
            }
            catch (Exception ex)
            {
                // File and parse errors come back as text, so both callers can report them as a
                // dialog or a TCP reply.
                return ex.Message;
            }
        }

        /// <summary>Writes the known device values of the settings; returns null or the error text.</summary>
        private string ExportIniFile(string path)
        {
            try
            {
                StringBuilder ini = new StringBuilder("[TEC_CONFIG]\r\n");
                for (int i = 0; i < ParTable.Length; i++)
                {
                    // Writes cached device values, not the inputs. A combo box parameter is
                    // written as its number, which ImportIniFile reads back as an index.
                    if (ParTable[i].Kind != ParKind.Monitor && ParValues[i] != null)
                    {
                        ini.Append(ParTable[i].Name + " = " + ParValues[i] + "\r\n");
                    }
                }
                File.WriteAllText(path, ini.ToString());
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private void TCPIF_ImportConfig(string[] Fields)
        {
            // Fields[1] holds the file path; a reply of "OK" means success, anything else is the
            // error text.
            string error = Fields.Length > 1 ? ImportIniFile(Fields[1]) : "Error: no file name";
            SeSoTCP_AddTxMessage(error ?? "OK");
        }

        private void TCPIF_ExportConfig(string[] Fields)
        {
            string error = Fields.Length > 1 ? ExportIniFile(Fields[1]) : "Error: no file name";
            SeSoTCP_AddTxMessage(error ?? "OK");
        }

        /// <summary>Answers the device value (as the table's type, an int for an id not in the table) or "Error: n".</summary>
        private void SeSoTCP_ReadMeComPar(int id, int instance)
        {
            string value = null;
            bool ok = false;
            if (Module1.DeviceConnected)
            {
                // A table entry with the same id and instance decides how the value is formatted;
                // otherwise the raw value is read as an int.
                int i = Array.FindIndex(ParTable, def => def.Id == (uint)id && def.Instance == (uint)instance);
                if (i >= 0)
                {
                    ok = ParRead(ParTable[i], out value);
                }
                else
                {
                    uint raw;
                    ok = MeParGetRaw((uint)id, (uint)instance, out raw);
                    // The value is formatted even after a failed read, but it is sent only when ok
                    // is true.
                    value = ((int)raw).ToString(CultureInfo.InvariantCulture);
                }
            }
            // While disconnected the reply is "Error: 0"; otherwise it carries MeLastError.
            SeSoTCP_AddTxMessage(ok ? value : "Error: " + (Module1.DeviceConnected ? MeLastError : 0));
        }
    }
}
