/*
 * Exercises the logger program's main window and its XModem link code through xUnit, reaching
 * private fields and handlers by reflection. Most tests build a MainForm and hand it the sConfig
 * document as if the link had answered an "a" command. They then check the tabs, the parameter
 * store cDataManager, the editor dialogs and the command queue of cSender. Because cDataManager,
 * GM, cSender and cBlock are static, each test first clears what it reads: NewMainForm empties the
 * parameter and control lists, and the queue tests call Delete_List before acting. Modal dialogs
 * are closed or accepted by a WinForms timer, whose ticks run inside the dialog's own message
 * loop.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Logger.Tests
{
    // The main window as Program.Main builds it (Load, which starts the link, is not run).
    public class MainFormTests
    {
        /// <summary>
        /// Reads a private instance field by its exact name; GetField gives null for a wrong name
        /// or a static field, so GetValue then throws and the test fails.
        /// </summary>
        internal static T Field<T>(object oObject, string sName)
        {
            return (T)oObject.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oObject);
        }

        /// <summary>
        /// Invokes a public or non-public instance method by name with oArgs; an overloaded name
        /// makes GetMethod throw AmbiguousMatchException, and an exception thrown inside the method
        /// reaches the test wrapped in TargetInvocationException.
        /// </summary>
        internal static object Call(object oObject, string sName, params object[] oArgs)
        {
            return oObject.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(oObject, oArgs);
        }

        /// <summary>
        /// Four groups: devinfo and status hold locked vars, config holds the vars the tests edit
        /// (a string with max, a datetime, two bools, a date and a plain string), and the battery
        /// node is locked as a whole by its own prop.
        /// </summary>
        internal const string sConfig =
            "<tploggerdata>" +
            "<node name='devinfo'><node name='device'><var name='sn'><prop name='locked'>t</prop>SN-0042</var><var name='fwver'><prop name='locked'>t</prop>1.45</var></node></node>" +
            "<node name='config'><node name='device'><var name='name' max='16'>Chłodnia 2</var><var name='led_mode'>on</var></node>" +
            "<node name='logger'><var name='start_time' type='datetime'><year>2026</year><month>3</month><day>24</day><hour>8</hour><min>30</min><sec>0</sec></var>" +
            "<node name='start_triggers'><var name='rtc' type='bool'>f</var><var name='devon' type='bool'>t</var></node>" +
            "<var name='service_date' type='date'><year>2027</year><month>1</month><day>31</day></var></node></node>" +
            "<node name='status'><node name='logger'><var name='state'><prop name='locked'>t</prop>Running</var></node>" +
            "<node name='battery'><prop name='locked'>t</prop><var name='level'>80</var></node></node>" +
            "</tploggerdata>";

        // The program has one main window: what an earlier test's window left in the static
        // stores is dropped first.
        internal static MainForm NewMainForm()
        {
            cDataManager.oParametrList.Clear();
            cDataManager.oControlList.Clear();
            // The two logger status fields are static too, so they go back to UNKNOWN along with
            // the lists.
            GM.eLoggerStatus = GM.eLoggerStatusOld = E_LoggerStatus.UNKNOWN;
            return new MainForm();
        }

        // Reads the configuration as the link hands it over: a cRamka "a" answered with sConfig.
        internal static MainForm ReadConfiguration()
        {
            MainForm oForm = NewMainForm();
            // Response_Ok is given the answer directly, so the whole parse runs on the test thread
            // with no serial link; sResponse carries the complete XML.
            oForm.Response_Ok(new cRamka("a", "") { sResponse = sConfig });
            return oForm;
        }

        internal static string Tabs(TabControl oTabs)
        {
            // The page names in display order, joined by commas, so one string compare checks both
            // which tabs exist and their order.
            return string.Join(",", oTabs.TabPages.Cast<TabPage>().Select(t => t.Name));
        }

        [Fact]
        public void StartsWithFourUserTabsAndCtrlShiftSTogglesTheServiceTabs()
        {
            using (MainForm oForm = NewMainForm())
            {
                TabControl oTabs = Field<TabControl>(oForm, "tabPages");
                Assert.Equal("tabPomiary,tabRejestracja,tabUstawienia,tabLogi", Tabs(oTabs));

                Message oMessage = new Message();
                object[] oArgs = { oMessage, Keys.S | Keys.Shift | Keys.Control };
                // The first press adds the six service tabs after the four user tabs; the second
                // press with the same arguments must remove them again, leaving four.
                Call(oForm, "ProcessCmdKey", oArgs);
                Assert.Equal("tabPomiary,tabRejestracja,tabUstawienia,tabLogi,tabDevinfo,tabConfig,tabStatus,tabSerwis,tabTest,tabLogs", Tabs(oTabs));

                Call(oForm, "ProcessCmdKey", oArgs);
                Assert.Equal(4, oTabs.TabCount);
            }
        }

        [Fact]
        public void OnlyDeviceChangeMessagesAreReadForTheirCodes()
        {
            using (MainForm oForm = NewMainForm())
            {
                // DBT_DEVICEARRIVAL's code in another message, and a WParam over 32 bits
                Call(oForm, "WndProc", Message.Create(oForm.Handle, 0x0100, (IntPtr)0x8000, IntPtr.Zero));
                // No assertion follows: the test passes when WndProc handles both messages without
                // throwing. On a 32-bit process the IntPtr cast itself would throw
                // OverflowException before WndProc is reached.
                Call(oForm, "WndProc", Message.Create(oForm.Handle, 0, (IntPtr)0x100000000L, IntPtr.Zero));
            }
        }

        [Fact]
        public void ConfigurationReachesTheTabsAndTheStatus()
        {
            using (MainForm oForm = ReadConfiguration())
            {
                // The name and the serial number come from the config and devinfo groups, and the
                // status label text follows the state var's Running.
                Assert.Equal("Chłodnia 2", Field<TextBox>(oForm, "textBoxName").Text);
                Assert.Equal("SN-0042", Field<TextBox>(oForm, "textBoxSN").Text);
                Assert.Equal("Rejestracja uruchomiona", Field<Label>(oForm, "labelStatus").Text);
                // The Config service tab lists every var of its group.
                FlowLayoutPanel oConfig = Field<FlowLayoutPanel>(oForm, "flowLayoutPanel2");
                TextBox[] oBoxes = Descendants(oConfig).OfType<TextBox>().ToArray();
                Assert.Contains(oBoxes, t => t.Text == "on");
                // Six boxes, one per var of the config group (name, led_mode, start_time, rtc,
                // devon and service_date), including the vars in nested nodes.
                Assert.Equal(6, oBoxes.Length);
            }
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control oControl)
        {
            // Depth-first, each child before its own children, so panels nested inside the flow
            // panel are searched too.
            foreach (Control oChild in oControl.Controls)
            {
                yield return oChild;
                foreach (Control oGrandChild in Descendants(oChild))
                    yield return oGrandChild;
            }
        }

        [Fact]
        public void EachTypeReadsItsValueAndGivesItBackThroughGetXml()
        {
            using (ReadConfiguration())
            {
                cParametr oName = cDataManager.FindParametr("config/device/name");
                Assert.IsType<cStringParam>(oName);
                Assert.Equal(16, ((cStringParam)oName).GetMax());
                // FindParametr takes the slash-joined path of node and var names, and Get_XML
                // rebuilds only this var inside its chain of nodes under the root, keeping the max
                // attribute.
                Assert.Equal("<tploggerdata><node name=\"config\"><node name=\"device\"><var name=\"name\" max=\"16\">Chłodnia 2</var></node></node></tploggerdata>", oName.Get_XML().OuterXml);

                cParametr oRtc = cDataManager.FindParametr("config/logger/start_triggers/rtc");
                Assert.IsType<cBooleanParam>(oRtc);
                // The stored "f" reads as "false" through sValue, yet Get_XML writes back the
                // device's own "f".
                Assert.Equal("false", oRtc.sValue);
                Assert.EndsWith("<var name=\"rtc\" type=\"bool\">f</var></node></node></node></tploggerdata>", oRtc.Get_XML().OuterXml);

                cDateParam oDate = (cDateParam)cDataManager.FindParametr("config/logger/service_date");
                Assert.Equal(new DateTime(2027, 1, 31), oDate.oDate);
                Assert.EndsWith("<year>2027</year><month>1</month><day>31</day></var></node></node></tploggerdata>", oDate.Get_XML().OuterXml);

                cDateTimeParam oStart = (cDateTimeParam)cDataManager.FindParametr("config/logger/start_time");
                Assert.Equal(new DateTime(2026, 3, 24, 8, 30, 0), oStart.oDateTime);
                Assert.EndsWith("<hour>8</hour><min>30</min><sec>0</sec></var></node></node></tploggerdata>", oStart.Get_XML().OuterXml);

                // A locked var: its text is its value, without the prop.
                cParametr oSn = cDataManager.FindParametr("devinfo/device/sn");
                Assert.True(oSn.bLocked);
                Assert.Equal("SN-0042", oSn.ToString());
                // The start time stays locked while its rtc trigger is off.
                Assert.True(oStart.bLocked2);
            }
        }

        // Runs oAction and tells which dialog it opened (closing it at once), or null.
        internal static Form OpenedDialog(Action oAction)
        {
            // The Forms timer ticks only while a message loop runs. ShowDialog runs one, so a tick
            // within about 50 ms finds the modal form and closes it, which ends oAction. With no
            // dialog, oAction returns without pumping messages, no tick is handled and null is
            // returned.
            Form oDialog = null;
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += delegate
            {
                oDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (oDialog != null)
                    oDialog.Close();
            };
            oTimer.Start();
            oAction();
            oTimer.Stop();
            return oDialog;
        }

        [Fact]
        public void TheButtonOpensTheEditorOfItsTypeUnlessLocked()
        {
            using (ReadConfiguration())
            {
                Assert.IsType<FormString>(OpenedDialog(() => cDataManager.FindControl("config/device/name").button_Click(null, null)));
                Assert.IsType<FormBool>(OpenedDialog(() => cDataManager.FindControl("config/logger/start_triggers/rtc").button_Click(null, null)));
                // Locked vars open nothing: the serial number, a var under the locked battery
                // node, and start_time while its rtc trigger is off.
                Assert.Null(OpenedDialog(() => cDataManager.FindControl("devinfo/device/sn").button_Click(null, null)));
                // A var in a locked node, after an unlocked sibling node
                Assert.Null(OpenedDialog(() => cDataManager.FindControl("status/battery/level").button_Click(null, null)));
                Assert.Null(OpenedDialog(() => cDataManager.FindControl("config/logger/start_time").button_Click(null, null)));
            }
        }

        // Drains the command queue that the link would send from.
        internal static string[] Queued()
        {
            var oList = new System.Collections.Generic.List<string>();
            // Get_New_Command gives null once the queue is empty; each entry joins the command
            // letter and its data, so an "a" without data reads just "a".
            for (cRamka oRamka = cSender.Get_New_Command(); oRamka != null; oRamka = cSender.Get_New_Command())
                oList.Add(oRamka.sCommand + oRamka.sDane);
            return oList.ToArray();
        }

        [Fact]
        public void SavingAValueQueuesSThenA()
        {
            using (ReadConfiguration())
            using (FormString oFormString = new FormString((cStringParam)cDataManager.FindParametr("config/device/name")))
            {
                // The queue is emptied after the configuration is read, so only what the save adds
                // is counted.
                cSender.Delete_List();
                Field<TextBox>(oFormString, "textBox1").Text = "Magazyn";
                Call(oFormString, "buttonSave_Click", null, EventArgs.Empty);

                string[] oQueued = Queued();
                Assert.Equal(2, oQueued.Length);
                // The first command is the "s" carrying the new value in the var's XML with max
                // kept; the second is the "a" that reads the configuration back.
                Assert.StartsWith("s<tploggerdata>", oQueued[0]);
                Assert.Contains("<var name=\"name\" max=\"16\">Magazyn</var>", oQueued[0]);
                Assert.Equal("a", oQueued[1]);
            }
        }

        [Fact]
        public void SavedParametersHoldNoLockedVarAndLoadingSendsThemBack()
        {
            string sFile = System.IO.Path.GetTempPath() + "logger-parameters.xml";
            // The file is deleted first, so the text read below can come only from this save; the
            // registry value under the current user tells the program where to save and load.
            System.IO.File.Delete(sFile);
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\LogSoft").SetValue("FileNameParameters", sFile);
            using (MainForm oForm = ReadConfiguration())
            {
                // The file dialogs and FormDownload are answered by this timer.
                Timer oTimer = new Timer { Interval = 100 };
                oTimer.Tick += delegate
                {
                    // Each tick answers every open modal form, by its AcceptButton where it has
                    // one, else by setting DialogResult to OK, which closes a form shown with
                    // ShowDialog.
                    foreach (Form oDialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        if (oDialog.AcceptButton != null)
                            oDialog.AcceptButton.PerformClick();
                        else
                            oDialog.DialogResult = DialogResult.OK;
                    }
                };
                oTimer.Start();
                Call(oForm, "SaveToolStripMenuItem_Click", null, EventArgs.Empty);
                string sSaved = System.IO.File.ReadAllText(sFile);
                Assert.Contains("Chłodnia 2", sSaved);
                // The unlocked name is kept in the file and the locked serial number is left out.
                Assert.DoesNotContain("SN-0042", sSaved);

                cSender.Delete_List();
                Call(oForm, "LoadToolStripMenuItem_Click", null, EventArgs.Empty);
                oTimer.Stop();
                // One "s" for each saved var that a parameter file may change, then "a".
                string[] oQueued = Queued();
                // Loading queues four "s" commands, one per saved var, and ends with an "a";
                // led_mode is sent back unchanged as "on".
                Assert.Equal(new[] { "s", "s", "s", "s", "a" }, oQueued.Select(q => q.Substring(0, 1)));
                Assert.Contains(oQueued, q => q.Contains("<var name=\"led_mode\">on</var>"));
            }
        }
    }

    // XModem framing: what cSender sends must be read back by cBlock.
    public class XModemTests
    {
        /// <summary>
        /// Feeds a block byte by byte into the static cBlock and returns what Check gives; the
        /// tests read that result together with the bACK, bNACK or bEND flag.
        /// </summary>
        static bool Feed(byte[] oBlock)
        {
            foreach (byte b in oBlock)
                cBlock.AddByte(b);
            return cBlock.Check();
        }

        [Fact]
        public void BlocksCarryATextLongerThanOneBlock()
        {
            // The CRC-16/XMODEM check value.
            Assert.Equal(0x31C3, cCrc16.CalcCRC2(Encoding.ASCII.GetBytes("123456789"), 0));

            // 333 UTF-8 bytes, the two non-ASCII letters taking two bytes each, which fills three
            // data blocks of XModem's 128 bytes.
            string sText = "<tploggerdata>" + new string('x', 300) + "ąę</tploggerdata>";
            byte[][] oBlocks = cSender.PrepareBlock(Encoding.UTF8.GetBytes(sText)).ToArray();
            Assert.Equal(4, oBlocks.Length);   // three data blocks and EOT

            // cBlock is static, so whatever an earlier test left in it is cleared before the first
            // block.
            cBlock.Clear();
            Assert.True(Feed(oBlocks[0]) && cBlock.bACK);

            // A changed data byte is refused.
            byte[] oBad = (byte[])oBlocks[1].Clone();
            // Only a copy is changed, so oBlocks[1] stays intact for the resend that follows.
            oBad[10] ^= 1;
            Assert.True(Feed(oBad) && cBlock.bNACK);

            Assert.True(Feed(oBlocks[1]) && cBlock.bACK);
            // A repeated block is acknowledged but not stored again.
            Assert.True(Feed(oBlocks[1]) && cBlock.bACK);
            Assert.True(Feed(oBlocks[2]) && cBlock.bACK);
            Assert.True(Feed(oBlocks[3]) && cBlock.bEND);

            // The text comes back whole: the repeated block added nothing, and whatever fills out
            // the last block is dropped.
            Assert.Equal(sText, cBlock.GetData());
        }
    }
}
