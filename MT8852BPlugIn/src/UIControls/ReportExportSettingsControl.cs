#region Using directives

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

using MT8852BPlugIn.Script;

using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
#endregion

namespace MT8852BPlugIn.UIControls
{
    #region ReportExportSettingsControl

    /// <summary>
    /// Provide controls for auto report control settings.
    /// </summary>
    public class ReportExportSettingsControl : UserControl, IExportSettings
    {
        #region Fields
        /// <summary>
        /// Designer components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Panel holding the tree view.
        /// </summary>
        private System.Windows.Forms.Panel ReportExportSettingsPanel;

        /// <summary>
        /// Tree view of the report export settings.
        /// </summary>
        private System.Windows.Forms.TreeView ReportExportSettingsTreeView;

        /// <summary>
        /// Configured.
        /// </summary>
        private bool configured = false;

        /// <summary>
        /// Title text.
        /// </summary>
        private string titleText;

        /// <summary>
        /// Script settings collection.
        /// </summary>
        private Dictionary<string, IScriptCSVReportExportSettings> exportSettings;

        /// <summary>
        /// Custom data.
        /// </summary>
        private object customData;

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportExportSettingsPanel = new System.Windows.Forms.Panel();
            this.ReportExportSettingsTreeView = new System.Windows.Forms.TreeView();
            this.ReportExportSettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportExportSettingsPanel
            // 
            this.ReportExportSettingsPanel.Controls.Add(this.ReportExportSettingsTreeView);
            this.ReportExportSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportExportSettingsPanel.Location = new System.Drawing.Point(0, 0);
            this.ReportExportSettingsPanel.Name = "ReportExportSettingsPanel";
            this.ReportExportSettingsPanel.Size = new System.Drawing.Size(425, 200);
            this.ReportExportSettingsPanel.TabIndex = 0;
            // 
            // ReportExportSettingsTreeView
            // 
            this.ReportExportSettingsTreeView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ReportExportSettingsTreeView.CheckBoxes = true;
            this.ReportExportSettingsTreeView.Location = new System.Drawing.Point(25, 23);
            this.ReportExportSettingsTreeView.Name = "ReportExportSettingsTreeView";
            this.ReportExportSettingsTreeView.Size = new System.Drawing.Size(375, 155);
            this.ReportExportSettingsTreeView.TabIndex = 0;
            // 
            // ReportExportSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.ReportExportSettingsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ReportExportSettingsControl";
            this.Size = new System.Drawing.Size(425, 200);
            this.ReportExportSettingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ReportExportSettingsControl class.
        /// </summary>
        /// <param name="titleText">The title text.</param>
        /// <param name="exportSettings">Script settings collection.</param>
        public ReportExportSettingsControl(string titleText, Dictionary<string, IScriptCSVReportExportSettings> exportSettings)
        {
            this.InitializeComponent();

            this.titleText = titleText;
            this.customData = null;
            this.exportSettings = exportSettings;

            this.Configure();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets title text.
        /// </summary>
        public string Title
        {
            get { return (this.titleText); }
        }

        /// <summary>
        /// Gets user control.
        /// </summary>
        public UserControl UserControl
        {
            // Returns null until Configure has filled the tree without error, so the host gets no
            // control for settings that could not be shown.
            get
            {
                // If the control is configured, return the user control.
                if (this.configured)
                {
                    return (this);
                }

                return (null);
            }
        }

        /// <summary>
        /// Gets or Sets user data.
        /// </summary>
        public object UserData
        {
            get { return (this.customData); }
            set { this.customData = value; }
        }

        /// <summary>
        /// Gets or sets settings.
        /// </summary>
        public object Settings
        {
            // Every read rebuilds the settings from the tree and replaces the stored collection. A
            // failed read returns null.
            get { return (this.Read()); }

            set
            {
                // A value that is not this dictionary type becomes null. Configure then does
                // nothing, and the old tree and configured flag stay as they were.
                this.exportSettings = value as Dictionary<string, IScriptCSVReportExportSettings>;
                this.Configure();
            }
        }
        #endregion

        #region Methods

        #region ConfigMethods

        /// <summary>
        /// Configure the report export setings control.
        /// </summary>
        private void Configure()
        {
            // A null collection leaves the tree and the configured flag unchanged.
            if (this.exportSettings != null)
            {
                // Clear the tree view control.
                this.ReportExportSettingsTreeView.Nodes.Clear();

                // Populate the tree view control with the script report information.
                this.configured = PopulateTreeViewControl(this.ReportExportSettingsTreeView.Nodes, this.exportSettings);
            }
        }

        /// <summary>
        /// Read the tree view control.
        /// </summary>
        /// <returns>Script report export settings collection.</returns>
        private Dictionary<string, IScriptCSVReportExportSettings> Read()
        {
            // A new dictionary is built on every read, so entries no longer in the tree are
            // dropped.
            this.exportSettings = new Dictionary<string, IScriptCSVReportExportSettings>();

            if (ReadTreeViewControl(this.ReportExportSettingsTreeView.Nodes, true, this.exportSettings, null) == false)
            {
                return null;
            }

            return (this.exportSettings);
        }

        /// <summary>
        /// Populate the tree view control.
        /// </summary>
        /// <param name="parentNodes">Tree view control.</param>
        /// <param name="exportSettings">Script settings collection.</param>
        /// <returns>True if successful.</returns>
        private bool PopulateTreeViewControl(TreeNodeCollection parentNodes, Dictionary<string, IScriptCSVReportExportSettings> exportSettings)
        {
            // Each node's Tag holds its whole key/value pair, and ReadTreeViewControl casts Tag
            // back to that type to get Units.
            TreeNode treeNode = null;

            try
            {
                // Recurses for child collections. Any exception, such as a null setting value, is
                // caught and reported as false. Nodes added before the failure stay in the tree.
                foreach (KeyValuePair<string, IScriptCSVReportExportSettings> settings in exportSettings)
                {
                    treeNode = parentNodes.Add(settings.Key);
                    treeNode.Checked = settings.Value.Enabled;
                    treeNode.Tag = settings;

                    // Add all children as sub-nodes.
                    if ((settings.Value.Children != null) && (settings.Value.Children.Count > 0))
                    {
                        if (!this.PopulateTreeViewControl(treeNode.Nodes, settings.Value.Children))
                        {
                            return (false);
                        }
                    }
                }
            }
            catch
            {
                return (false);
            }

            return (true);
        }


        /// <summary>
        /// Read the tree view control.
        /// </summary>
        /// <param name="parentNodes">Parent tree view control.</param>
        /// <param name="isRoot">True if the nodes are at root level.</param>
        /// <param name="exportSettings">Root settings collection to fill.</param>
        /// <param name="childSettings">Parent script report export setting node.</param>
        /// <returns>True if successful.</returns>
        private bool ReadTreeViewControl(TreeNodeCollection parentNodes, bool isRoot, Dictionary<string, IScriptCSVReportExportSettings> exportSettings, IScriptCSVReportExportSettings childSettings)
        {
            string propertyValue = string.Empty;
            string propertyName = string.Empty;

            try
            {
                foreach (TreeNode treeNode in parentNodes)
                {
                    propertyName = treeNode.Text;

                    // The units come from the setting captured when the tree was filled; only the
                    // checked state is taken from the user.
                    propertyValue = ((KeyValuePair<string, IScriptCSVReportExportSettings>)treeNode.Tag).Value.Units;

                    if (isRoot)
                    {
                        // Root entries go into the dictionary, and deeper ones are added to their
                        // parent setting. Duplicate node text at one level throws in Add, and the
                        // read then fails.
                        exportSettings.Add(propertyName, new ScriptCSVReportExportSettings(treeNode.Checked, propertyValue));
                    }
                    else
                    {
                        childSettings.AddChild(propertyName, treeNode.Checked, propertyValue);
                    }

                    if ((treeNode.Nodes != null) && (treeNode.Nodes.Count > 0))
                    {
                        if (isRoot)
                        {
                            // Children are found again by node text. This relies on AddChild
                            // storing them under that same key in Children.
                            if (this.ReadTreeViewControl(treeNode.Nodes, false, null, exportSettings[propertyName]) == false)
                            {
                                return (false);
                            }
                        }
                        else
                        {
                            if (this.ReadTreeViewControl(treeNode.Nodes, false, null, childSettings.Children[propertyName]) == false)
                            {
                                return (false);
                            }
                        }
                    }
                }
            }
            catch
            {
                return (false);
            }

            return (true);
        }

        #endregion

        #endregion
    }
    #endregion
}
