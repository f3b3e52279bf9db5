using System.Globalization;
using System.Windows.Forms;

namespace JalleRel.Anavise
{
    /// <summary>
    /// Edits the AxisConfig of one y axis: its label, minimum and maximum, major and minor
    /// interval, each fixed or automatic. OK writes the values back; an automatic value is written
    /// as NaN. The caller applies the AxisConfig to the axis.
    /// </summary>
    internal partial class AnalogAxisEditForm : Form
    {
        #region Variables
        private AnalogGraphForm.AxisConfig _axisConfig;
        #endregion

        #region Constructor
        public AnalogAxisEditForm(AnalogGraphForm.AxisConfig axisConfig)
            : base()
        {
            InitializeComponent();
            _axisConfig = axisConfig;

            // A value not yet fixed shows what the axis uses now.
            textBoxLabel.Text = axisConfig.Label;
            ShowValue(checkBoxMinAuto, textBoxMin, axisConfig.MinAuto, axisConfig.Min, axisConfig.YAxis.Range.Minimum);
            ShowValue(checkBoxMaxAuto, textBoxMax, axisConfig.MaxAuto, axisConfig.Max, axisConfig.YAxis.Range.Maximum);
            ShowValue(checkBoxMajorAuto, textBoxMajor, axisConfig.MajorIntervalAuto, axisConfig.MajorInterval, axisConfig.YAxis.MajorDivisions.Interval);
            ShowValue(checkBoxMinorAuto, textBoxMinor, axisConfig.MinorIntervalAuto, axisConfig.MinorInterval, axisConfig.YAxis.MinorDivisions.Interval);
        }
        #endregion

        private static void ShowValue(CheckBox auto, TextBox box, bool isAuto, double value, double current)
        {
            auto.Checked = isAuto;
            box.Enabled = !isAuto;
            box.Text = (double.IsNaN(value) ? current : value).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// NaN for an automatic value; false when a fixed entry is not a number.
        /// </summary>
        private static bool Read(CheckBox auto, TextBox box, out double value)
        {
            value = double.NaN;
            return auto.Checked || double.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        #region Event Handlers
        private void checkBoxAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxMin.Enabled = !checkBoxMinAuto.Checked;
            textBoxMax.Enabled = !checkBoxMaxAuto.Checked;
            textBoxMajor.Enabled = !checkBoxMajorAuto.Checked;
            textBoxMinor.Enabled = !checkBoxMinorAuto.Checked;
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            double min, max, major, minor;
            if (!(Read(checkBoxMinAuto, textBoxMin, out min) && Read(checkBoxMaxAuto, textBoxMax, out max)
                && Read(checkBoxMajorAuto, textBoxMajor, out major) && Read(checkBoxMinorAuto, textBoxMinor, out minor)))
            {
                MessageBox.Show("Der eingegebene Wert ist ungültig.\nGeben Sie Grenzen und Intervalle als Dezimalzahl ein.\n\nBeispiel: " + string.Format("{0:0.00}", 2.5f), "Eingabe ungültig", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The dialog stays open.
                return;
            }
            _axisConfig.Label = textBoxLabel.Text;
            _axisConfig.MinAuto = checkBoxMinAuto.Checked;
            _axisConfig.Min = min;
            _axisConfig.MaxAuto = checkBoxMaxAuto.Checked;
            _axisConfig.Max = max;
            _axisConfig.MajorIntervalAuto = checkBoxMajorAuto.Checked;
            _axisConfig.MajorInterval = major;
            _axisConfig.MinorIntervalAuto = checkBoxMinorAuto.Checked;
            _axisConfig.MinorInterval = minor;
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
