/*
 * Helpers the tests use to reach the program's forms and controls through reflection and to drive
 * them as a user would. Get, Set and Call find private or protected fields and methods by name,
 * and Mouse and Drag pass mouse events straight to a control's protected handlers. WithDialogs,
 * ClickWhenOpen and PumpUntil deal with dialogs and menus that run their own message loops by
 * acting from inside those loops. FreshDatabase rebuilds the database and is used before and after
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Tortatra.Tortatra;
using Xunit;

namespace Demo.WindowsMobile.Tests
{
    /// <summary>
    /// Tests in this collection run one at a time, since they share the open forms and the database
    /// file.
    /// </summary>
    [CollectionDefinition("WinForms", DisableParallelization = true)]
    public class WinFormsCollection
    {
    }

    /// <summary>
    /// Works the program's forms as a user does: menus, buttons and the dialogs they open.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Covers instance and static members, both public and non-public.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            return (T)Field(o.GetType(), name).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            Field(o.GetType(), name).SetValue(o, value);
        }

        /// <summary>
        /// GetField does not return private fields declared on a base type, so each type up the
        /// chain is asked in turn. A name found nowhere throws MissingFieldException.
        /// </summary>
        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members);
                if (f != null)
                {
                    return f;
                }
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, Type t, string method, params object[] args)
        {
            // The method is looked up on the given type t, so callers name the class that declares
            // the handler.
            return t.GetMethod(method, Members).Invoke(o, args);
        }

        public static MainForm OpenMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            // Running pending messages lets the form finish showing before a test acts on it.
            Application.DoEvents();
            return form;
        }

        public static void Click(Form form, string menuItem)
        {
            Get<MenuItem>(form, menuItem).PerformClick();
        }

        /// <summary>
        /// The pointer's button goes down, moves through the points and comes up at the last.
        /// </summary>
        public static void Drag(Control control, params System.Drawing.Point[] points)
        {
            // The moves begin at the press point, so the first move covers zero distance.
            Mouse(control, "OnMouseDown", MouseButtons.Left, points[0]);
            foreach (System.Drawing.Point p in points)
            {
                Mouse(control, "OnMouseMove", MouseButtons.Left, p);
            }
            Mouse(control, "OnMouseUp", MouseButtons.Left, points[points.Length - 1]);
        }

        public static void Mouse(Control control, string handler, MouseButtons button, System.Drawing.Point p)
        {
            // Passes a click count of 1 and a wheel delta of 0.
            Call(control, typeof(Control), handler, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        /// <summary>
        /// Once the menu opens, clicks the item and closes the menu, as a user's click does.
        /// </summary>
        public static void ClickWhenOpen(ContextMenu menu, MenuItem item)
        {
            // The handler removes itself, so it acts only on the next popup.
            EventHandler pick = null;
            pick = delegate
            {
                menu.Popup -= pick;
                // BeginInvoke delays the click until the menu's own loop is running. The menu's
                // window is then hidden directly, because PerformClick alone does not close it.
                menu.SourceControl.BeginInvoke((MethodInvoker)delegate
                {
                    item.PerformClick();
                    Get<Control>(menu, "Wnd").Hide();
                });
            };
            menu.Popup += pick;
        }

        public static List<GMapOverlay> Overlays(GMapControl map, OverlayLayers layer)
        {
            // layers is an array of overlay lists indexed by OverlayLayers.
            return Get<List<GMapOverlay>[]>(map, "layers")[(int)layer];
        }

        public static void Choose(ListView list, int index)
        {
            list.Items[index].Selected = true;
        }

        /// <summary>
        /// Runs action; each dialog that opens meanwhile is handed to handle once, from the
        /// dialog's own message loop.
        /// </summary>
        public static void WithDialogs(Action action, Action<Form> handle)
        {
            // seen stops a dialog from being handled again on later ticks.
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // A modal dialog's loop still delivers this timer's ticks, which is how the handler
            // gets to run while action is blocked in ShowDialog.
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Works on a copy, so forms opening or closing while the loop runs do not disturb
                // it.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.Visible && seen.Add(f))
                    {
                        Form dialog = f;
                        // BeginInvoke runs the handler from the dialog's loop after this tick
                        // returns, once the dialog is fully shown.
                        dialog.BeginInvoke((MethodInvoker)delegate { handle(dialog); });
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer even if action throws, so later dialogs are not
                // handled.
                timer.Dispose();
            }
        }

        public static void PumpUntil(Func<bool> done, int milliseconds)
        {
            // Stops as soon as done is true or time runs out. A timeout does not fail, so callers
            // assert afterwards.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Puts the shipped data back: a new database made from the data file.
        /// </summary>
        public static void FreshDatabase()
        {
            // Deleting the file first makes CreatDbAndData build the database again from the data
            // file.
            System.IO.File.Delete(ServiceCall.DbPath);
            Assert.True(ServiceCall.CreatDbAndData());
        }
    }
}
