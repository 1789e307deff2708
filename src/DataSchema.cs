/*
 * Builds an in-memory ADO.NET schema of one DataSet holding two untyped DataTables, with every
 * table name, column name and column type name fetched from StringTable.ReadString by integer
 * offset. All the work happens in the constructor: it creates the set and the tables, fills in
 * each table's columns, and only then attaches each table to the set. No rows, keys or relations
 * are defined, so callers receive empty tables to fill and link themselves.
 */
namespace About {
    using System;
    
    
    /// <summary>
    /// Holds the built schema in three public, writable fields, so any caller can replace or change
    /// them after construction.
    /// </summary>
    internal class DataSchema {
        /// <summary>
        /// Container for both tables; its name comes from offset 447.
        /// </summary>
        public global::System.Data.DataSet Database;
        /// <summary>
        /// Gets 30 columns. The first is typed from offset 527 and the other 29 from offset 565.
        /// </summary>
        public global::System.Data.DataTable MainTable;
        /// <summary>
        /// Gets 13 columns. The first six are typed from offset 527 and the last seven from offset
        /// 565.
        /// </summary>
        public global::System.Data.DataTable DetailTable;
        
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this constructor rather than into it,
        /// so breakpoints set inside it are skipped during stepping.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSchema() {
            // All three objects are created before any column is added, so the later Add calls can
            // refer to both tables.
            this.Database = new global::System.Data.DataSet(StringTable.ReadString(447));
            this.MainTable = new global::System.Data.DataTable(StringTable.ReadString(464));
            this.DetailTable = new global::System.Data.DataTable(StringTable.ReadString(489));
            // Type.GetType returns null when the name read from the table does not resolve to a
            // loadable type, so every column depends on offsets 527 and 565 naming real types.
            this.MainTable.Columns.Add(StringTable.ReadString(506), global::System.Type.GetType(StringTable.ReadString(527)));
            // Column ordinals follow the order of these Add calls. Any code that reads MainTable
            // columns by index depends on this sequence staying unchanged.
            this.MainTable.Columns.Add(StringTable.ReadString(552), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(592), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(625), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(654), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(671), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(694), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(721), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(750), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(791), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(810), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(827), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(844), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(863), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(880), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(903), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(932), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(959), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(986), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1009), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1026), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1055), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1080), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1113), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1142), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1165), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1188), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1203), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1230), global::System.Type.GetType(StringTable.ReadString(565)));
            this.MainTable.Columns.Add(StringTable.ReadString(1269), global::System.Type.GetType(StringTable.ReadString(565)));
            // MainTable is added only after all of its columns exist. A DataSet rejects a second
            // table with the same name, so offsets 464 and 489 must yield different names.
            this.Database.Tables.Add(this.MainTable);
            // Column names are unique only within one table. DetailTable can reuse names from
            // MainTable, but a repeated name inside DetailTable would make Add throw.
            this.DetailTable.Columns.Add(StringTable.ReadString(1286), global::System.Type.GetType(StringTable.ReadString(527)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1299), global::System.Type.GetType(StringTable.ReadString(527)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1328), global::System.Type.GetType(StringTable.ReadString(527)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1339), global::System.Type.GetType(StringTable.ReadString(527)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1356), global::System.Type.GetType(StringTable.ReadString(527)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1379), global::System.Type.GetType(StringTable.ReadString(527)));
            // The column type switches here from offset 527 to offset 565 and stays there for the
            // rest of DetailTable.
            this.DetailTable.Columns.Add(StringTable.ReadString(1408), global::System.Type.GetType(StringTable.ReadString(565)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1425), global::System.Type.GetType(StringTable.ReadString(565)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1444), global::System.Type.GetType(StringTable.ReadString(565)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1457), global::System.Type.GetType(StringTable.ReadString(565)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1486), global::System.Type.GetType(StringTable.ReadString(565)));
            this.DetailTable.Columns.Add(StringTable.ReadString(1515), global::System.Type.GetType(StringTable.ReadString(565)));
            // Reuses offset 1269, the name given to MainTable's last column, so both tables end
            // with a column of the same name and type.
            this.DetailTable.Columns.Add(StringTable.ReadString(1269), global::System.Type.GetType(StringTable.ReadString(565)));
            // DetailTable is added last, so it sits at index 1 in Database.Tables and MainTable at
            // index 0.
            this.Database.Tables.Add(this.DetailTable);
        }
    }
}
