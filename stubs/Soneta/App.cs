// Stand-in for enova365 (Soneta.Business.App): written from the calls of dorbenor.kalendext, not from
// enova's code, which cannot be had here. A Login is one database kept in memory; loading an add-on
// does what enova does with its registration attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Soneta.Business;

namespace Soneta.Business.App
{
    public interface IDatabaseInitializer
    {
        void Initialize(Login login, int version);
    }

    // Rejestracja modułu dodatku i wersji jego bazy danych.
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ModuleTypeAttribute : Attribute
    {
        public ModuleTypeAttribute(string name, Type type, int version)
        {
            Name = name;
            Type = type;
            Version = version;
        }
        public string Name { get; }
        public Type Type { get; }
        public int Version { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class DatabaseInitializerAttribute : Attribute
    {
        public DatabaseInitializerAttribute(Type initializer) { Initializer = initializer; }
        public Type Initializer { get; }
    }

    public class Login
    {
        private readonly Dictionary<TableInfo, SortedDictionary<int, StoredRow>> tables = new Dictionary<TableInfo, SortedDictionary<int, StoredRow>>();
        private int lastId;

        // Wersje modułów zapisane w bazie danych.
        public Dictionary<string, int> Versions { get; } = new Dictionary<string, int>();

        internal List<ISessionListener> Listeners { get; } = new List<ISessionListener>();

        public Session CreateSession() => CreateSession(false, false);

        public Session CreateSession(bool readOnly, bool config) => CreateSession(readOnly, config, null);

        /// <summary>
        /// This stub ignores readOnly, config and name and always gives a writable session. In
        /// enova365 a session opened read-only cannot save changes.
        /// </summary>
        public Session CreateSession(bool readOnly, bool config, string name) => new Session(this);

        // Ładuje dodatek: inicjuje statyczne części modułu, aktualizuje bazę i rejestruje słuchaczy sesji.
        public void Load(Assembly addOn)
        {
            var module = addOn.GetCustomAttribute<ModuleTypeAttribute>();
            RuntimeHelpers.RunClassConstructor(module.Type.TypeHandle);
            foreach (var table in TableInfo.All.Where(t => t.ModuleType == module.Type))
                RuntimeHelpers.RunClassConstructor(table.TableType.TypeHandle);
            Versions.TryGetValue(module.Name, out int version);
            foreach (var registration in addOn.GetCustomAttributes<DatabaseInitializerAttribute>())
                ((IDatabaseInitializer)Activator.CreateInstance(registration.Initializer, true)).Initialize(this, version);
            Versions[module.Name] = module.Version;
            foreach (var registration in addOn.GetCustomAttributes<SessionListenerAttribute>())
                Listeners.Add((ISessionListener)Activator.CreateInstance(registration.Listener, true));
        }

        private SortedDictionary<int, StoredRow> Table(TableInfo info)
        {
            if (!tables.TryGetValue(info, out var rows)) tables[info] = rows = new SortedDictionary<int, StoredRow>();
            return rows;
        }

        internal int NewId() => ++lastId;
        internal List<int> Ids(TableInfo info) => Table(info).Keys.ToList();
        internal StoredRow Read(TableInfo info, int id) => Table(info).TryGetValue(id, out var row) ? row : null;
        internal void Write(TableInfo info, int id, StoredRow row) => Table(info)[id] = row;
        internal void Remove(TableInfo info, int id) => Table(info).Remove(id);
    }
}
