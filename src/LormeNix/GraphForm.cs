/*
 * Edits the show/hide state and color of four graph series (reference, test, discharge and LCRC)
 * held in a GraphData object, as a dialog that reports OK or Cancel through DialogResult. The
 * caller replaces GraphData and DischargeLicense after construction and before the form loads,
 * because the Load handler reads both. Load binds each combo box to a two-entry caption/value list
 * and copies the current settings into the controls. Color buttons write a picked color straight
 * into GraphData, while show/hide choices reach GraphData only through the OK handler. Cancel only
 * sets DialogResult, so colors chosen before cancelling remain in GraphData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data;
using LormeNix.Properties;

namespace LormeNix
{
    /// <summary>
    /// Graph parameter input form
    /// </summary>
    public partial class GraphForm : Form
    {
        #region Properties
        /// <summary>
        /// Dialog data for graph
        /// </summary>
        public GraphData GraphData { get; set; }
        /// <summary>
        /// Discharge license condition 
        /// </summary>
        public DataBase.OFF_ON_SWITCH DischargeLicense { get; set; }
        #endregion

        #region Instance variable
        /// <summary>
        /// Representative waveform Show/Hide settings dialog item list
        /// </summary>
        protected List<KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>> ReferenceWaveformShowHideSwitchList;
        /// <summary>
        /// Test waveform Show/Hide settings dialog item list
        /// </summary>
        protected List<KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>> TestWaveformShowHideSwitchList;
        /// <summary>
        /// Discharge waveform Show/Hide settings dialog item list
        /// </summary>
        protected List<KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>> DischargeWaveformShowHideSwitchList;
        /// <summary>
        /// LCRC Show/Hide settings dialog item list
        /// </summary>
        protected List<KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>> LcrcShowHideSwitchList;
        #endregion

        #region Constructor,Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public GraphForm()
        {
            // Creates the designer controls first, so the combo boxes and buttons exist before
            // Load binds and fills them.
            InitializeComponent();

            // Defaults used if the caller assigns nothing; with the license left OFF, Load
            // disables the discharge group.
            this.GraphData = new GraphData();
            this.DischargeLicense = DataBase.OFF_ON_SWITCH.OFF;

            // The lists stay null until Load builds them, because their captions come from
            // Resources only at that point.
            this.ReferenceWaveformShowHideSwitchList = null;
            this.TestWaveformShowHideSwitchList = null;
            this.DischargeWaveformShowHideSwitchList = null;
            this.LcrcShowHideSwitchList = null;
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Load event
        /// </summary>
        private void GraphForm_Load(object sender, EventArgs e)
        {
            // Each entry pairs a display caption with its enum value, for example
            // (Resources.GraphCaptionHide, HIDE). The combo box shows Key and returns Value as
            // SelectedValue.
            this.ReferenceWaveformShowHideSwitchList = new List<KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>>() {
                new KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>(Resources.GraphCaptionShow, GraphData.SHOW_HIDE_SWITCH.SHOW),
                new KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>(Resources.GraphCaptionHide, GraphData.SHOW_HIDE_SWITCH.HIDE),
                };
            // Each combo box gets its own list copy. Combo boxes bound to one shared list instance
            // share a position through the form's BindingContext, so picking in one would change
            // all four.
            this.TestWaveformShowHideSwitchList = new List<KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>>(this.ReferenceWaveformShowHideSwitchList);
            this.DischargeWaveformShowHideSwitchList = new List<KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>>(this.ReferenceWaveformShowHideSwitchList);
            this.LcrcShowHideSwitchList = new List<KeyValuePair<string, GraphData.SHOW_HIDE_SWITCH>>(this.ReferenceWaveformShowHideSwitchList);

            // DropDownList stops free text entry, so the user can only choose one of the bound
            // entries.
            this.referenceWaveformShowComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.referenceWaveformShowComboBox.Items.Clear();
            // DisplayMember and ValueMember name the KeyValuePair properties, so the member
            // strings must stay "Key" and "Value".
            this.referenceWaveformShowComboBox.DataSource = this.ReferenceWaveformShowHideSwitchList;
            this.referenceWaveformShowComboBox.DisplayMember = "Key";
            this.referenceWaveformShowComboBox.ValueMember = "Value";

            this.testWaveformShowComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.testWaveformShowComboBox.Items.Clear();
            this.testWaveformShowComboBox.DataSource = this.TestWaveformShowHideSwitchList;
            this.testWaveformShowComboBox.DisplayMember = "Key";
            this.testWaveformShowComboBox.ValueMember = "Value";

            this.dischargeWaveformShowComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dischargeWaveformShowComboBox.Items.Clear();
            this.dischargeWaveformShowComboBox.DataSource = this.DischargeWaveformShowHideSwitchList;
            this.dischargeWaveformShowComboBox.DisplayMember = "Key";
            this.dischargeWaveformShowComboBox.ValueMember = "Value";

            this.lcrcShowComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lcrcShowComboBox.Items.Clear();
            this.lcrcShowComboBox.DataSource = this.LcrcShowHideSwitchList;
            this.lcrcShowComboBox.DisplayMember = "Key";
            this.lcrcShowComboBox.ValueMember = "Value";

            #region Show/Hide
            // SelectedValue selects the entry whose Value matches. A DataShow of HIDE therefore
            // shows the Hide caption. Binding must happen before this step so there are entries to
            // match.
            this.referenceWaveformShowComboBox.SelectedValue = this.GraphData.ReferenceSetting.DataShow;
            this.referenceWaveformColorButton.BackColor = this.GraphData.ReferenceSetting.DataColor;

            this.testWaveformShowComboBox.SelectedValue = this.GraphData.TestSetting.DataShow;
            this.testWaveformColorButton.BackColor = this.GraphData.TestSetting.DataColor;

            this.dischargeWaveformShowComboBox.SelectedValue = this.GraphData.DischargeSetting.DataShow;
            this.dischargeWaveformColorButton.BackColor = this.GraphData.DischargeSetting.DataColor;

            this.lcrcShowComboBox.SelectedValue = this.GraphData.LcrcSetting.DataShow;
            this.lcrcColorButton.BackColor = this.GraphData.LcrcSetting.DataColor;
            #endregion

            // Disable discharge settings when license is off
            if (this.DischargeLicense == DataBase.OFF_ON_SWITCH.OFF)
            {
                // The group and its controls are greyed out, but the discharge combo still holds
                // its loaded value. OK writes that value back unchanged.
                this.dischargeWaveformGroupBox.Enabled = false;
            }
        }
        /// <summary>
        /// FormClosing event
        /// </summary>
        private void GraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// OK button Click event
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            #region Show/Hide
            // The casts unbox SelectedValue back to the enum, and each one relies on the combo box
            // having been bound in Load.
            this.GraphData.ReferenceSetting.DataShow = ((GraphData.SHOW_HIDE_SWITCH)this.referenceWaveformShowComboBox.SelectedValue);
            this.GraphData.TestSetting.DataShow = ((GraphData.SHOW_HIDE_SWITCH)this.testWaveformShowComboBox.SelectedValue);
            this.GraphData.DischargeSetting.DataShow = ((GraphData.SHOW_HIDE_SWITCH)this.dischargeWaveformShowComboBox.SelectedValue);
            this.GraphData.LcrcSetting.DataShow = ((GraphData.SHOW_HIDE_SWITCH)this.lcrcShowComboBox.SelectedValue);
            #endregion

            // Assigning DialogResult closes a form shown with ShowDialog and returns this value to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Cancel button Click event
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Only the result is set here, and no earlier color change is rolled back.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Color button Click event
        /// </summary>
        private void ColorButton_Click(object sender, EventArgs e)
        {
            // The dialog starts on the series' current color, and the same sender tests then pick
            // which setting to update.
            ColorDialog dialog = new ColorDialog();
            // Initializes selected color
            if (sender == this.referenceWaveformColorButton)
            {
                dialog.Color = this.GraphData.ReferenceSetting.DataColor;
            }
            else if (sender == this.testWaveformColorButton)
            {
                dialog.Color = this.GraphData.TestSetting.DataColor;
            }
            else if (sender == this.dischargeWaveformColorButton)
            {
                dialog.Color = this.GraphData.DischargeSetting.DataColor;
            }
            else
            {
                dialog.Color = this.GraphData.LcrcSetting.DataColor;
            }

            // If the user dismisses the color dialog, the method returns and both GraphData and
            // the button color stay as they were.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Color Set up
            if (sender == this.referenceWaveformColorButton)
            {
                // The chosen color goes into GraphData at once, and the button background is
                // refreshed from it to preview the new color. Any sender other than the first
                // three buttons is treated as the LCRC button.
                this.GraphData.ReferenceSetting.DataColor = dialog.Color;
                this.referenceWaveformColorButton.BackColor = this.GraphData.ReferenceSetting.DataColor;
            }
            else if (sender == this.testWaveformColorButton)
            {
                this.GraphData.TestSetting.DataColor = dialog.Color;
                this.testWaveformColorButton.BackColor = this.GraphData.TestSetting.DataColor;
            }
            else if (sender == this.dischargeWaveformColorButton)
            {
                this.GraphData.DischargeSetting.DataColor = dialog.Color;
                this.dischargeWaveformColorButton.BackColor = this.GraphData.DischargeSetting.DataColor;
            }
            else
            {
                this.GraphData.LcrcSetting.DataColor = dialog.Color;
                this.lcrcColorButton.BackColor = this.GraphData.LcrcSetting.DataColor;
            }
        }
        #endregion
    }
}
