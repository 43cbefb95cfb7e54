// Stand-in: the workspace service of the main application: a small store of workspaces kept in
// one XML file. The owner is the current user; other owners' shared workspaces come from the same file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Agilent.BELDEREX.Workspace.ServiceInterface
{
    public interface IUserInfo
    {
        string UserName { get; }
    }

    public class UserInfo : IUserInfo
    {
        public UserInfo(string userName) { UserName = userName; }
        public string UserName { get; private set; }
    }

    public class WorkspaceInfo
    {
        public WorkspaceInfo(Guid moduleId, string owner, string name, bool accessControl)
        {
            ModuleId = moduleId;
            Creator = new UserInfo(owner);
            Name = name;
            AccessControl = accessControl;
        }

        public Guid ModuleId { get; private set; }
        public IUserInfo Creator { get; private set; }
        public string Name { get; set; }
        /// <summary>true: private to its owner; false: shared with other users.</summary>
        public bool AccessControl { get; set; }
    }

    public class WorkspaceNameConflictException : Exception
    {
        public WorkspaceNameConflictException(string name) : base("A workspace named " + name + " exists.") { }
    }

    public interface IWorkspaceManagement
    {
        WorkspaceInfo[] GetOwnerWorkspaceCatalog();
        WorkspaceInfo[] GetSharedWorkspaceCatalog();
        WorkspaceInfo CreateWorkspace();
        WorkspaceInfo CopyWorkspace(Guid id);
        void OpenWorkspace(Guid id);
        void CloseCurrentWorkspace();
        void ChangeWorkspaceInfo(WorkspaceInfo info);
        void RemoveWorkspace(Guid id);
    }

    public class WorkspaceStore : IWorkspaceManagement
    {
        public class Entry
        {
            public Guid Id;
            public string Name;
            public string Owner;
            public bool AccessControl;
        }

        private readonly string file;
        private readonly string user = Environment.UserName;

        public WorkspaceStore(string file)
        {
            this.file = file;
        }

        private Guid current;

        /// <summary>The workspace now open, or null.</summary>
        public WorkspaceInfo Current
        {
            get
            {
                Entry entry = Load().Find(e => e.Id == current);
                return entry == null ? null : ToInfo(entry);
            }
        }

        private List<Entry> Load()
        {
            if (!File.Exists(file)) return new List<Entry>();
            using (Stream s = File.OpenRead(file))
                return (List<Entry>)new XmlSerializer(typeof(List<Entry>)).Deserialize(s);
        }

        private void Save(List<Entry> entries)
        {
            using (Stream s = File.Create(file))
                new XmlSerializer(typeof(List<Entry>)).Serialize(s, entries);
        }

        private static WorkspaceInfo ToInfo(Entry e)
        {
            return new WorkspaceInfo(e.Id, e.Owner, e.Name, e.AccessControl);
        }

        private Entry Find(List<Entry> entries, Guid id)
        {
            Entry found = entries.Find(e => e.Id == id);
            if (found == null) throw new ArgumentException("No workspace " + id.ToString("B"));
            return found;
        }

        public WorkspaceInfo[] GetOwnerWorkspaceCatalog()
        {
            return Load().FindAll(e => e.Owner == user).ConvertAll(ToInfo).ToArray();
        }

        public WorkspaceInfo[] GetSharedWorkspaceCatalog()
        {
            return Load().FindAll(e => e.Owner != user && !e.AccessControl).ConvertAll(ToInfo).ToArray();
        }

        public WorkspaceInfo CreateWorkspace()
        {
            List<Entry> entries = Load();
            Entry entry = new Entry { Id = Guid.NewGuid(), Name = string.Empty, Owner = user, AccessControl = true };
            entries.Add(entry);
            Save(entries);
            current = entry.Id;
            return ToInfo(entry);
        }

        public WorkspaceInfo CopyWorkspace(Guid id)
        {
            List<Entry> entries = Load();
            Entry source = Find(entries, id);
            Entry copy = new Entry { Id = Guid.NewGuid(), Name = source.Name, Owner = user, AccessControl = source.AccessControl };
            entries.Add(copy);
            Save(entries);
            return ToInfo(copy);
        }

        public void OpenWorkspace(Guid id)
        {
            current = Find(Load(), id).Id;
        }

        public void CloseCurrentWorkspace()
        {
            current = Guid.Empty;
        }

        public void ChangeWorkspaceInfo(WorkspaceInfo info)
        {
            List<Entry> entries = Load();
            Entry entry = Find(entries, info.ModuleId);
            if (entries.Exists(e => e.Owner == entry.Owner && e.Id != entry.Id && e.Name == info.Name))
                throw new WorkspaceNameConflictException(info.Name);
            entry.Name = info.Name;
            entry.AccessControl = info.AccessControl;
            Save(entries);
        }

        public void RemoveWorkspace(Guid id)
        {
            List<Entry> entries = Load();
            entries.Remove(Find(entries, id));
            Save(entries);
        }
    }
}
