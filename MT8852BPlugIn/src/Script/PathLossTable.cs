using System;
using System.Collections.ObjectModel;

namespace MT8852BPlugIn.Script
{
    /// <summary>
    /// Path offsets for one instrument table; at most one entry per frequency, kept in insertion
    /// order, which is the order the edit commands are sent in.
    /// </summary>
    [Serializable]
    public class PathLossTable
    {
        private int tableNumber;
        private Collection<PathOffset> table;

        public PathLossTable(int tableNumber)
        {
            this.tableNumber = tableNumber;
            this.table = new Collection<PathOffset>();
        }


        public PathLossTable(PathLossTable pathLossTable)
        {
            this.tableNumber = pathLossTable.tableNumber;
            // Copies the list but shares the PathOffset objects; an Add replaces an entry rather than
            // changing it, so neither table's edits reach the other.
            this.table = new Collection<PathOffset>(new System.Collections.Generic.List<PathOffset>(pathLossTable.table));
        }

        public ReadOnlyCollection<PathOffset> Table
        {
            get
            {
                return new ReadOnlyCollection<PathOffset>(table);
            }
        }

        public void Clear()
        {
            table.Clear();
        }

        public void Add(PathOffset pathOffset)
        {
            PathOffset entry = FindEntry(pathOffset);
            if (entry != null)
            {
                //  We already had the same frequency, so the new entry takes its place.
                table[table.IndexOf(entry)] = pathOffset;
                return;
            }

            //  Add new entry.
            table.Add(pathOffset);
        }

        public void Delete(PathOffset pathOffset)
        {
            PathOffset entry = FindEntry(pathOffset);
            if (entry != null)
            {
                //  Found frequency.
                table.Remove(entry);
            }
        }

        private PathOffset FindEntry(PathOffset pathOffset)
        {
            PathOffset entry = null;
            foreach (var e in table)
            {
                // Frequencies are compared by value, so separate objects holding the same number match.
                if (pathOffset.Frequency.Value == e.Frequency.Value)
                {
                    entry = e;
                    break;
                }
            }
            return entry;
        }

        public Collection<string> InstrumentSetCommands()
        {
            Collection<string> commands = new Collection<string>();
            
            // The table is cleared on the instrument first so entries deleted here do not survive
            // there; an empty table yields only this command.
            commands.Add("PATHTBLCLR " + tableNumber.ToString());
            foreach (PathOffset pathOffset in table)
            {
                commands.Add("PATHEDIT " + tableNumber.ToString() + ", FREQ, " + pathOffset.Frequency.ToString() + "MHZ, " + pathOffset.Offset.CommandFormat(pathOffset.Offset.Value));
            }
            
            return commands;
        }
    }
}
