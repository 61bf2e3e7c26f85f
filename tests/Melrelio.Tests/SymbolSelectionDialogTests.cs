/*
 * Opens the symbol selection form on two entries and drives it from its Shown event. The handler
 * ticks one row in the grid and presses OK. The test then checks that only that entry's Selected
 * flag is set after the modal dialog returns, and that the ProgramName column is hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IPETRONIK.Visual.Controls;
using SiemensPlc.Visual;
using Xunit;

namespace Melrelio.Tests
{
    public class SymbolSelectionDialogTests
    {
        [Fact]
        public void EntryTickedInTheGridIsSelectedAfterOk()
        {
            // Row order follows list order, so grid row 1 must be Speed_Set.
            List<SymbolTableEntry> entries = new List<SymbolTableEntry>
            {
                new SymbolTableEntry { Name = "Motor_On", Address = "Q 0.0", DataType = "BOOL", ProgramName = "Line1" },
                new SymbolTableEntry { Name = "Speed_Set", Address = "MW 10", DataType = "INT", ProgramName = "Line1" },
            };
            using (SymbolTableEntrySelectionForm form = new SymbolTableEntrySelectionForm(entries, "IPETRONIK2", false))
            {
                DataGridView table = null;
                Exception fault = null;
                // Shown fires once the modal loop is running, so the grid can be edited and OK
                // clicked from inside it.
                form.Shown += (sender, e) =>
                {
                    try
                    {
                        // Single throws unless there is exactly one grid and one DataGridView
                        // inside it, which sends control to the catch block.
                        table = form.Controls.OfType<IPEGrid>().Single().Controls.OfType<DataGridView>().Single();
                        Assert.Equal("Speed_Set", table.Rows[1].Cells["Name"].Value);
                        // Ticking the Selected cell of row 1 is expected to carry over to the
                        // second entry's Selected property once OK is pressed.
                        table.Rows[1].Cells["Selected"].Value = true;
                        form.Controls.OfType<IPEButton>().Single(button => button.DialogResult == DialogResult.OK).PerformClick();
                    }
                    catch (Exception exception)
                    {
                        // The exception is kept and the form closed, so ShowDialog returns instead
                        // of blocking. The failure then surfaces through Assert.Null.
                        fault = exception;
                        form.Close();
                    }
                };
                DialogResult result = form.ShowDialog();
                Assert.Null(fault);
                Assert.Equal(DialogResult.OK, result);
                // Only Speed_Set may be selected; Motor_On was never ticked.
                Assert.Equal(new[] { "Speed_Set" }, entries.Where(entry => entry.Selected).Select(entry => entry.Name));
                Assert.False(table.Columns["ProgramName"].Visible);
            }
        }
    }
}
