/*
 * Dialog for choosing a time axis range, either the global one or a separate local one, shown
 * against the span of the loaded data. Callers set the properties before showing it, and the Load
 * handler copies the fields into the date pickers. From then on, each picker's ValueChanged
 * handler writes its value back into the matching field, which the properties return after the
 * dialog closes. The min and max buttons fill a picker from the available span through that same
 * ValueChanged path. On OK only the global pair is written to Global.GlobalTimeRange, while the
 * mode and local pair are read by the caller through the properties.
 */
namespace JalleRel.Anavise
{
    internal partial class TimeAxisEditForm : System.Windows.Forms.Form
    {
        #region Variables
        // Private //
        private bool _useGlobalTimeRange;
        /// <summary>
        /// The range fields are written both by the property setters and by the picker handlers, so
        /// after Load they follow the pickers.
        /// </summary>
        private System.DateTime _minLocal;
        private System.DateTime _maxLocal;
        private System.DateTime _minGlobal;
        private System.DateTime _maxGlobal;
        /// <summary>
        /// The available span is shown in the top label and used by the min and max buttons; the
        /// dialog never changes it.
        /// </summary>
        private System.DateTime _minAvailable;
        private System.DateTime _maxAvailable;
        #endregion

        #region Constructor
        public TimeAxisEditForm()
            : base()
        {
            InitializeComponent();
            // Matches the designer defaults, where the global radio button starts checked and the
            // local controls start disabled.
            _useGlobalTimeRange = true;
        }
        #endregion

        #region Instance Properties
        public bool UseGlobalTimeRange
        {
            get { return _useGlobalTimeRange; }
            // Checking a radio button fires its CheckedChanged handler, which sets the field again
            // and switches which picker pair and buttons are enabled.
            set
            {
                _useGlobalTimeRange = value;
                if (value) radioButtonGlobal.Checked = true;
                else radioButtonLocal.Checked = true;
            }
        }

        /// <summary>
        /// Set this before showing the dialog; after it closes, it holds the last value from the
        /// local minimum picker.
        /// </summary>
        public System.DateTime LocalMin
        {
            get { return _minLocal; }
            set { _minLocal = value; }
        }

        public System.DateTime LocalMax
        {
            get { return _maxLocal; }
            set { _maxLocal = value; }
        }

        public System.DateTime GlobalMin
        {
            get { return _minGlobal; }
            set { _minGlobal = value; }
        }

        public System.DateTime GlobalMax
        {
            get { return _maxGlobal; }
            set { _maxGlobal = value; }
        }

        public System.DateTime AvailableMin
        {
            get { return _minAvailable; }
            set { _minAvailable = value; }
        }

        public System.DateTime AvailableMax
        {
            get { return _maxAvailable; }
            set { _maxAvailable = value; }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Enables the global controls and disables the local ones, or the reverse, decided only by
        /// radioButtonGlobal.Checked.
        /// </summary>
        private void radioButtonGlobal_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonGlobal.Checked) {
                _useGlobalTimeRange = true;
                dateTimePickerGlobalMin.Enabled = true;
                dateTimePickerGlobalMax.Enabled = true;
                buttonGlobalMin.Enabled = true;
                buttonGlobalMax.Enabled = true;
                dateTimePickerLocalMin.Enabled = false;
                dateTimePickerLocalMax.Enabled = false;
                buttonLocalMin.Enabled = false;
                buttonLocalMax.Enabled = false;
            } else {
                _useGlobalTimeRange = false;
                dateTimePickerGlobalMin.Enabled = false;
                dateTimePickerGlobalMax.Enabled = false;
                buttonGlobalMin.Enabled = false;
                buttonGlobalMax.Enabled = false;
                dateTimePickerLocalMin.Enabled = true;
                dateTimePickerLocalMax.Enabled = true;
                buttonLocalMin.Enabled = true;
                buttonLocalMax.Enabled = true;
            }
        }

        /// <summary>
        /// This handler also tests radioButtonGlobal, so whichever of the two handlers fires, the
        /// resulting state is the same.
        /// </summary>
        private void radioButtonLocal_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonGlobal.Checked) {
                _useGlobalTimeRange = true;
                dateTimePickerGlobalMin.Enabled = true;
                dateTimePickerGlobalMax.Enabled = true;
                buttonGlobalMin.Enabled = true;
                buttonGlobalMax.Enabled = true;
                dateTimePickerLocalMin.Enabled = false;
                dateTimePickerLocalMax.Enabled = false;
                buttonLocalMin.Enabled = false;
                buttonLocalMax.Enabled = false;
            } else {
                _useGlobalTimeRange = false;
                dateTimePickerGlobalMin.Enabled = false;
                dateTimePickerGlobalMax.Enabled = false;
                buttonGlobalMin.Enabled = false;
                buttonGlobalMax.Enabled = false;
                dateTimePickerLocalMin.Enabled = true;
                dateTimePickerLocalMax.Enabled = true;
                buttonLocalMin.Enabled = true;
                buttonLocalMax.Enabled = true;
            }
        }

        private void TimeAxisEditForm_Load(object sender, System.EventArgs e)
        {
            // Assigning Value throws ArgumentOutOfRangeException for dates outside the picker's
            // MinDate and MaxDate, so the fields must hold real dates before the form loads,
            // because a default DateTime lies below the picker's lowest allowed date. Each
            // assignment also fires ValueChanged, which writes the value back to its field.
            dateTimePickerGlobalMin.Value = _minGlobal;
            dateTimePickerGlobalMax.Value = _maxGlobal;
            dateTimePickerLocalMin.Value = _minLocal;
            dateTimePickerLocalMax.Value = _maxLocal;
            // Both dates are formatted with the current culture's default DateTime format.
            labelAvailable.Text = string.Format("Der aktuelle Datensatz umfasst den Zeitraum von \"{0}\" bis \"{1}\".", _minAvailable, _maxAvailable);
        }

        private void dateTimePickerGlobalMin_ValueChanged(object sender, System.EventArgs e)
        {
            _minGlobal = dateTimePickerGlobalMin.Value;
        }

        private void dateTimePickerGlobalMax_ValueChanged(object sender, System.EventArgs e)
        {
            _maxGlobal = dateTimePickerGlobalMax.Value;
        }

        private void dateTimePickerLocalMin_ValueChanged(object sender, System.EventArgs e)
        {
            _minLocal = dateTimePickerLocalMin.Value;
        }

        private void dateTimePickerLocalMax_ValueChanged(object sender, System.EventArgs e)
        {
            _maxLocal = dateTimePickerLocalMax.Value;
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // This runs in both modes and applies only the global pair; the button's DialogResult
            // of OK then closes the dialog.
            Global.GlobalTimeRange = new NationalInstruments.UI.Range(_minGlobal, _maxGlobal);
        }

        private void buttonGlobalMin_Click(object sender, System.EventArgs e)
        {
            // Goes through ValueChanged, so _minGlobal also becomes the available minimum; the
            // other three buttons work the same way for their pickers.
            dateTimePickerGlobalMin.Value = _minAvailable;
        }

        private void buttonGlobalMax_Click(object sender, System.EventArgs e)
        {
            dateTimePickerGlobalMax.Value = _maxAvailable;
        }

        private void buttonLocalMin_Click(object sender, System.EventArgs e)
        {
            dateTimePickerLocalMin.Value = _minAvailable;
        }

        private void buttonLocalMax_Click(object sender, System.EventArgs e)
        {
            dateTimePickerLocalMax.Value = _maxAvailable;
        }

        #endregion
    }
}
