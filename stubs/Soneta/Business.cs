// Stand-in for enova365 (Soneta.Business): written from the calls of dorbenor.kalendext, not from
// enova's code, which cannot be had here. Sessions, modules, tables, keys, rows, records, features,
// verifiers, deletes with their cascades and saves to the in-memory database of a Login are real.
// Plain on purpose: access rights allow everything, guided rows lock nothing, a transaction neither
// locks nor rolls back (once committed it is finished and refuses further changes), and keys are read
// when they are used.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Soneta.Business.App;

namespace Soneta.Business
{
    public interface ISessionable
    {
        Session Session { get; }
    }

    public interface IRow : ISessionable
    {
        int ID { get; }
    }

    public interface ITransaction : IDisposable
    {
        void Commit();
        void CommitUI();
    }

    public interface ISessionListener
    {
        void Saving(Session session);
        void Saved(Session session);
    }

    public interface IRecordInvoker<TRow, TResult>
    {
        TResult InvokeAction(Delegate action, Action<Record, Delegate> invoke);
    }

    public enum RowState { Detached, Added, Modified, Unchanged, Deleted }

    [Flags]
    public enum RowStatus { None = 0, Detail = 1 }

    public enum AccessRights { Denied, ReadOnly, Granted }

    public enum RelationRightType { None, Master }

    public enum RelationGuidedType { None, Master }

    [Flags]
    public enum ActionMode { None = 0, SingleSession = 1, Progress = 2 }

    public delegate void RowDelegate<TRow>(TRow row);
    public delegate void RowDelegate<TRow, TValue>(TRow row, ref TValue value);
    public delegate void RowAccessRightsDelegate<TRow>(TRow row, ref AccessRights rights);
    public delegate void RowReadOnlyDelegate<TRow>(TRow row, ref bool readOnly);

    // Obiekt tworzony raz na sesję dla każdej informacji (moduł, tabela, klucz).
    public sealed class SessionItems<TInfo, TItem>
    {
        private readonly Dictionary<TInfo, TItem> items = new Dictionary<TInfo, TItem>();
        private readonly Func<TInfo, TItem> create;

        internal SessionItems(Func<TInfo, TItem> create) { this.create = create; }

        public TItem this[TInfo info]
        {
            get
            {
                if (!items.TryGetValue(info, out var item))
                    items[info] = item = create(info);
                return item;
            }
        }

        internal IEnumerable<TItem> Created => items.Values.ToList();
    }

    public class Session : ISessionable, IDisposable
    {
        internal Session(Login login)
        {
            Login = login;
            Modules = new SessionItems<ModuleInfo, Module>(info => info.Create(this));
            Tables = new SessionItems<TableInfo, Table>(info => Table.Create(this, info));
            Keys = new SessionItems<KeyInfo, Key>(info => info.Create(Tables[info.TableInfo]));
        }

        Session ISessionable.Session => this;

        public Login Login { get; }
        public SessionItems<ModuleInfo, Module> Modules { get; }
        public SessionItems<TableInfo, Table> Tables { get; }
        public SessionItems<KeyInfo, Key> Keys { get; }
        public List<Verifier> Verifiers { get; } = new List<Verifier>();
        public bool InImport { get; set; }

        // Wiersz tej sesji odpowiadający wierszowi innej sesji (ta sama tabela i ID).
        public Row this[IRow row]
        {
            get
            {
                var other = (Row)row;
                return other == null || other.Session == this ? other : Tables[other.Info][other.ID];
            }
        }

        private Transaction transaction;

        public ITransaction Logout(bool editMode) => transaction = new Transaction(this, transaction);

        // Zmiana w sesji, której transakcja została już zatwierdzona.
        internal void CheckEdit()
        {
            if (transaction != null && transaction.Committed)
                throw new InvalidOperationException("Transakcja została już zatwierdzona.");
        }

        public void Save()
        {
            foreach (var listener in Login.Listeners) listener.Saving(this);
            foreach (var verifier in Verifiers.Where(v => ((Row)v.Row).IsLive))
                if (!verifier.Check()) throw verifier.Error();
            Verifiers.Clear();
            foreach (var table in Tables.Created) table.Write();
            foreach (var listener in Login.Listeners) listener.Saved(this);
        }

        public void Dispose() { }

        private sealed class Transaction : ITransaction
        {
            private readonly Session session;
            private readonly Transaction outer;

            internal Transaction(Session session, Transaction outer)
            {
                this.session = session;
                this.outer = outer;
            }

            internal bool Committed { get; private set; }

            public void Commit() { Committed = true; }
            public void CommitUI() { }
            public void Dispose() { session.transaction = outer; }
        }
    }

    public class ModuleInfo
    {
        private readonly Func<Session, Module> create;

        public ModuleInfo(Func<Session, Module> create) { this.create = create; }

        internal Module Create(Session session) => create(session);

        // Informacja o module podana w jego statycznym polu.
        internal static ModuleInfo Of(Type module) =>
            module.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(ModuleInfo)).Select(f => (ModuleInfo)f.GetValue(null)).First();
    }

    public abstract class Module : ISessionable
    {
        protected Module(Session session) { Session = session; }

        public Session Session { get; }
    }

    public class TableInfo
    {
        internal static readonly List<TableInfo> All = new List<TableInfo>();

        private TableInfo(string name, Type table, Type row, Type record)
        {
            Name = name;
            TableType = table;
            RowType = row;
            RecordType = record;
            for (var t = table; t != null && ModuleType == null; t = t.BaseType)
                for (var d = t.DeclaringType; d != null && ModuleType == null; d = d.DeclaringType)
                    if (typeof(Module).IsAssignableFrom(d)) ModuleType = d;
            All.Add(this);
        }

        public string Name { get; }
        public Type TableType { get; }
        public Type RowType { get; }
        public Type RecordType { get; }
        public Type ModuleType { get; }

        public class Create<TTable, TRow, TRecord> : TableInfo where TTable : Table where TRow : Row where TRecord : Record
        {
            public Create(string name) : base(name, typeof(TTable), typeof(TRow), typeof(TRecord)) { }
        }
    }

    public class KeyInfo
    {
        internal static readonly List<KeyInfo> All = new List<KeyInfo>();
        private readonly Func<Table, Key> create;

        public KeyInfo(TableInfo tableInfo, Func<Table, Key> create)
        {
            TableInfo = tableInfo;
            this.create = create;
            All.Add(this);
        }

        public TableInfo TableInfo { get; }
        public string Name { get; set; }
        public string RelationTo { get; set; }
        public bool DeleteCascade { get; set; }
        public RelationRightType RelationRight { get; set; }
        public bool PrimaryRelation { get; set; }
        public RelationGuidedType Guided { get; set; }
        public bool Unique { get; set; }
        public bool PrimaryKey { get; set; }
        public string[] KeyFields { get; set; }

        internal Key Create(Table table) => create(table);
    }

    public abstract class Key : IEnumerable
    {
        protected Key(Table table) { Table = table; }

        public Table Table { get; }

        protected abstract object[] GetData(Row row, Record rec);

        internal static bool Same(object a, object b) =>
            a is Row x && b is Row y ? x.Info == y.Info && x.ID == y.ID : Equals(a, b);

        // Żywe wiersze tabeli, których dane klucza zaczynają się od podanych wartości.
        internal IEnumerable<Row> Rows(params object[] values) =>
            Table.LiveRows().Where(row =>
            {
                var data = GetData(row, row.CurrentRecord);
                return values.Select((v, i) => Same(data[i], v)).All(same => same);
            });

        IEnumerator IEnumerable.GetEnumerator() => Table.LiveRows().GetEnumerator();
    }

    public abstract class Key<T> : Key, IEnumerable<T> where T : Row
    {
        protected Key(Table table) : base(table) { }

        public T Find(object[] values) => (T)Rows(values).FirstOrDefault();

        public IEnumerable<T> this[FieldCondition condition] => this.Where(condition.Match).ToList();

        public IEnumerator<T> GetEnumerator() => Table.LiveRows().Cast<T>().GetEnumerator();
    }

    public class SubTable<T> : IEnumerable<T> where T : Row
    {
        private readonly Key key;
        private readonly object[] values;

        public SubTable(Key key, params object[] values)
        {
            this.key = key;
            this.values = values;
        }

        public IEnumerator<T> GetEnumerator() => key.Rows(values).Cast<T>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class FieldCondition
    {
        public abstract bool Match(Row row);

        public class Equal : FieldCondition
        {
            private readonly string field;
            private readonly object value;

            public Equal(string field, object value)
            {
                this.field = field;
                this.value = value;
            }

            public override bool Match(Row row) => Key.Same(row.GetType().GetProperty(field)?.GetValue(row), value);
        }
    }

    public sealed class RowCreator
    {
        internal RowCreator() { }
    }

    public class Table : IEnumerable
    {
        private readonly SortedDictionary<int, Row> rows = new SortedDictionary<int, Row>();

        protected Table() { }

        public Session Session { get; private set; }
        internal TableInfo Info { get; private set; }
        public Module Module => Session.Modules[ModuleInfo.Of(Info.ModuleType)];
        public TableRows Rows => new TableRows(this);

        internal static Table Create(Session session, TableInfo info)
        {
            var table = (Table)Activator.CreateInstance(info.TableType, true);
            table.Session = session;
            table.Info = info;
            return table;
        }

        public Row this[int id]
        {
            get
            {
                if (rows.TryGetValue(id, out var row)) return row;
                var stored = Session.Login.Read(Info, id);
                if (stored == null) return null;
                row = CreateRow(new RowCreator());
                row.Attach(this, id, RowState.Unchanged);
                row.Load(stored);
                return row;
            }
        }

        public Row[] this[int[] ids]
        {
            get
            {
                var result = (Row[])Array.CreateInstance(Info.RowType, ids.Length);
                for (int i = 0; i < ids.Length; i++) result[i] = this[ids[i]];
                return result;
            }
        }

        public void AddRow(Row row)
        {
            Session.CheckEdit();
            row.Attach(this, Session.Login.NewId(), RowState.Added);
            row.Added();
        }

        internal void Attach(Row row) { rows[row.ID] = row; }

        public IQueryable<T> AsQuery<T>() where T : Row => LiveRows().Cast<T>().AsQueryable();

        internal List<Row> LiveRows() =>
            Session.Login.Ids(Info).Union(rows.Keys).OrderBy(id => id).Select(id => this[id]).Where(r => r != null && r.IsLive).ToList();

        internal List<Row> ChangedRows() => rows.Values.Where(r => r.State != RowState.Unchanged).ToList();

        internal void Write()
        {
            foreach (var row in rows.Values.ToList())
            {
                if (row.State == RowState.Deleted)
                {
                    Session.Login.Remove(Info, row.ID);
                    rows.Remove(row.ID);
                }
                else if (row.State == RowState.Added || row.State == RowState.Modified)
                {
                    Session.Login.Write(Info, row.ID, row.Store());
                }
            }
        }

        protected virtual Row CreateRow(RowCreator creator) => (Row)Activator.CreateInstance(Info.RowType);

        [Soneta.Langs.TranslateIgnore]
        protected virtual void PrepareNames(System.Text.StringBuilder names, string divider) { }

        public IEnumerator GetEnumerator() => LiveRows().GetEnumerator();
    }

    public class TableRows
    {
        private readonly Table table;

        internal TableRows(Table table) { this.table = table; }

        // Wiersze dodane, zmienione i usunięte w sesji od ostatniego zapisu.
        public IEnumerable Changed => table.ChangedRows();
    }

    // Wiersze tabeli w kolejności ID, czytane przy każdym wyliczeniu.
    public class View<T> : IEnumerable<T> where T : Row
    {
        private readonly Table table;

        internal View(Table table) { this.table = table; }

        public IEnumerator<T> GetEnumerator() => table.LiveRows().Cast<T>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Record
    {
        public abstract Record Clone();
        public abstract void Load(RecordReader creator);
    }

    // Czyta kolejne wartości pól rekordu.
    public class RecordReader
    {
        private readonly Queue<object> values;

        public RecordReader(params object[] values) { this.values = new Queue<object>(values); }

        public IRow Read_Row(string table) => (IRow)values.Dequeue();
        public Soneta.Types.Date Read_date() => (Soneta.Types.Date)values.Dequeue();
        public Soneta.Types.Time Read_time() => (Soneta.Types.Time)values.Dequeue();
        public int Read_int() => (int)values.Dequeue();
        public string Read_string() => (string)values.Dequeue();
        public bool Read_boolean() => (bool)values.Dequeue();
    }

    public class MemoText
    {
        private string text;

        internal MemoText(Row row) { Row = row; }

        internal Row Row { get; set; }

        public string Text
        {
            get => text ?? "";
            set
            {
                Row?.Edit();
                text = value;
            }
        }

        public MemoText Clone() => (MemoText)MemberwiseClone();

        public override string ToString() => Text;
    }

    // Cechy wiersza: wartości nazwane, zapisywane razem z wierszem.
    public class RowFeatures
    {
        private readonly Row row;

        internal RowFeatures(Row row) { this.row = row; }

        public object this[string name]
        {
            get => row.FeatureValues.TryGetValue(name, out var value) ? value : null;
            set
            {
                row.Edit();
                row.FeatureValues[name] = value;
            }
        }

        public Soneta.Types.Time GetTime(string name) => this[name] is Soneta.Types.Time time ? time : Soneta.Types.Time.Zero;
        public int GetInt(string name) => this[name] is int value ? value : 0;
    }

    internal sealed class StoredRow
    {
        internal Record Record;
        internal Dictionary<string, object> Features;
    }

    public abstract class Row : IRow
    {
        private Record record;

        protected Row(bool newRow) { }

        public Session Session { get; private set; }
        public Table Table { get; private set; }
        public int ID { get; private set; }
        public RowState State { get; private set; } = RowState.Detached;
        public RowStatus Status { get; private set; }
        public bool IsLive => State == RowState.Added || State == RowState.Modified || State == RowState.Unchanged;
        public RowFeatures Features => new RowFeatures(this);

        internal Dictionary<string, object> FeatureValues { get; private set; } = new Dictionary<string, object>();
        internal TableInfo Info => TableInfo;
        internal Record CurrentRecord
        {
            get
            {
                GetRecord();
                return record;
            }
        }

        protected abstract TableInfo TableInfo { get; }
        protected virtual Row PrimaryRow => null;

        protected abstract void AssignRecord(Record rec);

        protected void GetRecord()
        {
            if (record == null) SetRecord((Record)Activator.CreateInstance(TableInfo.RecordType));
        }

        protected void GetEdit(bool load)
        {
            Session?.CheckEdit();
            if (load) GetRecord();
            if (State == RowState.Unchanged)
            {
                State = RowState.Modified;
                OnEditing();
            }
        }

        internal void Edit() => GetEdit(true);

        private void SetRecord(Record rec)
        {
            record = rec;
            AssignRecord(rec);
            foreach (var field in rec.GetType().GetFields().Where(f => f.FieldType == typeof(MemoText)))
                if (field.GetValue(rec) is MemoText memo) memo.Row = this;
        }

        internal void Attach(Table table, int id, RowState state)
        {
            Table = table;
            Session = table.Session;
            ID = id;
            State = state;
            table.Attach(this);
        }

        internal void Load(StoredRow stored)
        {
            SetRecord(stored.Record.Clone());
            FeatureValues = new Dictionary<string, object>(stored.Features);
            OnLoaded();
        }

        internal StoredRow Store()
        {
            GetRecord();
            State = RowState.Unchanged;
            return new StoredRow { Record = record.Clone(), Features = new Dictionary<string, object>(FeatureValues) };
        }

        internal void Added()
        {
            GetRecord();
            OnAdded();
        }

        // Wiersz, na który wskazuje referencja, w sesji tego wiersza.
        protected Row GetRowReference(ref IRow reference)
        {
            if (reference == null || Session == null) return (Row)reference;
            var row = Session[reference];
            reference = row;
            return row;
        }

        protected MemoText CreateMemoText(string name) => new MemoText(this);

        public void Delete()
        {
            OnDeleting();
            Status |= RowStatus.Detail;
            try
            {
                var names = new List<string>();
                for (var t = GetType(); t != typeof(Row); t = t.BaseType) names.Add(t.Name);
                foreach (var keyInfo in KeyInfo.All.Where(k => k.DeleteCascade && names.Contains(k.RelationTo)))
                    foreach (var detail in Session.Keys[keyInfo].Rows(this).ToList())
                        detail.Delete();
            }
            finally
            {
                Status &= ~RowStatus.Detail;
            }
            State = RowState.Deleted;
            OnDeleted();
        }

        public virtual AccessRights GetObjectRight() => CalcObjectRight();
        protected AccessRights CalcObjectRight() => AccessRights.Granted;
        protected virtual AccessRights GetParentsObjectRight() => CalcParentsObjectRight();
        protected virtual AccessRights CalcParentsObjectRight() => AccessRights.Granted;
        protected virtual bool CalcReadOnly() => false;
        public bool IsReadOnly() => CalcReadOnly();
        protected internal bool AllowsEditImportantFields(string name) => true;
        protected void CheckAccessDenied(Row row) { }
        protected void ResyncSet(KeyInfo keyInfo) { }
        protected virtual void LockGuidedRoot() { }
        protected void LockGuidedRoot(Row root) { }
        public virtual GuidedRow GetGuidedRoot() => this as GuidedRow;

        protected virtual void OnAdded() { }
        protected virtual void OnLoaded() { }
        protected virtual void OnEditing() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnRepacked() { }
    }

    public abstract class GuidedRow : Row
    {
        protected GuidedRow(bool newRow) : base(newRow) { }
    }

    public abstract class Verifier
    {
        protected Verifier(IRow row) { Row = row; }

        public IRow Row { get; }
        public virtual string Description => "Niepoprawne dane";

        protected abstract bool IsValid();

        internal bool Check() => IsValid();
        internal virtual RowException Error() => new RowException(Row, Description);
    }

    public abstract class RequiredVerifier : Verifier
    {
        protected RequiredVerifier(IRow row, string name) : base(row) { Name = name; }

        public string Name { get; }

        internal override RowException Error() => new RequiredException(Row, Name);
    }

    public class ImportantColumnVerifier<T> : Verifier where T : Row
    {
        private readonly string column;

        public ImportantColumnVerifier(T row, string column) : base(row) { this.column = column; }

        public override string Description => $"Pole '{column}' nie może być zmienione";

        protected override bool IsValid() => ((T)Row).AllowsEditImportantFields(column);
    }

    public class RowException : Exception
    {
        public RowException(IRow row, string message) : base(message) { Row = row; }

        public IRow Row { get; }
    }

    public class RequiredException : RowException
    {
        public RequiredException(IRow row, string name) : base(row, $"Pole '{name}' jest wymagane") { }
    }

    public class ColReadOnlyException : RowException
    {
        public ColReadOnlyException(IRow row, string name) : base(row, $"Pole '{name}' jest tylko do odczytu") { }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class RequiredAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class ParentTableAttribute : Attribute
    {
        public ParentTableAttribute(string table) { Table = table; }
        public string Table { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ContextAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ActionAttribute : Attribute
    {
        public ActionAttribute(string name) { Name = name; }
        public string Name { get; }
        public ActionMode Mode { get; set; }
    }

    // Rejestracja klasy pracującej na wierszach (lub liście) typu Host.
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class WorkerAttribute : Attribute
    {
        public WorkerAttribute(Type worker, Type host)
        {
            Worker = worker;
            Host = host;
        }
        public Type Worker { get; }
        public Type Host { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class SessionListenerAttribute : Attribute
    {
        public SessionListenerAttribute(Type listener) { Listener = listener; }
        public Type Listener { get; }
    }
}
