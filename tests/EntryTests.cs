/*
 * Drives the start-activity entry form through Harness, with a fresh form for each case, and
 * checks how each box handles what is typed. The checks cover the value stored in the current row,
 * the text shown again after a refusal, which boxes become read-only or bold, and the messages
 * raised. Every case runs on the Harness.Data records, so the traced values below come from its
 * jobs, operations and resources.
 */
using Xunit;

namespace Tests
{
    public class EntryTests
    {
        /// <summary>
        /// The cases read ReadOnly and Font.Bold together: a kept job shows both, and on txtResGrp
        /// both clear at once when an operation is chosen.
        /// </summary>
        static bool Locked(Harness run, string box) => run.Box(box).ReadOnly;
        static bool Bold(Harness run, string box) => run.Box(box).Font.Bold;

        [Fact]
        public void Job_Valid_IsKeptAndLocked_AndOpensTheOtherFields()
        {
            using (var run = new Harness())
            {
                // Before any job is kept, the boxes that depend on it are locked.
                Assert.True(Locked(run, "epnAssembly") && Locked(run, "epnOperation") && Locked(run, "txtRescID"));
                run.Type("txtJob", "1000");
                Assert.Equal("1000", run.Row("JobNum"));
                Assert.True(Locked(run, "txtJob") && Bold(run, "txtJob"));
                Assert.False(Locked(run, "epnAssembly") || Locked(run, "epnOperation") || Locked(run, "txtRescID"));
            }
        }

        [Fact]
        public void Job_Unknown_IsRefused_AndTheFieldKeepsItsValue()
        {
            using (var run = new Harness())
            {
                // Job 9999 has no JobHead record, so it is refused. The row keeps its empty
                // JobNum, the box shows that empty value again, and the box stays open for another
                // try.
                run.Type("txtJob", "9999");
                Assert.Equal(new[] { "Job 9999 is not valid." }, run.Messages);
                Assert.Equal("", run.Row("JobNum"));
                Assert.Equal("", run.Box("txtJob").Text);
                Assert.False(Locked(run, "txtJob"));
                Assert.True(Locked(run, "epnAssembly"));
            }
        }

        [Fact]
        public void Job_ShowsMultipleEmployees_OnlyWhenAnotherEmployeeIsActiveOnIt()
        {
            using (var run = new Harness())
            {
                // The harness runs as employee 100, but employee 102 has an active LaborDtl on job
                // 1000, so the label shows. Job 2000 has no active detail, so the label stays
                // empty.
                run.Type("txtJob", "1000");
                Assert.Equal("Multiple employees on this job", run.Find("shpMultipleEmployees").Text);
            }
            using (var run = new Harness())
            {
                run.Type("txtJob", "2000");
                Assert.Equal("", run.Find("shpMultipleEmployees").Text);
            }
        }

        [Fact]
        public void Assembly_KeptWhenOnTheJob_RefusedWhenNotANumberOrNotOnIt()
        {
            using (var run = new Harness())
            {
                // Job 2000 has only assembly 0. Text that is not a number is refused with one
                // message, and the box shows 0 again. The value 1 is a number but is not on the
                // job, so the row stays at 0.
                run.Type("txtJob", "2000");
                run.Type("epnAssembly", "x");
                Assert.Single(run.Messages);
                Assert.Equal("0", run.Box("epnAssembly").Text);
                run.Type("epnAssembly", "1");
                Assert.Equal(0, run.Row("AssemblySeq"));
                Assert.Equal("0", run.Box("epnAssembly").Text);
            }
            using (var run = new Harness())
            {
                // Job 1000 has assemblies 0 and 1, so 1 is kept with no message.
                run.Type("txtJob", "1000");
                run.Type("epnAssembly", "1");
                Assert.Equal(1, run.Row("AssemblySeq"));
                Assert.Empty(run.Messages);
            }
        }

        [Fact]
        public void Operation_FillsOpCodeAndGroup_RefusesUnknownOrText_AndZeroLocksTheOverrides()
        {
            using (var run = new Harness())
            {
                run.Type("txtJob", "1000");
                // With no operation chosen yet, the resource group and op code overrides are
                // locked and bold.
                Assert.True(Locked(run, "txtResGrp") && Bold(run, "txtResGrp"));
                Assert.True(Locked(run, "txtOpCode") && Bold(run, "txtOpCode"));
                // Job 1000, assembly 0 has only operations 10 and 20, so 99 is refused with the
                // job and assembly named in the text. Typing x then adds a second refusal, and
                // OprSeq stays 0.
                run.Type("epnOperation", "99");
                Assert.Equal(new[] { "Operation 99 is not on job 1000, assembly 0." }, run.Messages);
                run.Type("epnOperation", "x");
                Assert.Equal(2, run.Messages.Count);
                Assert.Equal(0, run.Row("OprSeq"));
                // Operation 10 carries OpCode SAW and group CUT. Once it is kept, both boxes fill
                // and the overrides open for editing.
                run.Type("epnOperation", "10");
                Assert.Equal(10, run.Row("OprSeq"));
                Assert.Equal("SAW", run.Box("txtOpCode").Text);
                Assert.Equal("CUT", run.Box("txtResGrp").Text);
                Assert.False(Locked(run, "txtResGrp") || Bold(run, "txtResGrp") || Locked(run, "txtOpCode"));
            }
        }

        [Fact]
        public void Resource_OfAnotherGroup_YesKeepsIt_NoRefusesIt_UnknownIsRefused()
        {
            using (var run = new Harness())
            {
                // Operation 10 puts group CUT on the row. WELD1 belongs to FAB, so keeping it asks
                // a question, and the queued No refuses it while the row keeps CUT.
                run.Type("txtJob", "1000");
                run.Type("epnOperation", "10");
                run.Answers.Enqueue(System.Windows.Forms.DialogResult.No);
                run.Type("txtRescID", "WELD1");
                Assert.Equal("", run.Row("ResourceID"));
                Assert.Equal("CUT", run.Row("ResourceGrpID"));
                // NONE has no Resource record, so it is refused with a message and no question.
                run.Type("txtRescID", "NONE");
                Assert.Equal("", run.Row("ResourceID"));
                Assert.Equal("Resource NONE is not valid.", run.Messages[1]);
                // The queue is now empty, so the harness answers this second question Yes. WELD1
                // is kept and its group FAB replaces CUT; the question, the refusal and the second
                // question make three messages.
                run.Type("txtRescID", "WELD1");
                Assert.Equal("WELD1", run.Row("ResourceID"));
                Assert.Equal("FAB", run.Box("txtResGrp").Text);
                Assert.Equal(3, run.Messages.Count);
            }
        }

        [Fact]
        public void Resource_WithNoGroupOnTheRow_IsKeptWithoutAQuestion_AndSetsTheGroup()
        {
            using (var run = new Harness())
            {
                // No operation is chosen, so the row has no group to conflict with. SAW1 is kept
                // without a question and brings its group CUT.
                run.Type("txtJob", "1000");
                run.Type("txtRescID", "SAW1");
                Assert.Empty(run.Messages);
                Assert.Equal("CUT", run.Row("ResourceGrpID"));
            }
        }

        [Fact]
        public void Overrides_KeptWhenKnown_RefusedWithAMessageWhenNot()
        {
            using (var run = new Harness())
            {
                run.Type("txtJob", "1000");
                run.Type("epnOperation", "10");
                // NONE appears in neither the ResourceGroup nor the OpMaster records, and each
                // refusal shows the operation's value again. FAB and WELD are both known, so they
                // are stored.
                run.Type("txtResGrp", "NONE");
                run.Type("txtOpCode", "NONE");
                Assert.Equal(new[] { "Resource group NONE is not valid.", "Operation code NONE is not valid." }, run.Messages);
                Assert.Equal("CUT", run.Box("txtResGrp").Text);
                Assert.Equal("SAW", run.Box("txtOpCode").Text);
                run.Type("txtResGrp", "FAB");
                run.Type("txtOpCode", "WELD");
                Assert.Equal("FAB", run.Row("ResourceGrpID"));
                Assert.Equal("WELD", run.Row("OpCode"));
            }
        }

        [Fact]
        public void RoleAndTimeType_StayDisabled_SinceProjectManagementIsNotLicensed()
        {
            using (var run = new Harness())
            {
                // Even after a valid job and operation, these two boxes stay locked.
                run.Type("txtJob", "1000");
                run.Type("epnOperation", "10");
                Assert.True(Locked(run, "txtProjectRole"));
                Assert.True(Locked(run, "txtTimeType"));
            }
        }
    }
}
