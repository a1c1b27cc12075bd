/*
 * Shows a Windows Forms page that only displays a translated message saying VE510 needs no
 * configuration, and keeps no settings of its own. Initialize wraps the init string in a
 * PluginXml, and Save clears that object's state before returning it. Save therefore needs
 * Initialize to have run first, since plugin stays null until then. Dirty always reads false,
 * IsValid always reads true, and setting Dirty to true does nothing except raise DirtyChanged.
 */
using Seer.Internationalization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Configure_Intel_VE510
{
    public class AlgorithmConf : UserControl, PluginInterface.IPlugin
    {
        private Container components = null;
        private Label label1;
        private PluginInterface.PluginXml plugin = null;

        public AlgorithmConf()
        {
            InitializeComponent();
            InitializeView();
        }

        private void InitializeView()
        {
            try
            {
                // The resource text has "%1" replaced by the device name. Any exception is
                // swallowed, which leaves the designer's default English text in place.
                label1.Text = Translator.GetString(ResourceID.T_2811).Replace("%1", "VE510");
            }
            catch { }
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
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(552, 56);
            this.label1.TabIndex = 1;
            this.label1.Text = "The VE510 does not require any configuration.";
            this.Controls.Add(this.label1);
            this.Name = "AlgorithmConf";
            this.Size = new System.Drawing.Size(611, 91);
            this.ResumeLayout(false);
        }

        public event PluginInterface.DirtyChangedDelegate DirtyChanged;

        #region IPlugin Members

        void PluginInterface.IPlugin.Dispose()
        {
            // no additional stuff to dispose here
        }

        public void Initialize(string sInit)
        {
            plugin = new PluginInterface.PluginXml(sInit);
        }

        public string Save()
        {
            // ClearState runs before GetState, and nothing is written between them, so only what
            // remains after clearing is returned.
            plugin.ClearState();
            return plugin.GetState();
        }

        public UserControl MainInterface
        {
            get { return this; }
        }

        public bool IsValid
        {
            get { return true; }
        }

        public bool Dirty
        {
            get { return false; }
            // No flag is stored, so every assignment of true raises DirtyChanged again, while
            // false is ignored.
            set
            {
                if (value)
                {
                    if (DirtyChanged != null)
                        DirtyChanged(value);
                }
            }
        }

        public PluginInterface.PluginXml PluginXml
        {
            get { return plugin; }
        }

        #endregion IPlugin Members

        /// <summary>
        /// Relays a child's dirty value to DirtyChanged listeners, if any.
        /// </summary>
        private void ChildDirtyChanged(bool bNewValue)
        {
            if (DirtyChanged != null)
                DirtyChanged(bNewValue);
        }
    }
}
