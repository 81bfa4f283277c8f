// Server stand-in: the data behind every operation. data/store.xml (a DataSet with its schema)
// holds the tables; data/operations.xml says which tables an operation reads or writes and which
// arguments filter which columns. Operations not listed there follow these rules by name. The verb
// an operation starts with (Get, Set, Delete...) or ends with (...Select, ...Update, ...Delete)
// gives its kind; the rest of its name names its table (GetClientEpisodes -> ClientEpisodes,
// UserDefinedFieldUpdate -> UserDefinedField; or the singular/plural).
//  - reads return the named table(s) with the rows whose columns match the arguments of the same
//    name (a DataSet argument's first row counts as arguments); a plain result is the column named
//    like the operation (GetInstanceName -> InstanceName);
//  - Delete removes the matching rows of the named table, else of the table whose key an argument
//    names (DeleteDiagnosis(EpisodeDiagnosisID) -> EpisodeDiagnosis);
//  - writes with plain arguments named like the table's columns upsert one row of it (by its key
//    argument; a new row gets the next id, which is returned); a DataSet argument's rows belong to
//    that row and are written after it;
//  - any other DataSet argument is written: its changed rows are upserted into the tables of the
//    same name (a new row gets the next id, which is returned), its deleted rows removed;
//  - Replace="CPRuleParm,CPRuleCriteria": those tables of a DataSet are lists of the row written
//    first (the client sends the whole list): their stored rows of it are replaced by the rows
//    given, which take its id (CPRuleID 0 -> the new rule's; a new approach's disciplines), and the
//    write answers its id;
//  - other results are the type's plain default ("" for text, an empty DataSet).
// A table's key is the column <Table>ID, else its first column. Changes stay in this working copy
// in memory; the data files are never written.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Velreto.ServerStandIn
{
    class Store
    {
        public readonly DataSet Data = new DataSet();
        readonly List<XmlElement> rules = new List<XmlElement>();
        // an operation's kind: by the verb it starts with, else the one it ends with (UserDefinedFieldUpdate)
        static readonly string[] ReadVerbs = { "Get", "Select", "Load", "Find", "Fetch", "Retrieve", "Search", "Refresh", "Check", "Rpt" };
        static readonly string[] WriteVerbs = { "Set", "Save", "Update", "Insert", "Add", "Create" };
        static readonly string[] DeleteVerbs = { "Delete", "Remove" };
        static readonly string[] ReadEnds = { "Select", "List" }, WriteEnds = { "Update", "Insert", "Save" }, DeleteEnds = { "Delete" };

        readonly string dataDir;

        public Store(string dataDir)
        {
            this.dataDir = dataDir;
            Data.ReadXml(Path.Combine(dataDir, "store.xml"), XmlReadMode.ReadSchema);
            Data.AcceptChanges();
            var doc = new XmlDocument();
            doc.Load(Path.Combine(dataDir, "operations.xml"));
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Operation"))
                rules.Add(e);
        }

        public object Call(Operation op, object[] args, out string outcome)
        {
            XmlElement rule = FindRule(op, args);
            Type result = op.Method.ReturnType;
            List<DataSet> sets = args.Select(AsDataSet).Where(d => d != null).ToList();
            arguments = Named(op, args);
            written = null;
            wrote.Clear();
            // Refuse: a delete (or retire) that a stored row still holds answers that row's code and changes nothing
            string refused = Refused(rule);
            if (refused != null)
            {
                outcome = "refused " + refused;
                return Constant(refused, result);
            }
            if (rule != null && rule.HasAttribute("Move"))
                return Move(op, rule, out outcome);
            // File="Labels.txt": the DataSet's rows are written to a text file of the stand-in's own (with Tables: the rows the rule
            // reads, for a statement the server gathers itself); Serves: such a file in parts
            if (rule != null && rule.HasAttribute("File") && (sets.Count > 0 || rule.HasAttribute("Tables")))
                return MakeFile(op, rule, rule.HasAttribute("Tables") ? (DataSet)Read(op, rule, args, out outcome, true) : sets[0], args, out outcome);
            if (rule != null && rule.HasAttribute("Serves"))
                return Serve(op, rule, args, out outcome);
            if (rule != null && rule.HasAttribute("Print"))
                return Print(op, rule, args, out outcome);
            if (rule != null && rule.HasAttribute("Result"))
            {
                // Writes + Result: the DataSet (else the arguments) is written, then the fixed result answers (0 = saved)
                if (rule.HasAttribute("Writes") && sets.Count > 0)
                    WriteDataSet(op, rule, sets[0], out outcome);
                // or, with no DataSet, the arguments named like the first Writes table's columns
                else if (rule.HasAttribute("Writes") && Tables(op, rule, "Writes").Count > 0
                    && Enumerable.Range(0, args.Length).Any(p => Tables(op, rule, "Writes")[0].Columns.Contains(op.Parameters[p].Name)))
                    WriteArguments(op, rule, Tables(op, rule, "Writes")[0], args, sets, out outcome);
                outcome = "result " + rule.GetAttribute("Result") + Also(rule);   // Also: after the write (a post's totals)
                // Result="Next:Service": a fresh id of that table (the seed a client numbers its new rows from)
                if (rule.GetAttribute("Result").StartsWith("Next:"))
                {
                    DataTable seeded = Data.Tables[rule.GetAttribute("Result").Substring(5)];
                    object next = NextId(seeded, Key(seeded));
                    outcome = "result " + next;
                    return ToType(next, result);
                }
                // Result="Argument:Name": the value of the call's argument Name (the status a task update was sent)
                if (rule.GetAttribute("Result").StartsWith("Argument:"))
                    return ToType(arguments.Where(a => string.Equals(a.Key, rule.GetAttribute("Result").Substring(9), StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault(), result);
                return Constant(rule.GetAttribute("Result"), result);
            }
            // Kind="delete": the rule names the kind where the name does not (a verb mid-name)
            string kind = rule != null && rule.HasAttribute("Kind") ? rule.GetAttribute("Kind") : Kind(op.Name);
            if (kind == "delete")
                return Delete(op, rule, args, out outcome);
            if (kind == "read")
                return Read(op, rule, args, out outcome);
            List<DataTable> targets = Tables(op, rule, "Writes");
            if (targets.Count > 0 && (kind == "write" || rule != null && rule.HasAttribute("Writes"))
                // By="DataSet": a call carrying a DataSet writes its rows, whatever plain arguments it also takes (OrderInsert's EpisodeID)
                && !(sets.Count > 0 && rule != null && rule.GetAttribute("By") == "DataSet")
                && (Enumerable.Range(0, args.Length).Any(p => AsDataSet(args[p]) == null && targets[0].Columns.Contains(op.Parameters[p].Name))
                    // or its Key finds the row by an argument (LibraryInactivate: CPProblemLibraryID=CPLibraryID)
                    || rule != null && Names(rule.GetAttribute("Key")).Select(x => x.Split('=')).Any(kv => kv.Length == 2 && targets[0].Columns.Contains(kv[0].Trim())
                        && op.Parameters.Any(x => string.Equals(x.Name, kv[1].Trim(), StringComparison.OrdinalIgnoreCase)))))
            {
                object stored = WriteArguments(op, rule, targets[0], args, sets, out outcome);
                outcome += Also(rule) + Copies(rule);
                return Answer(op, rule, args, stored);
            }
            if (sets.Count > 0)
            {
                object stored = WriteDataSet(op, rule, sets[0], out outcome);
                // later DataSet arguments belong to the row the first one wrote (with Replace their tables are its lists)
                DataRow first = written;
                foreach (DataSet more in sets.Skip(1))
                {
                    string also;
                    owner = first;
                    WriteDataSet(op, rule, more, out also);
                    owner = null;
                    written = first;
                    outcome += "; " + also;
                }
                outcome += Also(rule);
                return Answer(op, rule, args, stored);
            }
            return Read(op, rule, args, out outcome);
        }

        // the call's arguments by name, and the last row it wrote (calls come one at a time)
        List<KeyValuePair<string, object>> arguments;
        DataRow written, owner;
        // the last row this call wrote into each stored table (Also's Table.Column(*))
        readonly Dictionary<string, DataRow> wrote = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);

        // Answer="StatusInfo(Status=DocumentID)": a write answers with a one-row table of that name whose
        // columns hold the written row's columns ("written": true, the row was stored); Lookup fills its other columns,
        // and the rule's Tables are read (by its Filter) into the same answer (MDS3_Assessment_Create's Demographics, Facility)
        object Answer(Operation op, XmlElement rule, object[] args, object result)
        {
            if (rule == null || !rule.HasAttribute("Answer") || written == null) return result;
            string[] parts = rule.GetAttribute("Answer").Split(new[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
            var answer = new DataTable(parts[0].Trim());
            DataRow row = answer.NewRow();
            foreach (string[] kv in Names(parts[1]).Select(x => x.Split('=')))
            {
                string source = kv[kv.Length - 1].Trim();
                object value = source == "written" ? (object)true : written.Table.Columns.Contains(source) ? written[source] : DBNull.Value;
                answer.Columns.Add(kv[0].Trim(), value == DBNull.Value ? typeof(string) : value.GetType());
                row[kv[0].Trim()] = value;
            }
            answer.Rows.Add(row);
            LookUp(rule, answer);
            var set = new DataSet("NewDataSet");
            set.Tables.Add(answer);
            if (rule.HasAttribute("Tables") && op.Method.ReturnType == typeof(DataSet))
            {
                string read;
                var tables = (DataSet)Read(op, rule, args, out read);
                foreach (DataTable t in tables.Tables.Cast<DataTable>().ToList()) { tables.Tables.Remove(t); set.Tables.Add(t); }
            }
            set.AcceptChanges();
            return WriteResult(op.Method.ReturnType, null, set);
        }

        // Also="Activity(SpanID=LevelOfCareID,TypeID,Type='Level of Care',Description=xLevelOfCare.Description(xLevelOfCareID=xLevelOfCareID))":
        // a write also upserts one row of another table built from the written row, as the server's joins keep such lists: a
        // column takes the written row's column of the source name, else the argument's ('text' a constant, Table.Column(Key=RowColumn)
        // that table's column from its row whose Key holds the source's value); the stored row whose first two listed columns hold
        // the same values is updated, else a new row (the next id) is added (a column listed twice: found by it alone);
        // several tables are separated by ';'. Each="Lines(BatchID)": Also is built once from each stored row of Lines whose BatchID
        // holds the written row's (else the argument's; a text "A|B" names several), instead of from the written row alone (a batch's
        // post copies each of its lines; a message goes to each user its recipients reach)
        string Also(XmlElement rule)
        {
            if (rule == null || !rule.HasAttribute("Also") || written == null) return "";
            string[] each = rule.GetAttribute("Each").Split(new[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
            object of = each.Length != 2 ? null : written.Table.Columns.Contains(each[1]) ? written[each[1]] : AlsoValue(each[1]);
            if (of == null || !Data.Tables.Contains(each[0]) || !Data.Tables[each[0]].Columns.Contains(each[1]))
                return string.Concat(rule.GetAttribute("Also").Split(';').Where(x => x.Contains("(")).Select(x => AlsoTable(x.Trim(), rule)));
            DataRow batch = written;
            string done = "";
            object[] values = of is string ? ((string)of).Split('|') : new[] { of };
            foreach (DataRow line in Data.Tables[each[0]].Rows.Cast<DataRow>().Where(r => values.Any(v => Same(r[each[1]], v))).ToList())
            {
                written = line;
                done += string.Concat(rule.GetAttribute("Also").Split(';').Where(x => x.Contains("(")).Select(x => AlsoTable(x.Trim(), rule)));
            }
            written = batch;
            return done;
        }

        // Copies="CPProblem(CPProblemID=CPID);CPGoal(CPParentID=CPSetID,Version = 9999);...": the rows under a row this call copied
        // are copied too, level by level. The first entry pairs the stored row whose Column holds the call's argument with the row
        // this call wrote into that table (Also's copy of it); each next entry copies the rows of its table whose Column holds the
        // Source value of a row paired at the level before (and that the filter expression after a comma selects) as new rows (the
        // next id) whose Column holds the copy's value, the rule's Columns filled in (a problem's goals, their approaches, theirs)
        string Copies(XmlElement rule)
        {
            if (rule == null || !rule.HasAttribute("Copies")) return "";
            var pairs = new List<DataRow[]>();
            string done = "";
            foreach (string spec in rule.GetAttribute("Copies").Split(';'))
            {
                int open = spec.IndexOf('(');
                string name = spec.Substring(0, open).Trim(), inner = spec.Substring(open + 1, spec.LastIndexOf(')') - open - 1);
                string[] link = inner.Split(',')[0].Split('=').Select(x => x.Trim()).ToArray();
                if (!Data.Tables.Contains(name)) break;
                DataTable table = Data.Tables[name];
                if (pairs.Count == 0 && done.Length == 0)
                {
                    object value = arguments.Where(a => string.Equals(a.Key, link[1], StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault();
                    DataRow from = table.Rows.Cast<DataRow>().FirstOrDefault(r => Same(r[link[0]], value));
                    if (from == null || !wrote.ContainsKey(name)) break;
                    pairs.Add(new[] { from, wrote[name] });
                    done = "; copies under " + name + " row " + wrote[name][Key(table)];
                    continue;
                }
                var next = new List<DataRow[]>();
                foreach (DataRow[] pair in pairs)
                    foreach (DataRow from in table.Select(inner.Contains(",") ? inner.Substring(inner.IndexOf(',') + 1) : "").Where(r => Same(r[link[0]], pair[0][link[1]])).ToList())
                    {
                        DataRow copy = table.NewRow();
                        copy.ItemArray = from.ItemArray;
                        copy[Key(table)] = NextId(table, Key(table));
                        copy[link[0]] = pair[1][link[1]];
                        table.Rows.Add(copy);
                        Fill(rule, copy);
                        next.Add(new[] { from, copy });
                        done += "; " + name + " row " + copy[Key(table)];
                    }
                pairs = next;
            }
            Data.AcceptChanges();
            return done;
        }

        // a new row is ranked by the rule's Rank where its table has that column (a document's next history Version);
        // a table no write of this call wrote before is its Table.Column(*) for the tables after it
        string AlsoTable(string spec, XmlElement rule)
        {
            int open = spec.IndexOf('(');
            string name = spec.Substring(0, open).Trim();
            if (!Data.Tables.Contains(name)) return "";
            DataTable target = Data.Tables[name];
            var pairs = new List<KeyValuePair<string, object>>();
            var sources = new Dictionary<string, string>();
            foreach (string entry in Names(spec.Substring(open + 1, spec.LastIndexOf(')') - open - 1)))
            {
                int eq = entry.IndexOf('=');
                string column = (eq < 0 ? entry : entry.Substring(0, eq)).Trim(), source = (eq < 0 ? entry : entry.Substring(eq + 1)).Trim();
                if (target.Columns.Contains(column)) { pairs.Add(new KeyValuePair<string, object>(column, AlsoValue(source))); sources[column] = source; }
            }
            var find = pairs.Take(2).ToList();
            if (find.Count == 0 || find[0].Value == null || find[0].Value == DBNull.Value) return "";   // the written row lacks it: not this table's
            DataRow row = target.Rows.Cast<DataRow>().FirstOrDefault(r => find.All(f => Same(r[f.Key], f.Value)));
            bool added = row == null;
            if (row == null)
            {
                row = target.NewRow();
                DataColumn key = Key(target);
                row[key] = NextId(target, key);
                target.Rows.Add(row);
            }
            foreach (var p in pairs)
            {
                // an expression the written row alone does not give may also name the stored row's columns (Balance=Balance - Amount + 0)
                object value = p.Value ?? (sources[p.Key].Contains(" + ") || sources[p.Key].StartsWith("IIF(", StringComparison.OrdinalIgnoreCase) ? Evaluate(written, sources[p.Key], row) : null);
                // a quoted constant goes through Constant ('now' is the time of the write, as in Columns)
                row[p.Key] = value == null || value == DBNull.Value ? DBNull.Value : sources[p.Key].StartsWith("'") ? Constant(value.ToString(), target.Columns[p.Key].DataType) : ToType(value, target.Columns[p.Key].DataType);
            }
            // *=PRI(EpisodeID,AssessmentDate): the row's unlisted columns are copied from the stored row of that table holding the
            // written row's EpisodeID with the latest AssessmentDate before the written row's (a copy of the prior assessment)
            string[] prior = Names(spec.Substring(open + 1, spec.LastIndexOf(')') - open - 1)).Where(e => e.StartsWith("*="))
                .Select(e => e.Substring(2).Split(new[] { '(', ',', ')' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray()).FirstOrDefault();
            DataRow from = prior == null || !Data.Tables.Contains(prior[0]) ? null : Data.Tables[prior[0]].Rows.Cast<DataRow>()
                .Where(r => r != row && Same(r[prior[1]], written[prior[1]]) && r[prior[2]] != DBNull.Value && System.Collections.Comparer.Default.Compare(r[prior[2]], written[prior[2]]) < 0)
                .OrderBy(r => r[prior[2]]).LastOrDefault();
            if (from != null)
                foreach (DataColumn c in target.Columns.Cast<DataColumn>().Where(c => c != Key(target) && !sources.ContainsKey(c.ColumnName) && from.Table.Columns.Contains(c.ColumnName)))
                    row[c] = from[c.ColumnName];
            if (added) Rank(rule, row, null);
            if (!wrote.ContainsKey(name)) wrote[name] = row;
            Data.AcceptChanges();
            return "; " + name + " row " + row[Key(target)];
        }

        object AlsoValue(string source)
        {
            if (source.Contains(" + ") || source.StartsWith("IIF(", StringComparison.OrdinalIgnoreCase)) return Evaluate(written, source);   // an expression over the written row
            if (source.StartsWith("'")) return source.Trim('\'');
            // Table.Column(*): that column of the row this call wrote into Table (an admission's new episode)
            if (source.EndsWith("(*)"))
            {
                string[] tc = source.Substring(0, source.Length - 3).Split('.');
                return tc.Length == 2 && wrote.ContainsKey(tc[0]) && wrote[tc[0]].Table.Columns.Contains(tc[1]) ? wrote[tc[0]][tc[1]] : null;
            }
            // Table.Column(Key=Source), where Source may itself be such a lookup
            int open = source.IndexOf('('), eq = source.IndexOf('=');
            string[] parts = open < 0 || eq < open || !source.EndsWith(")") ? new string[0] : source.Substring(0, open).Split('.')
                .Concat(new[] { source.Substring(open + 1, eq - open - 1), source.Substring(eq + 1, source.Length - eq - 2) }).Select(x => x.Trim()).ToArray();
            if (parts.Length == 4)
            {
                object value = AlsoValue(parts[3]);
                if (value == null || !Data.Tables.Contains(parts[0]) || !Data.Tables[parts[0]].Columns.Contains(parts[2])
                    || !Data.Tables[parts[0]].Columns.Contains(parts[1])) return null;
                DataRow found = Data.Tables[parts[0]].Rows.Cast<DataRow>().FirstOrDefault(r => Same(r[parts[2]], value));
                return found == null ? null : found[parts[1]];
            }
            if (written.Table.Columns.Contains(source) && written[source] != DBNull.Value) return written[source];
            return arguments.Where(a => string.Equals(a.Key, source, StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault();
        }

        static DataSet AsDataSet(object value)
        {
            var table = value as DataTable;
            return table != null ? table.DataSet ?? Wrap(table) : value as DataSet;
        }

        /// <summary>The arguments by name; a DataSet argument gives the columns of its first row.</summary>
        static List<KeyValuePair<string, object>> Named(Operation op, object[] args)
        {
            var named = new List<KeyValuePair<string, object>>();
            for (int p = 0; p < args.Length; p++)
            {
                DataSet ds = AsDataSet(args[p]);
                if (ds == null)
                    named.Add(new KeyValuePair<string, object>(op.Parameters[p].Name, args[p]));
                else if (ds.Tables.Count > 0)
                {
                    // the first row still there (a DataSet of deleted rows only gives no arguments)
                    DataRow first = ds.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted);
                    if (first != null)
                        foreach (DataColumn c in ds.Tables[0].Columns)
                            named.Add(new KeyValuePair<string, object>(c.ColumnName, first[c] == DBNull.Value ? null : first[c]));
                }
            }
            return named;
        }

        XmlElement FindRule(Operation op, object[] args)
        {
            foreach (XmlElement e in rules)
            {
                if (!string.Equals(e.GetAttribute("Name"), op.Service + "." + op.Name, StringComparison.OrdinalIgnoreCase)) continue;
                string when = e.GetAttribute("When");
                if (when.Length == 0) return e;
                // a DataSet argument's first row counts as arguments (SetActivity's TypeID); When="A=1;B=0": every condition must hold
                var named = Named(op, args);
                if (when.Split(';').All(condition =>
                {
                    string[] kv = condition.Split('=');
                    string value = kv[kv.Length - 1].Trim();
                    return named.Any(a => (kv.Length == 1 || string.Equals(a.Key, kv[0].Trim(), StringComparison.OrdinalIgnoreCase))
                        && string.Equals(Convert.ToString(a.Value, CultureInfo.InvariantCulture), value, StringComparison.OrdinalIgnoreCase));
                }))
                    return e;
            }
            return null;
        }

        // ---- reads ----

        object Read(Operation op, XmlElement rule, object[] args, out string outcome, bool asDataSet = false)
        {
            var result = new DataSet("NewDataSet");
            // Union="Summary=Activity(EffectiveDate=Date,...);Span(EffectiveDate=BeginDate,...)": one table built from the rows of
            // several stored tables (each column as Also takes it from a row), in the order of its first column; Filter, Lookup apply
            if (rule != null && rule.HasAttribute("Union"))
            {
                string spec = rule.GetAttribute("Union");
                DataTable union = Union(spec.Substring(0, spec.IndexOf('=')).Trim(), spec.Substring(spec.IndexOf('=') + 1)), copy = union.Clone();
                foreach (DataRow row in Matching(op, rule, union, args))
                    copy.ImportRow(row);
                LookUp(rule, copy);
                result.Tables.Add(copy);
            }
            // Tables="xGender=xGender(ID=xGenderID,Description,ShortDesc)": a stored table answered under the client's name with the
            // columns the server's select gives it (each taken as Union takes it; one the stored table lacks is empty)
            foreach (string entry in (rule == null ? new string[0] : Names(rule.GetAttribute("Tables"))).Where(n => n.Contains("(")))
            {
                DataTable built = Union(entry.Substring(0, entry.IndexOf('=')).Trim(), entry.Substring(entry.IndexOf('=') + 1)), copy = built.Clone();
                foreach (DataRow row in Ordered(rule, Matching(op, rule, built, args)))
                    copy.ImportRow(row);
                Leave(rule, copy);   // as for a stored table (a report's Sort Order above; the columns only its filters use)
                result.Tables.Add(copy);
            }
            foreach (DataTable table in Tables(op, rule, "Tables"))
            {
                DataTable copy = table.Clone();
                foreach (DataRow row in Ordered(rule, Matching(op, rule, table, args)))
                    copy.ImportRow(row);
                LookUp(rule, copy);
                Carried(rule, copy);
                Leave(rule, copy);
                // Tables="DetailInfo=LedgerDetail": the stored table answered under the name the client reads
                string shown = rule == null ? null : Names(rule.GetAttribute("Tables")).Select(n => n.Split('='))
                    .Where(kv => kv.Length == 2 && kv[1].Trim() == table.TableName).Select(kv => kv[0].Trim()).FirstOrDefault();
                if (shown != null) copy.TableName = shown;
                result.Tables.Add(copy);
            }
            result.AcceptChanges();
            outcome = "rows " + (result.Tables.Count == 0 ? "none (no table)"
                : string.Join(" ", result.Tables.Cast<DataTable>().Select(t => t.TableName + ":" + t.Rows.Count)));
            Type type = op.Method.ReturnType;
            if (type == typeof(DataSet) || asDataSet) return result;
            if (type == typeof(DataTable))
            {
                if (result.Tables.Count == 0) return Default(type);
                DataTable first = result.Tables[0];
                result.Tables.Remove(first);
                return first;
            }
            // a plain result: the column named like the operation (GetInstanceName -> InstanceName)
            string column = Strip(op.Name);
            foreach (DataTable t in result.Tables)
                if (t.Rows.Count > 0 && t.Columns.Contains(column) && t.Rows[0][column] != DBNull.Value)
                {
                    outcome += ", " + column + "=" + t.Rows[0][column];
                    return ToType(t.Rows[0][column], type);
                }
            return Default(type);
        }

        DataTable Union(string name, string parts)
        {
            var rows = new List<List<KeyValuePair<string, object>>>();
            var types = new Dictionary<string, Type>();   // a column given by a stored column keeps its type when no row holds a value
            var names = new List<string>();   // every listed column, also when no row holds one
            DataRow keep = written;
            foreach (string part in parts.Split(';').Select(x => x.Trim()).Where(x => x.Contains("(")))
            {
                string table = part.Substring(0, part.IndexOf('(')).Trim();
                if (!Data.Tables.Contains(table)) continue;
                string[] entries = Names(part.Substring(part.IndexOf('(') + 1, part.LastIndexOf(')') - part.IndexOf('(') - 1));
                names.AddRange(entries.Select(e => e.Split('=')[0].Trim()));
                foreach (string e in entries.Where(e => Data.Tables[table].Columns.Contains(e.Substring(e.IndexOf('=') + 1).Trim())))
                    types[e.Split('=')[0].Trim()] = Data.Tables[table].Columns[e.Substring(e.IndexOf('=') + 1).Trim()].DataType;
                foreach (DataRow row in Data.Tables[table].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList())
                {
                    written = row;
                    rows.Add(entries.Select(e => e.IndexOf('=') < 0 ? new KeyValuePair<string, object>(e.Trim(), AlsoValue(e.Trim()))
                        : new KeyValuePair<string, object>(e.Substring(0, e.IndexOf('=')).Trim(), AlsoValue(e.Substring(e.IndexOf('=') + 1).Trim()))).ToList());
                }
            }
            written = keep;
            var union = new DataTable(name);
            foreach (string column in names.Concat(rows.SelectMany(r => r.Select(p => p.Key))).Distinct())
                union.Columns.Add(column, rows.SelectMany(r => r).Where(p => p.Key == column && p.Value != null && p.Value != DBNull.Value)
                    .Select(p => p.Value.GetType()).FirstOrDefault() ?? (types.ContainsKey(column) ? types[column] : typeof(string)));
            foreach (var values in rows.OrderBy(r => r.Count > 0 && r[0].Value != DBNull.Value ? r[0].Value : null, Comparer<object>.Default))
            {
                DataRow row = union.NewRow();
                foreach (var p in values)
                    row[p.Key] = p.Value == null || p.Value == DBNull.Value ? DBNull.Value : ToType(p.Value, union.Columns[p.Key].DataType);
                union.Rows.Add(row);
            }
            return union;
        }

        IEnumerable<DataRow> Matching(Operation op, XmlElement rule, DataTable table, object[] args)
        {
            var named = Named(op, args);
            var filters = new List<KeyValuePair<DataColumn, object>>();
            var ranges = new List<Tuple<DataColumn, object, int>>();
            var optional = new List<KeyValuePair<DataColumn, object>>();
            var either = new List<Tuple<DataColumn[], object>>();
            if (rule != null && rule.HasAttribute("Filter"))
            {
                foreach (string pair in rule.GetAttribute("Filter").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split('=');
                    string column = kv[kv.Length - 1].Trim();
                    // Argument(999:Active;2:Discharged)=Column: the argument's value is translated before it filters (a status id to its name)
                    string map = kv[0].Contains("(") ? kv[0].Substring(kv[0].IndexOf('(') + 1, kv[0].IndexOf(')') - kv[0].IndexOf('(') - 1) : null;
                    if (map != null) kv[0] = kv[0].Remove(kv[0].IndexOf('('), map.Length + 2);
                    // Argument=ColumnA|ColumnB: the row holds the argument in either column (a unit's rows, or the facility's by its own org unit)
                    if (column.Contains("|"))
                    {
                        string[] columns = column.Split('|').Select(c => c.Trim()).ToArray();
                        foreach (var a in named.Where(a => string.Equals(a.Key, kv[0].Trim(), StringComparison.OrdinalIgnoreCase) && Filters(a.Value)))
                            if (columns.All(table.Columns.Contains)) either.Add(Tuple.Create(columns.Select(c => table.Columns[c]).ToArray(), a.Value));
                        continue;
                    }
                    // Argument<=Column / Argument>=Column: a range bound (BeginDate<=ServiceDate); Argument*=Column:
                    // the argument is an XML list that holds the row's value as an element's text, or (an XML node
                    // argument) as an attribute named like the column (<Episode EpisodeID="2" />), or a text "1,80,100" as an item
                    // Argument?=Column: an argument of 0 (All) filters nothing, and a row holding no value in Column is not filtered by it
                    // Argument%=Column: the row's text starts with the argument (a search by the start of a name)
                    string argument = kv[0].Trim().TrimEnd('<', '>', '*', '?', '%');
                    if (argument.StartsWith("'") && table.Columns.Contains(column))   // '1'=RecordStatus: a constant
                        filters.Add(new KeyValuePair<DataColumn, object>(table.Columns[column], argument.Trim('\'')));
                    // Argument*?=Column: an XML text list naming no value of the column (no Column="..", no <Column>) filters nothing
                    bool listed = kv[0].Trim().EndsWith("*?");
                    int bound = kv[0].Trim().EndsWith("<") ? 1 : kv[0].Trim().EndsWith(">") ? -1 : kv[0].Trim().TrimEnd('?').EndsWith("*") ? 2 : kv[0].Trim().EndsWith("?") ? 3 : kv[0].Trim().EndsWith("%") ? 4 : 0;
                    foreach (var a in named.Where(a => string.Equals(a.Key, argument, StringComparison.OrdinalIgnoreCase)))
                        if (table.Columns.Contains(column) && Filters(a.Value) && !(bound == 3 && Convert.ToString(a.Value, CultureInfo.InvariantCulture) == "0")
                            && !(listed && a.Value is string && !((string)a.Value).Contains(" " + column + "=\"") && !((string)a.Value).Contains("<" + column + ">")))
                        {
                            object value = map == null ? a.Value : map.Split(';').Select(x => x.Split(':')).Where(x => x[0].Trim() == Convert.ToString(a.Value, CultureInfo.InvariantCulture))
                                .Select(x => (object)x[1].Trim()).FirstOrDefault() ?? a.Value;
                            if (bound == 3)
                                optional.Add(new KeyValuePair<DataColumn, object>(table.Columns[column], value));
                            else if (bound == 0)
                                filters.Add(new KeyValuePair<DataColumn, object>(table.Columns[column], value));
                            else
                                ranges.Add(Tuple.Create(table.Columns[column], a.Value, bound));
                        }
                }
            }
            else
            {
                foreach (var a in named)
                    if (table.Columns.Contains(a.Key) && Filters(a.Value))
                        filters.Add(new KeyValuePair<DataColumn, object>(table.Columns[a.Key], a.Value));
            }
            Func<DataRow, bool> inRange = r => ranges.All(b => b.Item3 == 4 ? Convert.ToString(r[b.Item1], CultureInfo.InvariantCulture).StartsWith(Convert.ToString(b.Item2, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) : b.Item3 == 2 ? (b.Item2 is XmlNode ? ((XmlNode)b.Item2).SelectNodes("descendant-or-self::*/@" + b.Item1.ColumnName).Cast<XmlNode>().Any(x => x.Value == Convert.ToString(r[b.Item1], CultureInfo.InvariantCulture))
                        : Convert.ToString(b.Item2).Contains(">" + Convert.ToString(r[b.Item1], CultureInfo.InvariantCulture) + "<")
                            // XML text: also as an attribute named like the column (<Episode EpisodeID="2"/> inside a report's criteria)
                            || Convert.ToString(b.Item2).Contains(" " + b.Item1.ColumnName + "=\"" + Convert.ToString(r[b.Item1], CultureInfo.InvariantCulture) + "\"")
                            // a comma-separated text list ("1,80,100": the task manager's resident statuses)
                            || ("," + Convert.ToString(b.Item2).Replace(" ", "") + ",").Contains("," + Convert.ToString(r[b.Item1], CultureInfo.InvariantCulture) + ","))
                    : r[b.Item1] is IComparable && Math.Sign(((IComparable)r[b.Item1]).CompareTo(ToType(b.Item2, b.Item1.DataType))) != -b.Item3);
            var rows = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && filters.All(f => Same(r[f.Key], f.Value))
                && optional.All(f => r[f.Key] == DBNull.Value || Same(r[f.Key], f.Value)) && either.All(f => f.Item1.Any(c => Same(r[c], f.Item2)))).ToList();
            // AllWithSame="EntityID": every row sharing that column's value with a row the filters match (ranges bound them all)
            // AllWithSame="ResidentID=Episode.ResidentID(EpisodeID=EpisodeID)": the value looked up as Also looks it up, in a table
            // that holds the last key (EpisodeID) but not the column (every episode's activity of the episode's resident)
            string same = rule != null ? rule.GetAttribute("AllWithSame") : "";
            string through = same.Contains("(") ? same.Substring(same.LastIndexOf('=') + 1).TrimEnd(')', ' ') : same;
            if (same.Length == 0 || !table.Columns.Contains(through)) return rows.Where(inRange).ToList();
            Func<DataRow, object> shared = r => r[same];
            if (same.Contains("("))
                shared = r => { DataRow keep = written; written = r; try { return AlsoValue(same.Substring(same.IndexOf('=') + 1).Trim()) ?? DBNull.Value; } finally { written = keep; } };
            var values = rows.Select(shared).ToList();
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && values.Any(v => Same(shared(r), v)) && inRange(r));
        }

        // Leave="UserID,Priority": columns the filters use that the answer leaves out (the client shows every column it gets)
        static void Leave(XmlElement rule, DataTable copy)
        {
            if (rule != null)
                foreach (string left in Names(rule.GetAttribute("Leave")).Select(n => n.Trim()))
                    if (copy.Columns.Contains(left)) copy.Columns.Remove(left);
        }

        // Lookup="PDesc=xPickupSite.Description(xPickupSiteID=xPickupSiteID)": a read fills the column (added if missing) from the
        // row of another table whose key (left) equals the row's column (right), as the server's joins do.
        void LookUp(XmlElement rule, DataTable rows)
        {
            if (rule == null || !rule.HasAttribute("Lookup")) return;
            foreach (string entry in rule.GetAttribute("Lookup").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Substring(0, entry.IndexOf('(')).Split(new[] { '=', '.' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
                // Key=Column pairs joined by '&' (ARID=ARID&ProcessPaymentLogID=ProcessPaymentLogID): each is the row's column, else the call's argument
                var keys = entry.Substring(entry.IndexOf('(') + 1).TrimEnd(')', ' ').Split('&').Select(k => k.Split('=').Select(x => x.Trim()).ToArray()).ToList();
                string target = parts[0], table = parts[1], source = parts[2], column = keys[0][1];
                if (!rows.Columns.Contains(column) || !Data.Tables.Contains(table) || !Data.Tables[table].Columns.Contains(source)
                    || keys.Any(k => !Data.Tables[table].Columns.Contains(k[0]))) continue;
                if (!rows.Columns.Contains(target))   // a column the stored table lacks is added (the server's join gives it)
                    rows.Columns.Add(target, Data.Tables[table].Columns[source].DataType);
                foreach (DataRow row in rows.Rows)
                {
                    DataRow found = Data.Tables[table].Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && keys.All(k => Same(r[k[0]],
                        rows.Columns.Contains(k[1]) ? row[k[1]] : arguments.Where(a => string.Equals(a.Key, k[1], StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault())));
                    if (found != null) row[target] = found[source];
                }
            }
        }

        // Order="ColumnA,ColumnB": a read's rows in the order of those columns; Order="Argument(1:ColumnA;2:ColumnB,ColumnA)": the
        // call's argument picks the columns by its value (a report's Sort Order); a value it does not list leaves the stored order
        IEnumerable<DataRow> Ordered(XmlElement rule, IEnumerable<DataRow> rows)
        {
            string spec = rule == null ? "" : rule.GetAttribute("Order");
            if (spec.Contains("("))
            {
                var a = arguments.FirstOrDefault(x => string.Equals(x.Key, spec.Substring(0, spec.IndexOf('(')).Trim(), StringComparison.OrdinalIgnoreCase));
                string value = Convert.ToString(a.Value, CultureInfo.InvariantCulture);
                spec = spec.Substring(spec.IndexOf('(') + 1).TrimEnd(')', ' ').Split(';').Select(c => c.Split(':'))
                    .Where(c => c.Length == 2 && c[0].Trim() == value).Select(c => c[1]).FirstOrDefault() ?? "";
            }
            IOrderedEnumerable<DataRow> ordered = null;
            foreach (string column in spec.Split(',').Select(c => c.Trim()).Where(c => c.Length > 0))
            {
                Func<DataRow, object> key = r => r.Table.Columns.Contains(column) && r[column] != DBNull.Value ? r[column] : null;
                ordered = ordered == null ? rows.OrderBy(key, Comparer<object>.Default) : ordered.ThenBy(key, Comparer<object>.Default);
            }
            return ordered ?? rows;
        }

        // No value given: null, empty text, int.MinValue, DateTime.MinValue (the client's "none").
        static bool Filters(object value)
        {
            return value != null && !(value is DataSet) && !(value is DataTable) && !(value is string && ((string)value).Length == 0)
                && !(value is int && (int)value == int.MinValue) && !(value is DateTime && (DateTime)value == DateTime.MinValue);
        }

        static bool Same(object cell, object value)
        {
            if (cell == DBNull.Value || value == null) return false;
            if (cell is string || value is string)
                return string.Equals(Convert.ToString(cell, CultureInfo.InvariantCulture), Convert.ToString(value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            try { return cell.Equals(Convert.ChangeType(value, cell.GetType(), CultureInfo.InvariantCulture)); }
            catch { return false; }
        }

        // Columns on a read: Column=Argument gives every answered row the call's argument (the column added when missing), so
        // the options a read was given travel on with its rows (a label's "print the name" flag)
        void Carried(XmlElement rule, DataTable rows)
        {
            if (rule == null || !rule.HasAttribute("Columns")) return;
            foreach (string[] kv in Names(rule.GetAttribute("Columns")).Select(x => x.Split('=')).Where(kv => kv.Length == 2))
            {
                var a = arguments.FirstOrDefault(x => string.Equals(x.Key, kv[1].Trim(), StringComparison.OrdinalIgnoreCase));
                if (a.Key == null || a.Value == null || a.Value is DataSet || a.Value is DataTable) continue;
                if (!rows.Columns.Contains(kv[0].Trim())) rows.Columns.Add(kv[0].Trim(), a.Value.GetType());
                foreach (DataRow row in rows.Rows) row[kv[0].Trim()] = ToType(a.Value, rows.Columns[kv[0].Trim()].DataType);
            }
        }

        // ---- files: made from a DataSet's rows, served in parts ----

        // the stand-in's own folder for the files it makes (never the repository)
        static readonly string FileFolder = Path.Combine(Path.GetTempPath(), "velreto-standin-files-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        const int FilePart = 4096;
        static int filesMade;

        // File="Labels.txt" Heading="expr,..." Lines="expr,..." Repeat="Argument": a text file of the DataSet's first table: the
        // Heading lines once (over the first row), then per row a block of its Lines (each a DataColumn expression over the row and
        // the call's plain arguments; empty lines left out), the block Repeat times, blocks parted by an empty line. Answers its path.
        object MakeFile(Operation op, XmlElement rule, DataSet given, object[] args, out string outcome)
        {
            var plain = new DataTable();
            for (int p = 0; p < args.Length; p++)
                if (args[p] != null && AsDataSet(args[p]) == null && !plain.Columns.Contains(op.Parameters[p].Name))
                    plain.Columns.Add(op.Parameters[p].Name, args[p].GetType());
            DataRow values = plain.NewRow();
            foreach (DataColumn c in plain.Columns) values[c] = args[Array.FindIndex(op.Parameters, x => x.Name == c.ColumnName)];
            plain.Rows.Add(values);
            DataTable rows = given.Tables.Count > 0 ? given.Tables[0] : new DataTable();
            Func<DataRow, string, IEnumerable<string>> lines = (row, list) => Names(rule.GetAttribute(list))
                .Select(x => Convert.ToString(row == null ? null : Evaluate(row, x, values), CultureInfo.InvariantCulture)).Where(x => !string.IsNullOrEmpty(x));
            int repeat = 1;
            if (rule.HasAttribute("Repeat"))
                repeat = Math.Max(1, Convert.ToInt32(Enumerable.Range(0, args.Length).Where(p => op.Parameters[p].Name == rule.GetAttribute("Repeat")).Select(p => args[p]).FirstOrDefault() ?? 1, CultureInfo.InvariantCulture));
            var text = new StringBuilder();
            foreach (string line in lines(rows.Rows.Count > 0 ? rows.Rows[0] : null, "Heading")) text.AppendLine(line);
            if (text.Length > 0) text.AppendLine();
            foreach (DataRow row in rows.Rows)
                for (int i = 0; i < repeat; i++)
                {
                    foreach (string line in lines(row, "Lines")) text.AppendLine(line);
                    text.AppendLine();
                }
            Directory.CreateDirectory(FileFolder);
            string name = rule.GetAttribute("File");
            string path = Path.Combine(FileFolder, Path.GetFileNameWithoutExtension(name) + "-" + System.Threading.Interlocked.Increment(ref filesMade) + Path.GetExtension(name));
            File.WriteAllText(path, text.ToString());
            outcome = "made " + path + " (" + rows.Rows.Count + " rows x " + repeat + ")";
            return op.Method.ReturnType == typeof(string[]) ? (object)new[] { path } : ToType(path, op.Method.ReturnType);
        }

        // Serves="FilePath" / "FilePath:Part": the argument FilePath names a file the stand-in made; without Part the answer is its
        // count of parts (4096 bytes each) and a ref argument gets its size; with Part, that part (from 1) in base64 (as bytes where the
        // answer is byte[]). Folder="launcher": a file of that folder of the data folder instead; Parts="10": cut into that many parts
        object Serve(Operation op, XmlElement rule, object[] args, out string outcome)
        {
            string[] spec = rule.GetAttribute("Serves").Split(':');
            Func<string, int> at = n => Array.FindIndex(op.Parameters, x => string.Equals(x.Name, n.Trim(), StringComparison.OrdinalIgnoreCase));
            string folder = rule.HasAttribute("Folder") ? Path.Combine(dataDir, rule.GetAttribute("Folder")) : FileFolder;
            string path = at(spec[0]) < 0 ? "" : Path.GetFullPath(Path.Combine(folder, Convert.ToString(args[at(spec[0])]) ?? ""));
            if (!path.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(path))
                throw new SoapFault("soap:Client", "No file " + path + " made by this stand-in");
            byte[] bytes = File.ReadAllBytes(path);
            int size = rule.HasAttribute("Parts") ? Math.Max(1, (bytes.Length + int.Parse(rule.GetAttribute("Parts")) - 1) / int.Parse(rule.GetAttribute("Parts"))) : FilePart;
            if (spec.Length > 1 && at(spec[1]) >= 0)
            {
                int part = Convert.ToInt32(args[at(spec[1])], CultureInfo.InvariantCulture);
                int start = Math.Max(0, Math.Min(bytes.Length, (part - 1) * size));
                outcome = "part " + part + " of " + path;
                byte[] piece = bytes.Skip(start).Take(Math.Min(size, bytes.Length - start)).ToArray();
                return op.Method.ReturnType == typeof(byte[]) ? (object)piece : Convert.ToBase64String(piece);
            }
            for (int p = 0; p < args.Length; p++)
                if (op.Parameters[p].ParameterType.IsByRef) args[p] = ToType(bytes.LongLength, op.ValueType(p));
            outcome = path + ": " + bytes.Length + " bytes";
            return ToType((bytes.Length + size - 1) / size, op.Method.ReturnType);
        }

        // Print="Chart.pdf": the chart documents the DocumentID/GroupFlag arguments name (single documents; a group is left
        // out) printed into a PDF of the stand-in's own by the client's own print code, as the server runs it (EMRPrint's TemplateGen:
        // each type's template from its DocTypeInfo and presentation; DocPrint: the documents' current versions into them, the
        // episode's resident in the header). Answers its path (string[]), which FileDownload then serves.
        object Print(Operation op, XmlElement rule, object[] args, out string outcome)
        {
            Func<string, object> arg = n => args[Array.FindIndex(op.Parameters, x => x.Name == n)];
            int[] ids = (int[])arg("DocumentID"), flags = (int[])arg("GroupFlag");
            var chart = new DataSet();
            DataTable list = chart.Tables.Add("DocList"), ro = chart.Tables.Add("RODoc"), attach = chart.Tables.Add("Attachment");
            list.Columns.Add("GroupFlag", typeof(int)); list.Columns.Add("DocumentID", typeof(int));
            foreach (string c in new[] { "EpisodeID", "DocumentTypeID", "ParentDocumentID" }) ro.Columns.Add(c, typeof(int));
            ro.Columns.Add("EntryDate"); ro.Columns.Add("RODocument");
            attach.Columns.Add("DocumentGroupID", typeof(int)); attach.Columns.Add("DocumentID", typeof(int)); attach.Columns.Add("FilePath");
            DataTable docs = Data.Tables["EMRDocument"].Clone(), resident = Data.Tables["ResidentInfo"].Clone(), episode = Data.Tables["ResidentInfo"].Clone();
            docs.Columns.Add("StatusSign"); docs.Columns.Add("Document");
            resident.Columns.Add("ResidentDOB", typeof(DateTime)); resident.Columns.Add("Facility");
            episode.TableName = "EpisodeInfo";
            chart.Tables.Add(docs); chart.Tables.Add(resident); chart.Tables.Add(episode);
            string basePath = Path.Combine(FileFolder, "print");
            Directory.CreateDirectory(Path.Combine(basePath, "EMRTemplate"));
            Assembly client = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "Velreto.Client");
            Type templates = client.GetType("Velreto.Server.EMRPrint.TemplateGen", true), printer = client.GetType("Velreto.Server.EMRPrint.DocPrint", true);
            for (int i = 0; i < ids.Length; i++)
            {
                DataRow doc = flags[i] != 0 ? null : Data.Tables["EMRDocument"].Rows.Cast<DataRow>().FirstOrDefault(r => Same(r["DocumentID"], ids[i]));
                DataRow version = doc == null ? null : Data.Tables["DocInfo"].Rows.Cast<DataRow>().FirstOrDefault(r => Same(r["DocumentID"], ids[i]) && Same(r["EMRDocumentHistoryID"], 0));
                if (version == null) continue;
                list.Rows.Add(0, ids[i]);
                DataRow row = docs.Rows.Add(doc.ItemArray.Concat(new[] { version["StatusSign"], version["Document"] }).ToArray());
                foreach (DataRow r in Data.Tables["ResidentInfo"].Rows.Cast<DataRow>().Where(r => Same(r["EpisodeID"], row["EpisodeID"]) && episode.Select("EpisodeID=" + row["EpisodeID"]).Length == 0))
                {
                    episode.ImportRow(r);
                    if (resident.Rows.Count == 0)
                        resident.Rows.Add(r.ItemArray.Concat(new[] { r["DOB"], Data.Tables["OrgUnit"].Select("OrgUnitID=" + arg("FacilityID")).Select(o => o["FullName"]).FirstOrDefault() }).ToArray());
                }
                // the type's template, as the server makes it: its DocTypeInfo row and its presentation
                var info = new DataSet();
                DataTable type = info.Tables.Add("DocTypeInfo"), pres = info.Tables.Add("PresInfo");
                foreach (string c in new[] { "GroupFlag", "HeaderType", "FooterType", "DisplayType" }) type.Columns.Add(c, typeof(int));
                pres.Columns.Add("DocumentTypeID", typeof(int)); pres.Columns.Add("Presentation"); pres.Columns.Add("SortOrder", typeof(int)); pres.Columns.Add("NewPageFlag", typeof(int));
                foreach (DataRow t in Data.Tables["DocTypeInfo"].Select("xEMRDocumentTypeID=" + row["DocumentTypeID"]))
                    type.Rows.Add(0, t["HeaderType"], t["FooterType"], t["DisplayType"]);
                foreach (DataRow p in Data.Tables["EMRDocumentTypeXml"].Select("DocumentTypeID=" + row["DocumentTypeID"]))
                    pres.Rows.Add(row["DocumentTypeID"], p["Presentation"], 0, 0);
                if (type.Rows.Count > 0 && pres.Rows.Count > 0)
                    templates.GetMethod("BuildTemplate").Invoke(Activator.CreateInstance(templates), new object[] { basePath + @"\EMRTemplate\" + row["DocumentTypeID"] + ".pdf", info });
            }
            string path = Path.Combine(FileFolder, Path.GetFileNameWithoutExtension(rule.GetAttribute("Print")) + "-" + System.Threading.Interlocked.Increment(ref filesMade) + Path.GetExtension(rule.GetAttribute("Print")));
            printer.GetMethod("GeneratePDF").Invoke(Activator.CreateInstance(printer), new object[] { chart, path, basePath, arg("IncludeAttachments"), arg("FacilityID") });
            outcome = "printed " + list.Rows.Count + " documents into " + path + (File.Exists(path) ? "" : " (no file)");
            return new[] { path };
        }

        // ---- writes ----

        object WriteDataSet(Operation op, XmlElement rule, DataSet given, out string outcome, int skip = 0)
        {
            // skip: the rule's first tables took the plain arguments (WriteArguments)
            var writes = rule != null && rule.HasAttribute("Writes") ? Names(rule.GetAttribute("Writes")).Skip(skip).ToArray() : new string[0];
            bool changedOnly = given.HasChanges();
            object id = null, changed = null;
            var counts = new List<string>();
            var replace = rule != null && rule.HasAttribute("Replace") ? Names(rule.GetAttribute("Replace")) : new string[0];
            DataRow parent = owner;
            // with Replace the tables go in the order Writes lists them (the list's owner first), the rest after
            var order = Enumerable.Range(0, given.Tables.Count).OrderBy(t => { int at = replace.Length == 0 ? -1
                : Array.FindIndex(writes, w => w.Split('=')[0].Trim() == given.Tables[t].TableName); return at >= 0 ? at : writes.Length; }).ThenBy(t => t).ToList();
            foreach (int i in order)
            {
                DataTable source = given.Tables[i];
                if (source.Columns.Count == 0) continue;
                // a table the rule lists keeps its name; else the rule's table at its position (the
                // import's DetailInfo -> FundDetail, though another part's DetailInfo is stored too)
                string name = writes.Contains(source.TableName) || writes.Length != given.Tables.Count ? source.TableName : writes[i].Split('=').Last().Trim();
                // a Writes entry Client=Stored writes the client's table into the stored one (as Tables answers it)
                string[] renamed = writes.Select(w => w.Split('=')).FirstOrDefault(kv => kv.Length == 2 && kv[0].Trim() == source.TableName);
                if (renamed != null) name = renamed[1].Trim();
                // Removes="Unticked=Link": the DataSet table Unticked's rows remove the stored Link rows they match (Key), whatever their state
                string[] removes = (rule != null && rule.HasAttribute("Removes") ? Names(rule.GetAttribute("Removes")) : new string[0])
                    .Select(w => w.Split('=')).FirstOrDefault(kv => kv.Length == 2 && kv[0].Trim() == source.TableName);
                if (removes != null) name = removes[1].Trim();
                // a table the store lacks is made from the DataSet's columns; a stored table keeps its
                // own columns (the client's added display columns are not stored)
                DataTable target = Data.Tables.Contains(name) ? Data.Tables[name] : Data.Tables.Add(name);
                if (target.Columns.Count == 0)
                    foreach (DataColumn c in source.Columns)
                        target.Columns.Add(c.ColumnName, c.DataType);
                DataColumn key = Key(target);
                string list = parent != null ? Key(parent.Table).ColumnName : null;
                object listId = list != null ? parent[list] : null;
                // Key="ExternalOrgUnitID=MedicalFacilityID": the owner's id stands in its lists under the name on the right
                if (list != null && !target.Columns.Contains(list) && rule != null)
                    list = Names(rule.GetAttribute("Key")).Select(x => x.Split('=')).Where(kv => kv.Length == 2 && kv[0].Trim() == list)
                        .Select(kv => kv[1].Trim()).FirstOrDefault() ?? list;
                bool replacing = removes == null && replace.Contains(target.TableName) && list != null && list != key.ColumnName && target.Columns.Contains(list)
                    && !(source.Columns.Contains(list) && source.Columns[list].ReadOnly);
                if (replacing)
                {
                    if (!source.Columns.Contains(list)) source.Columns.Add(list, target.Columns[list].DataType);
                    foreach (DataRow r in target.Rows.Cast<DataRow>().Where(r => Same(r[list], listId)).ToList())
                        target.Rows.Remove(r);
                    foreach (DataRow r in source.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                        r[list] = ToType(listId, source.Columns[list].DataType);
                }
                int n = 0;
                foreach (DataRow row in source.Rows.Cast<DataRow>().ToList())
                {
                    if (changedOnly && !replacing && row.RowState == DataRowState.Unchanged) continue;
                    if (replacing && row.RowState == DataRowState.Deleted) continue;
                    n++;
                    if (removes != null && row.RowState != DataRowState.Deleted)
                    {
                        DataRow gone = Locate(rule, target, key, c => source.Columns.Contains(c) ? row[c] : null);
                        if (gone != null) target.Rows.Remove(gone);
                        continue;
                    }
                    if (row.RowState == DataRowState.Deleted)
                    {
                        if (!source.Columns.Contains(key.ColumnName)) continue;
                        object old = row[key.ColumnName, DataRowVersion.Original];
                        foreach (DataRow r in target.Rows.Cast<DataRow>().Where(r => Same(r[key], old)).ToList())
                            target.Rows.Remove(r);
                        continue;
                    }
                    // Drop="mode=0": a row holding that value removes the stored row it names; New="EditMode=3": it is
                    // stored as a new row (a copy) whatever id it carries
                    if (Marked(rule, "Drop", row))
                    {
                        DataRow dropped = Locate(rule, target, key, c => source.Columns.Contains(c) ? row[c] : null);
                        if (dropped != null) target.Rows.Remove(dropped);
                        continue;
                    }
                    DataRow stored = replacing || Marked(rule, "New", row) ? null : Locate(rule, target, key, c => source.Columns.Contains(c) ? row[c] : null);
                    // the row the plain arguments wrote, sent back as read (UserDefinedFieldUpdate's dsAnswer): the arguments' values stand
                    if (stored != null && stored == owner && row.RowState == DataRowState.Unchanged) continue;
                    // a row without a key written into the table the plain arguments wrote is that row (EMRTaskAdministration_Update's TaskAdmin)
                    if (stored == null && !replacing && owner != null && target == owner.Table && !source.Columns.Contains(key.ColumnName)) stored = owner;
                    bool kept = false;
                    if (stored == null)
                    {
                        stored = target.NewRow();
                        // a row WriteArguments gave its row's id (the same key column) is stored under that id; Ids="Given": so is a
                        // row carrying its own id (the client numbers new rows from a seed, Result="Next:Table", and edits them by it)
                        bool owned = owner != null && Key(owner.Table).ColumnName == key.ColumnName && source.Columns.Contains(key.ColumnName)
                            && Same(owner[key.ColumnName], row[key.ColumnName])
                            || rule != null && rule.GetAttribute("Ids") == "Given" && source.Columns.Contains(key.ColumnName) && row[key.ColumnName] != DBNull.Value;
                        stored[key] = owned ? ToType(row[key.ColumnName], key.DataType) : NextId(target, key);
                        if (source.Columns.Contains(key.ColumnName) && !source.Columns[key.ColumnName].ReadOnly)
                            row[key.ColumnName] = ToType(stored[key], source.Columns[key.ColumnName].DataType);
                        Copy(row, stored, key);
                        Fill(rule, stored, row);
                        Rank(rule, stored, null);
                        target.Rows.Add(stored);
                    }
                    else
                    {
                        object before = Rank(rule, stored, null, true);
                        object[] was = stored.ItemArray;
                        Copy(row, stored, key);
                        Fill(rule, stored, row);
                        Rank(rule, stored, before);
                        // a row sent back as stored (a client that touched every row's dates sends them all) is not the one saved
                        kept = was.SequenceEqual(stored.ItemArray);
                    }
                    id = stored[key];
                    if (!kept) changed = id;
                    written = stored;
                    wrote[target.TableName] = stored;
                    if (parent == null) parent = stored;
                }
                counts.Add(target.TableName + ":" + n);
            }
            if (changed != null) id = changed;   // the id answered: the last row the write changed
            if (replace.Length > 0 && parent != null) { id = parent[Key(parent.Table)]; written = parent; }
            Data.AcceptChanges();
            given.AcceptChanges();
            outcome = "wrote " + string.Join(" ", counts) + (id != null ? ", id " + id : "");
            return WriteResult(op.Method.ReturnType, id, given);
        }

        // Rank="Priority(EpisodeID)": a row written without a rank (empty or 0) keeps its stored one; a new row (or one that had
        // none) is ranked after the stored rows holding its EpisodeID (a group of several columns: EpisodeID&xDiagnosisVersionID). peek: only answer the stored rank
        static object Rank(XmlElement rule, DataRow stored, object before, bool peek = false)
        {
            string[] rank = (rule == null ? "" : rule.GetAttribute("Rank")).Split(new[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
            string[] group = rank.Length == 2 ? rank[1].Split('&').Select(x => x.Trim()).ToArray() : new string[0];
            if (rank.Length != 2 || !stored.Table.Columns.Contains(rank[0]) || !group.All(stored.Table.Columns.Contains)) return null;
            Func<object, bool> given = v => v != null && v != DBNull.Value && Convert.ToString(v, CultureInfo.InvariantCulture) != "0" && Convert.ToString(v, CultureInfo.InvariantCulture) != "";
            if (peek || given(stored[rank[0]])) return stored[rank[0]];
            stored[rank[0]] = given(before) ? before : ToType(stored.Table.Rows.Cast<DataRow>().Where(r => r != stored && r.RowState != DataRowState.Deleted
                && group.All(g => Same(r[g], stored[g])) && given(r[rank[0]])).Select(r => Convert.ToInt64(r[rank[0]])).DefaultIfEmpty(0).Max() + 1, stored.Table.Columns[rank[0]].DataType);
            return null;
        }

        // Move="Priority(EpisodeID):CurPos>NewPos": the stored rows of the first Writes table holding the call's EpisodeID, in
        // Priority order, have the row at position CurPos (0-based, an argument) moved to position NewPos; all are ranked 1..n again;
        // the rule's Also is then built from the row ranked first
        object Move(Operation op, XmlElement rule, out string outcome)
        {
            string[] spec = rule.GetAttribute("Move").Split(new[] { '(', ')', ':', '>' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
            List<DataTable> targets = Tables(op, rule, "Writes");
            Func<string, object> argument = n => arguments.Where(a => string.Equals(a.Key, n, StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault();
            outcome = "moved none";
            // the group may be several columns (EpisodeID&xDiagnosisVersionID), each the call's argument of its name
            string[] group = spec.Length == 4 ? spec[1].Split('&').Select(x => x.Trim()).ToArray() : new string[0];
            if (spec.Length != 4 || targets.Count == 0 || !targets[0].Columns.Contains(spec[0]) || !group.All(targets[0].Columns.Contains)) return Default(op.Method.ReturnType);
            DataTable table = targets[0];
            var rows = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && group.All(g => Same(r[g], argument(g))))
                .OrderBy(r => r[spec[0]] == DBNull.Value ? long.MaxValue : Convert.ToInt64(r[spec[0]])).ToList();
            int from = Convert.ToInt32(argument(spec[2]), CultureInfo.InvariantCulture), to = Convert.ToInt32(argument(spec[3]), CultureInfo.InvariantCulture);
            if (from < 0 || from >= rows.Count) return Default(op.Method.ReturnType);
            DataRow moved = rows[from];
            rows.RemoveAt(from);
            rows.Insert(Math.Max(0, Math.Min(to, rows.Count)), moved);
            for (int i = 0; i < rows.Count; i++)
                rows[i][spec[0]] = ToType(i + 1, table.Columns[spec[0]].DataType);
            Data.AcceptChanges();
            written = rows[0];   // Also: from the row now ranked first (SetResInsPriority: the episode's payor and plan)
            outcome = "moved " + table.TableName + " row " + moved[Key(table)] + " from " + from + " to " + to + Also(rule);
            return WriteResult(op.Method.ReturnType, null, null);
        }

        static bool Marked(XmlElement rule, string attribute, DataRow row)
        {
            if (rule == null || !rule.HasAttribute(attribute)) return false;
            string[] kv = rule.GetAttribute(attribute).Split('=');
            return kv.Length == 2 && row.Table.Columns.Contains(kv[0].Trim()) && Same(row[kv[0].Trim()], kv[1].Trim());
        }

        object WriteArguments(Operation op, XmlElement rule, DataTable target, object[] args, List<DataSet> sets, out string outcome)
        {
            DataColumn key = Key(target);
            int k = Array.FindIndex(op.Parameters, x => string.Equals(x.Name, key.ColumnName, StringComparison.OrdinalIgnoreCase));
            DataRow stored = Locate(rule, target, key, c => Enumerable.Range(0, args.Length).Where(p => AsDataSet(args[p]) == null
                && string.Equals(op.Parameters[p].Name, c, StringComparison.OrdinalIgnoreCase)).Select(p => args[p]).FirstOrDefault());
            if (stored == null)
            {
                stored = target.NewRow();
                stored[key] = NextId(target, key);
                target.Rows.Add(stored);
            }
            for (int p = 0; p < args.Length; p++)
                if (p != k && target.Columns.Contains(op.Parameters[p].Name) && AsDataSet(args[p]) == null)
                    // DateTime.MinValue is the client's "no date" (as Filters reads it): stored empty, as the server's SQL does
                    stored[op.Parameters[p].Name] = args[p] == null || args[p] is DateTime && (DateTime)args[p] == DateTime.MinValue ? DBNull.Value : ToType(args[p], target.Columns[op.Parameters[p].Name].DataType);
            Fill(rule, stored);
            Data.AcceptChanges();
            written = stored;
            wrote[target.TableName] = stored;
            outcome = "wrote " + target.TableName + ":1, id " + stored[key];
            // the rows of a DataSet argument belong to this row: new ones get its id, then are written
            foreach (DataSet ds in sets)
            {
                foreach (DataTable t in ds.Tables)
                    if (t.Columns.Contains(key.ColumnName) && !t.Columns[key.ColumnName].ReadOnly)
                        foreach (DataRow r in t.Rows)
                            if (r.RowState == DataRowState.Added) r[key.ColumnName] = ToType(stored[key], t.Columns[key.ColumnName].DataType);
                string more;
                owner = stored;
                WriteDataSet(op, rule, ds, out more, 1);   // the rule's later tables take the DataSet's, by position
                owner = null;
                written = stored;
                outcome += "; " + more;
            }
            DataTable copy = target.Clone();
            copy.ImportRow(stored);
            var row = new DataSet("NewDataSet");
            row.Tables.Add(copy);
            return WriteResult(op.Method.ReturnType, stored[key], row);
        }

        object Delete(Operation op, XmlElement rule, object[] args, out string outcome)
        {
            var counts = new List<string>();
            List<DataTable> tables = Tables(op, rule, "Writes");
            if (tables.Count == 0)   // DeleteDiagnosis(EpisodeDiagnosisID): the table keyed by an argument
                tables = Data.Tables.Cast<DataTable>().Where(t => op.Parameters.Any(x => string.Equals(x.Name, Key(t).ColumnName, StringComparison.OrdinalIgnoreCase))).ToList();
            foreach (DataTable table in tables)
            {
                // only with at least one argument naming a column, so a bare call removes nothing
                bool filtered = rule != null && rule.HasAttribute("Filter")
                    || Named(op, args).Any(a => table.Columns.Contains(a.Key) && Filters(a.Value));
                var rows = filtered ? Matching(op, rule, table, args).ToList() : new List<DataRow>();
                foreach (DataRow r in rows) table.Rows.Remove(r);
                counts.Add(table.TableName + ":" + rows.Count);
            }
            Data.AcceptChanges();
            outcome = "deleted " + (counts.Count == 0 ? "none (no table)" : string.Join(" ", counts));
            return WriteResult(op.Method.ReturnType, null, null);
        }

        // Refuse="-1=Service(ParentID=ServiceID);-2=TripleService(ServiceID=ServiceID)": the first code whose table holds a row
        // with each column equal to the call's argument of that name (a row under the one deleted, or one that names it)
        string Refused(XmlElement rule)
        {
            if (rule == null || !rule.HasAttribute("Refuse")) return null;
            foreach (string entry in rule.GetAttribute("Refuse").Split(';'))
            {
                string code = entry.Substring(0, entry.IndexOf('=')).Trim(), spec = entry.Substring(entry.IndexOf('=') + 1).Trim();
                DataTable table = Data.Tables[spec.Substring(0, spec.IndexOf('(')).Trim()];
                string[][] pairs = Names(spec.Substring(spec.IndexOf('(') + 1, spec.LastIndexOf(')') - spec.IndexOf('(') - 1)).Select(p => p.Split('=')).ToArray();
                if (table.Rows.Cast<DataRow>().Any(r => r.RowState != DataRowState.Deleted && pairs.All(p => Same(r[p[0].Trim()],
                    arguments.Where(a => string.Equals(a.Key, p[1].Trim(), StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault()))))
                    return code;
            }
            return null;
        }

        static object WriteResult(Type type, object id, DataSet written)
        {
            if (type == typeof(DataSet) && written != null) return written;
            if (type == typeof(DataTable) && written != null && written.Tables.Count > 0) return written.Tables[0];
            if (type == typeof(bool)) return true;
            if (id != null && (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(decimal)))
                return ToType(id, type);
            return Default(type);
        }

        static void Copy(DataRow from, DataRow to, DataColumn key)
        {
            foreach (DataColumn c in from.Table.Columns)
                if (c.ColumnName != key.ColumnName && to.Table.Columns.Contains(c.ColumnName))
                    try { to[c.ColumnName] = from[c] == DBNull.Value ? DBNull.Value : ToType(from[c], to.Table.Columns[c.ColumnName].DataType); }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { }   // a value the column cannot hold
        }

        // Key="FacilityID,SectionID" / Key="LevelOfCareID=SpanID": the stored row a write updates is the one whose
        // columns (left) equal the written row's or arguments' (right), not the one with the same table key
        DataRow Locate(XmlElement rule, DataTable target, DataColumn key, Func<string, object> value)
        {
            var pairs = (rule != null && rule.HasAttribute("Key") ? Names(rule.GetAttribute("Key")) : new string[0])
                .Select(x => x.Split('=')).Where(kv => target.Columns.Contains(kv[0].Trim())).Select(kv => new[] { kv[0].Trim(), kv[kv.Length - 1].Trim() }).ToList();
            if (pairs.Count == 0) return Find(target, key, value(key.ColumnName));
            var values = pairs.Select(p => value(p[1])).ToList();
            if (values.Any(v => v == null || v == DBNull.Value)) return null;
            return target.Rows.Cast<DataRow>().FirstOrDefault(r => pairs.Select((p, i) => Same(r[p[0]], values[i])).All(b => b));
        }

        // Columns="ModifyDate=EntryDate,xEMRDocumentStatusID=Complete(0:10;1:20)": a written row's column takes the
        // argument of another name, its value translated where a list follows
        // row: the DataSet row written, whose own Source column is taken before the argument's
        void Fill(XmlElement rule, DataRow stored, DataRow row = null)
        {
            if (rule == null || !rule.HasAttribute("Columns")) return;
            foreach (string entry in Names(rule.GetAttribute("Columns")))
            {
                string[] parts = entry.Split(new[] { '=', '(', ')' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
                // Table.Column=Argument: only that table's rows take it (an approach's library id, not its disciplines')
                if (parts[0].Contains(".") && parts[0].Substring(0, parts[0].IndexOf('.')) != stored.Table.TableName) continue;
                parts[0] = parts[0].Substring(parts[0].IndexOf('.') + 1);
                if (!stored.Table.Columns.Contains(parts[0])) continue;
                if (entry.Contains(" + "))   // ClinicianName=FirstName + ' ' + EntityName: an expression over the stored row's columns
                {
                    object value = Evaluate(stored, entry.Substring(entry.IndexOf('=') + 1));
                    if (value != null) stored[parts[0]] = ToType(value, stored.Table.Columns[parts[0]].DataType);
                    continue;
                }
                if (entry.EndsWith("(*)"))   // FacilityID=FacilityInfo.FacilityID(*): that column of the row this call wrote into FacilityInfo
                {
                    object value = AlsoValue(entry.Substring(entry.IndexOf('=') + 1).Trim());
                    if (value != null && value != DBNull.Value) stored[parts[0]] = ToType(value, stored.Table.Columns[parts[0]].DataType);
                    continue;
                }
                if (parts[1].StartsWith("'"))   // RecordStatus='0': a constant ('now': the current time, as Result takes it)
                    stored[parts[0]] = Constant(parts[1].Trim('\''), stored.Table.Columns[parts[0]].DataType);
                var own = row != null && row.Table.Columns.Contains(parts[1]) ? new[] { new KeyValuePair<string, object>(parts[1], row[parts[1]] == DBNull.Value ? null : row[parts[1]]) } : null;
                foreach (var a in own ?? arguments.Where(a => string.Equals(a.Key, parts[1], StringComparison.OrdinalIgnoreCase)))
                {
                    object value = a.Value;
                    if (parts.Length > 2)
                        value = parts[2].Split(';').Select(x => x.Split(':')).Where(x => x[0].Trim() == Convert.ToString(value, CultureInfo.InvariantCulture))
                            .Select(x => (object)x[1].Trim()).FirstOrDefault() ?? value;
                    stored[parts[0]] = value == null ? DBNull.Value : ToType(value, stored.Table.Columns[parts[0]].DataType);
                }
            }
        }

        // a DataColumn expression over a row's columns, as the server's computed columns are; null where it does not apply
        // (also: another row whose columns the row lacks are named too)
        static object Evaluate(DataRow row, string expression, DataRow also = null)
        {
            var table = new DataTable();
            foreach (DataColumn c in row.Table.Columns) table.Columns.Add(c.ColumnName, c.DataType);
            DataColumn[] more = also == null ? new DataColumn[0] : also.Table.Columns.Cast<DataColumn>().Where(c => !row.Table.Columns.Contains(c.ColumnName)).ToArray();
            foreach (DataColumn c in more) table.Columns.Add(c.ColumnName, c.DataType);
            DataRow copy = table.Rows.Add(row.Table.Columns.Cast<DataColumn>().Select(c => row[c]).Concat(more.Select(c => also[c])).ToArray());
            try
            {
                table.Columns.Add("Evaluated", typeof(string), expression);
                return copy["Evaluated"] == DBNull.Value ? null : copy["Evaluated"];
            }
            catch (Exception e) when (e is EvaluateException || e is SyntaxErrorException) { return null; }
        }

        static DataRow Find(DataTable table, DataColumn key, object value)
        {
            if (value == null || value == DBNull.Value) return null;
            return table.Rows.Cast<DataRow>().FirstOrDefault(r => Same(r[key], value));
        }

        // the highest id given out by table: as under a server's identity column, an id is never given twice (a deleted
        // batch's id stays on its lines)
        static readonly Dictionary<DataTable, long> Given = new Dictionary<DataTable, long>();

        static object NextId(DataTable table, DataColumn key)
        {
            if (key.DataType == typeof(string) || key.DataType == typeof(Guid))
                return ToType(Guid.NewGuid().ToString(), key.DataType);
            long max = 0;
            foreach (DataRow r in table.Rows)
                if (r[key] != DBNull.Value) max = Math.Max(max, Convert.ToInt64(r[key]));
            lock (Given)
            {
                long given;
                if (Given.TryGetValue(table, out given)) max = Math.Max(max, given);
                Given[table] = max + 1;
            }
            return ToType(max + 1, key.DataType);
        }

        public static DataColumn Key(DataTable table)
        {
            return table.Columns.Contains(table.TableName + "ID") ? table.Columns[table.TableName + "ID"] : table.Columns[0];
        }

        // ---- names, types ----

        /// <summary>The tables an operation works on: those its rule lists, else the one its name names.</summary>
        public List<DataTable> Tables(Operation op, XmlElement rule, string attribute)
        {
            if (rule != null && rule.HasAttribute(attribute))
                return Names(rule.GetAttribute(attribute)).Where(n => !n.Contains("(")).Select(n => n.Split('=').Last().Trim()).Where(Data.Tables.Contains).Select(n => Data.Tables[n]).ToList();
            string name = Strip(op.Name);
            foreach (string candidate in new[] { name, name.TrimEnd('s'), name + "s" })
                if (candidate.Length > 0 && Data.Tables.Contains(candidate))
                    return new List<DataTable> { Data.Tables[candidate] };
            return new List<DataTable>();
        }

        // the entries of a comma-separated list; a comma inside quotes or parentheses belongs to its entry (ISNULL(a,''), ', ')
        static string[] Names(string list)
        {
            var names = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i <= list.Length; i++)
            {
                if (i < list.Length && list[i] == '\'') quoted = !quoted;
                else if (i < list.Length && !quoted && list[i] == '(') depth++;
                else if (i < list.Length && !quoted && list[i] == ')') depth--;
                else if (i == list.Length || !quoted && depth == 0 && list[i] == ',')
                {
                    if (list.Substring(start, i - start).Trim().Length > 0) names.Add(list.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            return names.ToArray();
        }

        static string Starts(string name, string[] verbs)
        {
            return verbs.FirstOrDefault(v => name.StartsWith(v, StringComparison.Ordinal) && (name.Length == v.Length || !char.IsLower(name[v.Length])));
        }

        static string Ends(string name, string[] verbs)
        {
            return verbs.FirstOrDefault(v => name.Length > v.Length && name.EndsWith(v, StringComparison.Ordinal));
        }

        static string Kind(string name)
        {
            if (Starts(name, ReadVerbs) != null) return "read";
            if (Starts(name, WriteVerbs) != null) return "write";
            if (Starts(name, DeleteVerbs) != null) return "delete";
            if (Ends(name, ReadEnds) != null) return "read";
            if (Ends(name, WriteEnds) != null) return "write";
            if (Ends(name, DeleteEnds) != null) return "delete";
            return null;
        }

        /// <summary>The name less its verb: GetClientEpisodes, UserDefinedField_Update -> ClientEpisodes, UserDefinedField.</summary>
        static string Strip(string name)
        {
            string verb = Starts(name, ReadVerbs.Concat(WriteVerbs).Concat(DeleteVerbs).ToArray());
            if (verb != null) return name.Substring(verb.Length).TrimStart('_');
            verb = Ends(name, ReadEnds.Concat(WriteEnds).Concat(DeleteEnds).ToArray());
            return verb != null ? name.Substring(0, name.Length - verb.Length).TrimEnd('_') : name;
        }

        static DataSet Wrap(DataTable table)
        {
            var ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        public static object ToType(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return Default(type);
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(Guid)) return new Guid(value.ToString());
            return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
        }

        static object Constant(string text, Type type)
        {
            if (type == typeof(DateTime) && text == "now") return DateTime.Now;
            if (type == typeof(DateTime) && text.StartsWith("now ")) return NowIn(text.Substring(4));
            return ToType(text, type);
        }

        /// <summary>
        /// "now Zone|OtherId": the current time as read on that zone's clock (the server's), the
        /// first id this machine knows; none known: the machine's own clock.
        /// </summary>
        static DateTime NowIn(string zones)
        {
            foreach (string id in zones.Split('|'))
            {
                try
                {
                    return DateTime.SpecifyKind(TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(id.Trim())), DateTimeKind.Unspecified);
                }
                catch (Exception) { }
            }
            return DateTime.Now;
        }

        /// <summary>The type's plain default: "" for text, an empty DataSet/array, else default(T).</summary>
        public static object Default(Type type)
        {
            if (type == typeof(void)) return null;
            if (type == typeof(string)) return "";
            if (type == typeof(DataSet)) return new DataSet("NewDataSet");
            if (type == typeof(DataTable)) return new DataTable("Table");
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
