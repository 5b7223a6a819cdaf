// Stand-in for the client framework's forms and controls (Ice.Lib.Framework), on plain Windows
// Forms. When the form loads, each control with an EpiBinding "View.Column" is joined to the
// transaction's view of that name: it shows that column of the current row, and a text box
// writes what was typed back into the row when it is left or validated from outside.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;

namespace Ice.Lib.Framework
{
    public class Win2WebArgs
    {
    }

    public static class ScaleUI
    {
        /// <summary>The forms scale with AutoScaleMode.Dpi already, so there is nothing left to do.</summary>
        public static void Scale(Form form)
        {
        }
    }

    public class EpiBaseForm : Form
    {
        readonly EpiTransaction trans;
        readonly HashSet<Keys> hotKeys = new HashSet<Keys>();

        public EpiBaseForm()
        {
        }

        public EpiBaseForm(EpiTransaction trans)
        {
            this.trans = trans;
        }

        public string EpiGuid { get; set; }
        public string SearchName { get; set; }
        public bool SuppressAllContextMenus { get; set; }
        public bool IsClosing { get; private set; }

        protected virtual void OnFormLoad()
        {
        }

        /// <summary>Runs once the form is shown.</summary>
        protected virtual void OnFormLoaded()
        {
        }

        protected virtual void OnClickHotKey(Shortcut hotKey)
        {
        }

        protected virtual void OnClickSave()
        {
        }

        protected virtual void OnClickClear()
        {
        }

        protected virtual void LaunchForm(object options)
        {
        }

        /// <summary>The key, pressed anywhere in the form, then calls OnClickHotKey.</summary>
        protected void RegisterHotKey(Shortcut key)
        {
            hotKeys.Add((Keys)key);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!hotKeys.Contains(keyData))
                return base.ProcessCmdKey(ref msg, keyData);
            OnClickHotKey((Shortcut)keyData);
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            Bind(Controls);
            OnFormLoad();
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            OnFormLoaded();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            IsClosing = true;
            base.OnFormClosing(e);
        }

        void Bind(Control.ControlCollection children)
        {
            foreach (Control control in children)
            {
                if (control is IEpiBound bound && !string.IsNullOrEmpty(bound.EpiBinding))
                    trans?.View(bound.EpiBinding.Split('.')[0])?.Bind(bound);
                if (SuppressAllContextMenus)
                    control.ContextMenu = new ContextMenu();
                Bind(control.Controls);
            }
        }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : UserControl
    {
        protected UltraDockManager baseDockManager = new UltraDockManager();

        public string EpiGuid { get; set; }
        public string EpiSelectedSheet { get; set; }
    }

    public class EpiButton : Button
    {
        public string EpiGuid { get; set; }
        public bool ReadOnly { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>Draws the caption over the whole face, as the suite's button does, so that a
        /// two-line caption fits the designer's height.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Focused,
                Enabled ? PushButtonState.Normal : PushButtonState.Disabled);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class EpiLabel : Label
    {
        public string EpiGuid { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiTextBox : TextBox, ISupportInitialize, IEpiBound
    {
        public string EpiGuid { get; set; }
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiLabel { get; set; }
        public bool EpiKeyField { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        EpiDataView IEpiBound.View { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnEnter(EventArgs e)
        {
            EpiDataView view = ((IEpiBound)this).View;
            if (view != null)
                view.Transaction.LastControl = this;
            base.OnEnter(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            ExternalValidate();
            base.OnValidating(e);
        }

        /// <summary>Writes the typed text into the current row. A rejected value is not kept,
        /// and the control shows the stored value again.</summary>
        public void ExternalValidate()
        {
            EpiDataView view = ((IEpiBound)this).View;
            if (view == null || view.Row < 0)
                return;
            DataRow row = view.dataView[view.Row].Row;
            string column = view.ColumnOf(this);
            if (Text == EpiDataView.Format(row[column]))
                return;
            view.Transaction.LastView = view;
            view.Column = column;
            try
            {
                row[column] = Text;
            }
            catch (UIException)
            {
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
            view.Refresh();
        }

        void IEpiBound.Show(object value, SettingStyle style)
        {
            Text = EpiDataView.Format(value);
            ReadOnly = (style & SettingStyle.Disabled) != 0;
            bool bold = (style & SettingStyle.Bold) != 0;
            if (Font.Bold != bold)
                Font = new Font(Font, bold ? FontStyle.Bold : FontStyle.Regular);
        }
    }

    public enum StatusTypes { Visible }

    /// <summary>Shows its EnabledCaption while its boolean column is true and its label is set visible.</summary>
    public class EpiShape : Label, IEpiBound
    {
        public string EpiGuid { get; set; }
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EnabledCaption { get; set; }
        public StatusTypes Status { get; set; }
        public EpiTransaction EpiTransaction { get; set; }
        EpiDataView IEpiBound.View { get; set; }

        void IEpiBound.Show(object value, SettingStyle style)
        {
            Text = value is true && (style & SettingStyle.LabelVisible) != 0 ? EnabledCaption : "";
        }
    }

    public class EpiStyleSettings
    {
        public bool ApplyToChildren { get; set; }
        public string StyleSetCategory { get; set; }
    }

    public class EpiUltraComboPlus : ComboBox
    {
        public string EpiGuid { get; set; }
        public bool ChangesRows { get; set; }
        public EpiStyleSettings EpiStyleSettings { get; set; }
    }
}
