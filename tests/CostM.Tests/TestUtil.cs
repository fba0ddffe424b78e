using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CostM.Tests
{
    /// <summary>Test helpers: the test database, private members, and a person answering dialogs.</summary>
    public static class TestUtil
    {
        static readonly string[] Tables = { "Gy_Department", "Gy_Material", "Gy_Process", "Gy_FeeItem", "Xt_AccountPeriod", "Gy_UserRight", "Gy_UserDeptRight",
            "CB_MaterMoneyCost", "CB_PayMoneyCost", "CB_ItemMoneyBillMain", "CB_ItemMoneyBillSub", "CB_ItemMoneyCost", "CB_EntrustMoneyCost", "ICBOM", "ICBOMChild", "Xt_GridView" };

        /// <summary>Empties every table and signs in as "tester".</summary>
        public static void Reset()
        {
            foreach (string t in Tables) Exec("delete from " + t);
            Pub_Class.ClsPub.CurUserName = "tester";
        }

        public static void Exec(string sql, params object[] values)
        {
            string s = "";
            Assert.True(new SQLHelper.ClsCN().RunProc(sql, ref s, values), s);
        }

        public static DataTable Query(string sql, params object[] values)
        {
            string s = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sql, "t", ref s, values);
            Assert.True(ds != null, s);
            return ds.Tables[0];
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Text of a message box form (Mono's MessageBoxForm), or the form's Text.</summary>
        public static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi != null ? (string)fi.GetValue(f) : f.Text;
        }

        /// <summary>
        /// Plays the person: each modal dialog that opens (a form or a message box) is handed in turn
        /// to the next action, which sets what a person would set and closes it; a form shown again is
        /// answered again. A dialog for which no action is left is closed with Cancel. Seen holds the texts of the message boxes; dispose it
        /// at the end of the test (using).
        /// </summary>
        public static Person Answer(params Action<Form>[] actions)
        {
            return new Person(actions);
        }

        public sealed class Person : IDisposable
        {
            public readonly List<string> Seen = new List<string>();
            readonly Queue<Action<Form>> queue;
            readonly HashSet<Form> done = new HashSet<Form>();
            readonly Timer timer = new Timer { Interval = 50 };

            public Person(Action<Form>[] actions)
            {
                queue = new Queue<Action<Form>>(actions);
                timer.Tick += Tick;
                timer.Start();
            }

            void Tick(object sender, EventArgs e)
            {
                done.RemoveWhere(f => !f.Visible);
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form f = Application.OpenForms[i];
                    if (!f.Modal || !f.Visible || done.Contains(f)) continue;
                    done.Add(f);
                    if (f.GetType().Name == "MessageBoxForm") Seen.Add(MessageText(f));
                    if (queue.Count > 0) queue.Dequeue()(f);
                    else { f.DialogResult = DialogResult.Cancel; f.Close(); }
                    break;
                }
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>Closes a message box with the given answer.</summary>
        public static Action<Form> Reply(DialogResult r)
        {
            return f => { f.DialogResult = r; f.Close(); };
        }
    }
}
