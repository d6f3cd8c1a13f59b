using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalveRia.Tests
{
    /// <summary>
    /// Prepares the production folder that MainUI reads, starts MainUI as Program does with the
    /// login answered, and drives its stations through their scan boxes.
    /// </summary>
    static class Bench
    {
        public const string Product = "PN100";
        public const string Operator = "42";
        public static readonly string Select = MainUI.SELECT_PORT;

        /// <summary>MainUI names its folder after the process's first argument, as here.</summary>
        public static string ProdPath
        {
            get
            {
                string[] args = Environment.GetCommandLineArgs();
                return ("C:/" + (args.Length > 1 ? args[1] : "Pluto") + "/production/").Replace('/', Path.DirectorySeparatorChar);
            }
        }

        public static string Config { get { return ProdPath + "Config" + Path.DirectorySeparatorChar; } }
        public static string Bin { get { return ProdPath + "bin" + Path.DirectorySeparatorChar; } }

        /// <summary>
        /// A fresh production folder: the five package files, and an init_prod whose station 1
        /// uses the given console, power and boot ports.
        /// </summary>
        public static void Prepare(string console1 = null, string power1 = null, string boot1 = null, string mPower = "127.0.0.1")
        {
            if (Directory.Exists(ProdPath))
                Directory.Delete(ProdPath, true);
            Directory.CreateDirectory(Bin);
            Directory.CreateDirectory(Config);
            foreach (string f in new[] { "u-boot-spl.bin", "MLO", "u-boot.img", "PLU.gz", "minuet_aes67_v2.pof" })
                File.WriteAllBytes(Bin + f, Enumerable.Range(0, 300).Select(i => (byte)(i * 7 + f.Length)).ToArray());
            string[] fields =
            {
                Product, "A1", Bin, "127.0.0.1", mPower, "False", "", "", "", "",
                power1 ?? Select, Select, Select, Select, boot1 ?? Select, Select, Select, Select,
                console1 ?? Select, Select, Select, Select, "Pluto", "1"
            };
            File.WriteAllText(Config + "init_prod", string.Join(";", fields));
        }

        /// <summary>
        /// Constructs MainUI as Program does; a timer answers the login dialog with an operator
        /// number, as an operator would.
        /// </summary>
        public static MainUI Start()
        {
            var answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    var login = f as Form_Prod_employee;
                    if (login != null && login.Visible)
                    {
                        answer.Stop();
                        login.textBox_Production_Emplyee.Text = Operator;
                        login.Close();
                        return;
                    }
                }
            };
            answer.Start();
            MainUI main = new MainUI();
            answer.Dispose();
            // Each station's worker waits on its queue for good, on a pool thread; Mono adds pool
            // threads only one each half second, so the workers of closed windows would keep the
            // next window's workers waiting. Completing a closed window's queues ends them.
            main.FormClosed += (s, e) =>
            {
                foreach (Class_Prod_Station station in Prod(main).myStation)
                    station.eventQueue.CompleteAdding();
            };
            main.Show();
            Pump(200);
            return main;
        }

        public static ClassProduction Prod(MainUI main)
        {
            return Field<ClassProduction>(main, "myProd");
        }

        /// <summary>A private field, such as a dialog's designer control.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Types the text into the box and presses Enter.</summary>
        public static void Scan(TextBox box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyPressEventArgs('\r') });
            Pump(50);
        }

        /// <summary>
        /// Dock select, then the board's label, then the label with its confirm tag, in station
        /// 1's scan box.
        /// </summary>
        public static void ScanBoard(MainUI main, ClassProduction prod, string label, string confirm = " ConfirmDock1")
        {
            Scan(main.textBoxProd_Scan1, "SelectDock1");
            WaitState(prod, 1, STATION_STATE.S01_WAIT_FOR_SERIAL_SCAN_STATE);
            Scan(main.textBoxProd_Scan1, label);
            WaitState(prod, 1, STATION_STATE.S02_WAIT_FOR_CONFIRM_SCAN_STATE);
            Scan(main.textBoxProd_Scan1, label + confirm);
        }

        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Keeps the UI thread running (the workers Invoke onto it) until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, string what, int ms = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                    throw new TimeoutException("Waited for " + what);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void WaitState(ClassProduction prod, int station, STATION_STATE state)
        {
            WaitFor(() => prod.IfStateEqual(station, state), "state " + state + " (now " + prod.myStation[station].State + ")");
        }

        public static string StatisticText()
        {
            return string.Concat(Directory.GetFiles(ProdPath + "statistic").Select(File.ReadAllText));
        }
    }
}
