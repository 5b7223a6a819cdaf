// Stand-in for the client framework's library (Ice.Lib, Ice.Lib.Searches): the string table
// look-up, the message boxes, the exception that rejects a value, and search options.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ice.Lib
{
    /// <summary>Thrown to reject a proposed value; the control then shows the stored one again.</summary>
    public class UIException : Exception
    {
    }

    public static class EpiMessageBox
    {
        /// <summary>Seam: when set, it answers in place of the window (text, caption, buttons, icon).</summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Answer;

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Answer != null ? Answer(text, caption, buttons, icon) : MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            EpiMessageBox.Show(ex.Message, ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>Reads the string table (Strings.resx) that ships in the calling form's own assembly.</summary>
    public static class EpiString
    {
        static readonly Dictionary<Assembly, ResourceManager> tables = new Dictionary<Assembly, ResourceManager>();

        public class DialogInfo
        {
            public string Title;
            public MessageBoxButtons Buttons;
            public MessageBoxIcon Icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            return Lookup(Assembly.GetCallingAssembly(), key);
        }

        /// <summary>A Yes/No warning whose title is the key's text.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogInfo GetDialogInfo(string key)
        {
            return new DialogInfo { Title = Lookup(Assembly.GetCallingAssembly(), key), Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Warning };
        }

        static string Lookup(Assembly assembly, string key)
        {
            if (!tables.TryGetValue(assembly, out ResourceManager table))
            {
                string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".Strings.resources"));
                table = tables[assembly] = name == null ? null : new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
            }
            return table?.GetString(key) ?? key;
        }
    }
}

namespace Ice.Lib.Searches
{
    public enum DataSetMode { ReadOnlyDataSet }

    public class SearchOptions
    {
        /// <summary>The where clauses by name; "BaseList" filters the list.</summary>
        public Hashtable WhereClauses { get; private set; }
        public DataSetMode DataSetMode { get; set; }

        public static SearchOptions CreateRuntimeSearch(Hashtable props)
        {
            return new SearchOptions { WhereClauses = props };
        }
    }
}
