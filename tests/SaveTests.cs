/*
 * Checks how the form saves, clears and closes. Each case fills in a job, assembly and operation
 * through Harness, then acts with F2, F5, Escape or a button. It then checks the messages, whether
 * the form closed, and what the data file holds afterwards. Saves are detected by reading the file
 * again from disk, so the checks cover what was written and not only what the form shows.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Erp.Proxy.BO;
using Ice.Core;
using Xunit;

namespace Tests
{
    public class SaveTests
    {
        /// <summary>
        /// Typed in this order because the assembly and operation boxes stay locked until a job is
        /// kept.
        /// </summary>
        static void Fill(Harness run, string assembly, string operation)
        {
            run.Type("txtJob", "1000");
            run.Type("epnAssembly", assembly);
            run.Type("epnOperation", operation);
        }

        /// <summary>The labor detail stored by the save, null when nothing was stored.</summary>
        static XElement Saved(Harness run) =>
            XDocument.Load(run.DataFile).Root.Elements("LaborDtl").FirstOrDefault(detail => (string)detail.Element("LaborDtlSeq") == "8");

        [Fact]
        public void Save_WithF2_StoresTheActivityAndCloses()
        {
            using (var run = new Harness())
            {
                // Assembly 1, operation 10 needs a first article inspection, and its group FAB
                // matches WELD1, so typing raises nothing. The save asks one question, the harness
                // answers Yes, and the detail is written before the form closes.
                Fill(run, "1", "10");
                run.Type("txtRescID", "WELD1");
                Assert.Empty(run.Messages);
                run.Press(Keys.F2);
                Assert.True(run.Closed);
                Assert.Single(run.Messages);
                Assert.Equal("WELD1", (string)Saved(run).Element("ResourceID"));
                // After the save, the transaction's key field is empty.
                Assert.Equal("", run.Trans.KeyField);
            }
        }

        [Fact]
        public void Save_WithTheButton_StoresTheActivityAndCloses()
        {
            using (var run = new Harness())
            {
                // Assembly 0, operation 10 is neither complete nor a first article, so the button
                // saves without any question.
                Fill(run, "0", "10");
                ((Button)run.Find("btnSave")).PerformClick();
                Assert.True(run.Closed);
                Assert.NotNull(Saved(run));
                Assert.Empty(run.Messages);
            }
        }

        [Fact]
        public void Save_WithF2_WritesTheValueStillBeingTyped()
        {
            using (var run = new Harness())
            {
                // The resource is typed but the box is never left, so its validation has not run.
                // The F2 save still stores SAW1.
                Fill(run, "0", "10");
                run.Box("txtRescID").Focus();
                run.Box("txtRescID").Text = "SAW1";
                run.Press(Keys.F2);
                Assert.True(run.Closed);
                Assert.Equal("SAW1", (string)Saved(run).Element("ResourceID"));
            }
        }

        [Fact]
        public void Save_NoToTheWarningOrTheFirstArticleQuestion_KeepsTheFormOpenAndSavesNothing()
        {
            using (var run = new Harness())
            {
                // Operation 20 is complete, so the save warns first. The queued No keeps the form
                // open, and the file gets no new detail. The second case does the same with the
                // first article question.
                Fill(run, "0", "20");
                run.Answers.Enqueue(DialogResult.No);
                run.Press(Keys.F2);
                Assert.Equal(new[] { "Operation 20 of job 1000 is already complete. Continue?" }, run.Messages);
                Assert.False(run.Closed);
                Assert.Null(Saved(run));
            }
            using (var run = new Harness())
            {
                Fill(run, "1", "10");
                run.Answers.Enqueue(DialogResult.No);
                run.Press(Keys.F2);
                Assert.Single(run.Messages);
                Assert.False(run.Closed);
                Assert.Null(Saved(run));
            }
        }

        [Fact]
        public void Save_WithNothingChanged_ClosesWithoutAQuestion()
        {
            using (var run = new Harness())
            {
                Fill(run, "0", "20");
                // Accepting the pending changes leaves nothing to save. F2 then closes the form at
                // once, with no completed-operation warning, and writes nothing.
                run.Trans.LaborAdapters.LaborData.AcceptChanges();
                run.Press(Keys.F2);
                Assert.True(run.Closed);
                Assert.Empty(run.Messages);
                Assert.Null(Saved(run));
            }
        }

        [Fact]
        public void Save_WithNoJob_ShowsTheRefusal_AndStaysOpen()
        {
            using (var run = new Harness())
            {
                // Without a job, the save is refused with one message, and the status panel stays
                // empty.
                run.Press(Keys.F2);
                Assert.Equal(new[] { "A job number is required." }, run.Messages);
                Assert.False(run.Closed);
                Assert.Equal("", run.Trans.StatusPanel.Text);
            }
        }

        [Fact]
        public void Clear_WithTheButtonOrF5_StartsAFreshActivity()
        {
            using (var run = new Harness())
            {
                // Clearing leaves a single fresh row marked A with no job, and reopens txtJob. F5
                // then clears the next job the same way without closing the form.
                run.Type("txtJob", "1000");
                ((Button)run.Find("btnClear")).PerformClick();
                Assert.Single(run.Trans.StartView.dataView);
                Assert.Equal("", run.Row("JobNum"));
                Assert.Equal("A", run.Row("RowMod"));
                Assert.False(run.Box("txtJob").ReadOnly);
                run.Type("txtJob", "2000");
                run.Press(Keys.F5);
                Assert.Equal("", run.Box("txtJob").Text);
                Assert.False(run.Closed);
            }
        }

        [Fact]
        public void Clear_WhenNoLongerClockedIn_Closes()
        {
            using (var run = new Harness())
            {
                // Marks employee 100's labor header inactive in the store the session uses. The
                // clear then reports this in one message and closes the form.
                DataStore.Join((Session)run.Trans.Session).Data.Tables["LaborHed"].Rows[0]["ActiveTrans"] = false;
                run.Press(Keys.F5);
                Assert.Single(run.Messages);
                Assert.True(run.Closed);
            }
        }

        [Fact]
        public void Close_WithTheButtonOrEsc_LeavesWithoutValidatingTheTypedValue()
        {
            using (var run = new Harness())
            {
                // The text is set but the box is never left. Closing by button or by Escape
                // therefore leaves without checking the job, and no message appears.
                run.Box("txtJob").Text = "9999";
                ((Button)run.Find("btnClose")).PerformClick();
                Assert.True(run.Closed);
                Assert.Empty(run.Messages);
            }
            using (var run = new Harness())
            {
                run.Box("txtJob").Text = "9999";
                run.Press(Keys.Escape);
                Assert.True(run.Closed);
                Assert.Empty(run.Messages);
            }
        }
    }
}
