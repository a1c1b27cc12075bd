/*
 * Configures a VE510 rule through two radio-style choices, alarm on any metadata or alarm only on
 * metadata containing a typed text, plus a MaskControl loaded from the plugin's rule mask.
 * Initialize builds a PluginXml from the init string, fills the mask control, and loads three
 * state keys with defaults. Save clears the state, writes those keys and the mask under "Rule",
 * and returns the state, so Initialize must come first. Every edit goes through MakeDirty, which
 * marks the page dirty and enables the text box only for the match option.
 */
using Core.Utilities;
using DevExpress.XtraEditors;
using PluginInterface;
using Seer.Internationalization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Configure_Intel_VE510
{
    public class RuleConf : UserControl, IPlugin
    {
        /// <summary>
        /// Holds the two CheckEdits as a group, with values 0 for rdoAll and 1 for rdoMatch.
        /// </summary>
        private RadioButtonGroup _alarmType = new RadioButtonGroup();

        private bool m_bDirty;
        private MaskControl m_maskControl;

        private PluginXml m_plugin = null;
        GroupControl gbAlarmType;
        CheckEdit rdoAll;
        CheckEdit rdoMatch;
        TextEdit txtMetaData;
        private Container components = null;

        public RuleConf()
        {
            InitializeComponent();
            InitializeView();
            Dirty = false;
        }

        private void InitializeView()
        {
            gbAlarmType.Text = Translator.GetString(ResourceID.T_3019);
            rdoAll.Text = Translator.GetString(ResourceID.T_VE510_AlarmOnAnyMetadata);
            rdoMatch.Text = Translator.GetString(ResourceID.T_VE510_AlarmOnAnyMatch);
            _alarmType.AddButton(rdoAll, 0);
            _alarmType.AddButton(rdoMatch, 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbAlarmType = new DevExpress.XtraEditors.GroupControl();
            this.rdoAll = new DevExpress.XtraEditors.CheckEdit();
            this.rdoMatch = new DevExpress.XtraEditors.CheckEdit();
            this.txtMetaData = new DevExpress.XtraEditors.TextEdit();
            this.gbAlarmType.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAlarmType
            // 
            this.gbAlarmType.Controls.Add(this.txtMetaData);
            this.gbAlarmType.Controls.Add(this.rdoAll);
            this.gbAlarmType.Controls.Add(this.rdoMatch);
            this.gbAlarmType.Location = new System.Drawing.Point(12, 13);
            this.gbAlarmType.Name = "gbAlarmType";
            this.gbAlarmType.Size = new System.Drawing.Size(294, 100);
            this.gbAlarmType.TabIndex = 10;
            this.gbAlarmType.TabStop = false;
            this.gbAlarmType.Text = "Alarm Type";
            // 
            // rdoAll
            // 
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(6, 23);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoAll.Size = new System.Drawing.Size(251, 17);
            this.rdoAll.TabIndex = 0;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "Alarm on any metadata";
            this.rdoAll.CheckedChanged += new System.EventHandler(this.MakeDirty);
            // 
            // rdoMatch
            // 
            this.rdoMatch.Location = new System.Drawing.Point(6, 46);
            this.rdoMatch.Name = "rdoMatch";
            this.rdoMatch.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoMatch.Size = new System.Drawing.Size(251, 17);
            this.rdoMatch.TabIndex = 1;
            this.rdoMatch.Text = "Alarm on metadata that contains:";
            this.rdoMatch.CheckedChanged += new System.EventHandler(this.MakeDirty);
            // 
            // txtMetaData
            // 
            this.txtMetaData.Enabled = false;
            this.txtMetaData.Location = new System.Drawing.Point(25, 69);
            this.txtMetaData.Name = "txtMetaData";
            this.txtMetaData.Properties.MaxLength = 80;
            this.txtMetaData.Size = new System.Drawing.Size(251, 20);
            this.txtMetaData.TabIndex = 2;
            this.txtMetaData.TextChanged += new System.EventHandler(this.MakeDirty);
            // 
            // RuleConf
            // 
            this.Controls.Add(this.gbAlarmType);
            this.Name = "RuleConf";
            this.Size = new System.Drawing.Size(324, 134);
            this.gbAlarmType.ResumeLayout(false);
            this.gbAlarmType.PerformLayout();
            this.ResumeLayout(false);

        }

        public event DirtyChangedDelegate DirtyChanged;

        #region IPlugin Members

        void IPlugin.Dispose()
        {
            // no additional stuff to dispose here
        }

        public void Initialize(string sInit)
        {
            m_plugin = new PluginXml(sInit);

            m_maskControl = new MaskControl();
            m_maskControl.Name = "Rule";

            MaskStruct maskStruct;
            m_plugin.GetRuleMask(out maskStruct);

            // The fourth argument depends on whether the plugin reports IsSearch.
            m_maskControl.Initialize(ref maskStruct, m_plugin.GetBgImage(), null,
                (m_plugin.IsSearch) ? 4 : 3, MaskControl.FENCES_AND_MASKS);
            m_maskControl.FillMask();

            // bool.Parse throws a FormatException on any stored value other than true or false,
            // ignoring case. The defaults are any=true, match=false and empty text.
            rdoAll.Checked = bool.Parse(m_plugin.GetStateDefault("AlarmOnAny", "true"));
            rdoMatch.Checked = bool.Parse(m_plugin.GetStateDefault("AlarmOnMatch", "false"));
            txtMetaData.Text = m_plugin.GetStateDefault("MetadataToMatch", String.Empty);

            // The assignments above fire CheckedChanged and TextChanged, and therefore MakeDirty.
            // That handler sets Dirty and syncs txtMetaData.Enabled, so the dirty flag is reset
            // here to leave a freshly loaded page clean.
            Dirty = false;
        }

        public string Save()
        {
            m_plugin.ClearState();

            m_plugin.SetState("AlarmOnAny", rdoAll.Checked.ToString());
            m_plugin.SetState("AlarmOnMatch", rdoMatch.Checked.ToString());
            // The text is kept only for the match option. For example, with rdoAll checked and
            // "abc" typed, MetadataToMatch is saved as an empty string.
            m_plugin.SetState("MetadataToMatch", (rdoMatch.Checked ? txtMetaData.Text : String.Empty));

            MaskStruct maskStruct = m_maskControl.GetMask();
            m_plugin.SetMask("Rule", ref maskStruct);

            Dirty = false;

            return m_plugin.GetState();
        }

        public UserControl MainInterface
        {
            get { return this; }
        }

        public bool IsValid
        {
            get { return (true); }
        }

        public bool Dirty
        {
            get { return (m_bDirty); }
            set
            {
                // The event is raised only on an actual change, so repeated assignments of the
                // same value do not fire it again.
                if (m_bDirty != value)
                {
                    m_bDirty = value;
                    if (DirtyChanged != null)
                        DirtyChanged(value);
                }
            }
        }

        public PluginXml PluginXml
        {
            get { return (m_plugin); }
        }

        #endregion IPlugin Members

        private void MakeDirty(object sender, System.EventArgs e)
        {
            Dirty = true;
            // Runs on every radio or text change, keeping the text box editable only while
            // rdoMatch is checked.
            txtMetaData.Enabled = rdoMatch.Checked;
        }
    }
}
