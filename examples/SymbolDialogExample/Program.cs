/*
 * Hands the dialog four symbol entries from two programs and, only if the user closes it with OK,
 * prints name, address and type of each entry marked Selected. The ticks are read from the same
 * entry objects after the dialog is disposed, so they outlive the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SiemensPlc.Visual;

namespace SymbolDialogExample
{
    /// <summary>
    /// The host's part: builds a symbol list, lets the user tick entries in the dialog and prints the ticked ones after OK
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            List<SymbolTableEntry> entries = new List<SymbolTableEntry>
            {
                new SymbolTableEntry { Name = "Motor_On", Address = "Q 0.0", DataType = "BOOL", Comment = "Main motor running", ProgramName = "Line1" },
                new SymbolTableEntry { Name = "Speed_Set", Address = "MW 10", DataType = "INT", Comment = "Speed set point", ProgramName = "Line1" },
                new SymbolTableEntry { Name = "Temp_Oven", Address = "DB10.DBD 4", DataType = "REAL", Comment = "Oven temperature", ProgramName = "Line2" },
                new SymbolTableEntry { Name = "Door_Closed", Address = "I 1.3", DataType = "BOOL", Comment = "Door switch", ProgramName = "Line2" },
            };
            using (SymbolTableEntrySelectionForm form = new SymbolTableEntrySelectionForm(entries, "IPETRONIK2", false))
            {
                // Any result other than OK ends the program without printing.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            foreach (SymbolTableEntry entry in entries.Where(entry => entry.Selected))
            {
                Console.WriteLine("{0}\t{1}\t{2}", entry.Name, entry.Address, entry.DataType);
            }
        }
    }
}
