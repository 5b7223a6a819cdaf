// Stand-in for the client framework that hosts the form (Ice.Lib.Framework): the launch that the
// host runs, the transaction with its named data views, and the row rules that enable, disable
// and style the controls bound to a view's columns.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Infragistics.Win.UltraWinStatusBar;

namespace Ice.Lib.Framework
{
    public abstract class EpiBaseLaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;
        protected bool AbortFormLaunch;

        public object Session { get; private set; }

        protected abstract void InitializeLaunch();

        /// <summary>The host's call: hands over its session and returns the form to show, or null when the launch was aborted.</summary>
        public EpiBaseForm Start(object session)
        {
            Session = session;
            InitializeLaunch();
            return AbortFormLaunch ? null : lForm;
        }
    }

    public class EpiBaseAdapter
    {
        public string PrimarySearchForm { get; set; }
    }

    public class EpiTransaction : IDisposable
    {
        public enum NotifyType { Initialize, AddRow }

        readonly Dictionary<string, EpiDataView> views = new Dictionary<string, EpiDataView>();
        readonly Stack<string> statusTexts = new Stack<string>();

        /// <summary>Takes the session of the launch that creates it, then loads.</summary>
        public EpiTransaction(object sender)
        {
            Session = (sender as EpiBaseLaunch)?.Session;
            Name = GetType().Name;
            TransactionLoad();
        }

        public object Session { get; }
        public string Name { get; set; }
        public EpiBaseAdapter PrimaryAdapter { get; set; }
        public UltraStatusPanel StatusPanel { get; set; }
        /// <summary>The view last written through a bound control.</summary>
        public EpiDataView LastView { get; set; }
        /// <summary>The bound control last entered.</summary>
        public EpiTextBox LastControl { get; set; }
        public bool ViewChangeAsRowChange { get; set; }
        public bool AutomateAttachments { get; set; }

        public virtual void TransactionLoad()
        {
        }

        public void Add(string name, EpiDataView view)
        {
            view.Name = name;
            view.Transaction = this;
            views[name] = view;
        }

        internal EpiDataView View(string name)
        {
            return views.TryGetValue(name, out EpiDataView view) ? view : null;
        }

        public void NotifyAll()
        {
            foreach (EpiDataView view in views.Values)
                view.Notify(new EpiNotifyArgs(this, view.Row, NotifyType.Initialize));
        }

        /// <summary>Shows the text in StatusPanel until PopStatus. The stand-in's calls run to their end
        /// before the form takes input again, so nothing more is disabled meanwhile.</summary>
        public void PushStatusText(string text, bool disable)
        {
            statusTexts.Push(text);
            ShowStatus();
        }

        public void PopStatus()
        {
            if (statusTexts.Count > 0)
                statusTexts.Pop();
            ShowStatus();
        }

        public StatusDisposer PushDisposableStatusText(string text, bool disable)
        {
            PushStatusText(text, disable);
            return new StatusDisposer(this);
        }

        void ShowStatus()
        {
            if (StatusPanel != null)
                StatusPanel.Text = statusTexts.Count > 0 ? statusTexts.Peek() : "";
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public virtual void Dispose(bool disposing)
        {
        }
    }

    public sealed class StatusDisposer : IDisposable
    {
        readonly EpiTransaction trans;

        internal StatusDisposer(EpiTransaction trans)
        {
            this.trans = trans;
        }

        public void Dispose()
        {
            trans.PopStatus();
        }
    }

    public class EpiNotifyArgs
    {
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType type)
        {
            Row = row;
        }

        public EpiNotifyArgs(object sender, int row, string column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }
        public string Column { get; }
    }

    /// <summary>A named view of a table with a current row, its row rules and the controls bound to its columns.</summary>
    public class EpiDataView
    {
        readonly List<RowRule> rules = new List<RowRule>();
        readonly Dictionary<string, SettingStyle> manualStyles = new Dictionary<string, SettingStyle>();
        readonly List<IEpiBound> controls = new List<IEpiBound>();

        public DataView dataView;
        /// <summary>The current row of dataView, -1 with no rows.</summary>
        public int Row { get; private set; } = -1;
        public string Column { get; set; }
        internal string Name;
        internal EpiTransaction Transaction;

        public void Notify(EpiNotifyArgs args)
        {
            Row = dataView == null || dataView.Count == 0 ? -1 : Math.Min(Math.Max(args.Row, 0), dataView.Count - 1);
            if (args.Column != null)
                Column = args.Column;
            Refresh();
        }

        public void AddRowRule(RowRule rule)
        {
            rules.Add(rule);
        }

        public void SetCurrentRowPropertyManually(string column, SettingStyle style)
        {
            manualStyles[column] = style;
        }

        public void ClearManualRowProp(string column)
        {
            manualStyles.Remove(column);
        }

        internal void Bind(IEpiBound control)
        {
            control.View = this;
            controls.Add(control);
        }

        internal string ColumnOf(IEpiBound control)
        {
            return control.EpiBinding.Substring(Name.Length + 1);
        }

        /// <summary>Shows the current row in the bound controls, styled by the rules that hold for it.</summary>
        internal void Refresh()
        {
            DataRowView row = Row < 0 ? null : dataView[Row];
            var styles = new Dictionary<string, SettingStyle>();
            void Mark(string binding, SettingStyle style)
            {
                styles.TryGetValue(binding, out SettingStyle marked);
                styles[binding] = marked | style;
            }
            if (row != null)
            {
                foreach (RowRule rule in rules.Where(r => r.Holds(row)))
                    foreach (RuleAction action in rule.Actions)
                        foreach (string binding in action.Bindings)
                            Mark(binding, action.Style);
                foreach (KeyValuePair<string, SettingStyle> manual in manualStyles)
                    Mark(Name + "." + manual.Key, manual.Value);
            }
            foreach (IEpiBound control in controls)
            {
                styles.TryGetValue(control.EpiBinding, out SettingStyle style);
                control.Show(row == null ? null : row[ColumnOf(control)], style);
            }
        }

        internal static string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A control that shows a column of its view's current row.</summary>
    internal interface IEpiBound
    {
        string EpiBinding { get; }
        EpiDataView View { get; set; }
        void Show(object value, SettingStyle style);
    }

    [Flags]
    public enum SettingStyle { Disabled = 1, Bold = 2, BoldDisabled = 3, LabelVisible = 4 }

    public enum RuleCondition { Equals }

    /// <summary>While the current row meets the condition, the rule's actions apply to the bound controls.</summary>
    public class RowRule
    {
        readonly object column;
        readonly object value;
        internal readonly List<RuleAction> Actions = new List<RuleAction>();

        /// <summary>A string names a column of the row; any other value is compared as it is.</summary>
        public RowRule(object column, RuleCondition condition, object value, params RuleAction[] actions)
        {
            this.column = column;
            this.value = value;
            Actions.AddRange(actions);
        }

        public void AddAction(RuleAction action)
        {
            Actions.Add(action);
        }

        internal bool Holds(DataRowView row)
        {
            object actual = column is string name ? row[name] : column;
            return EpiDataView.Format(actual) == EpiDataView.Format(value);
        }
    }

    public class RuleAction
    {
        internal readonly string[] Bindings;
        internal readonly SettingStyle Style;

        RuleAction(string[] bindings, SettingStyle style)
        {
            Bindings = bindings;
            Style = style;
        }

        public static RuleAction DisableColumns(EpiTransaction trans, string view, string[] columns)
        {
            return new RuleAction(columns.Select(column => view + "." + column).ToArray(), SettingStyle.Disabled);
        }

        /// <summary>Styles the controls bound to "View.Column".</summary>
        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            return new RuleAction(new[] { binding }, style);
        }
    }
}
