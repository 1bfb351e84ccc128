// STAND-IN for the PLC tool's library server (UnityProLibset), which cannot be had on this
// machine: the libraries of a libset are the sub-folders of its system and custom paths.
// Written from the caller in WadeEditor (CUnityApp.WEMIsLibraryInstalled).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityProLibset
{
    public enum eLibsetLanguage
    {
        eLibEnglish,
        eLibFrench,
        eLibGerman
    }

    public interface ILibrary
    {
        string Name { get; }
    }

    public interface ILibset
    {
        int Count();
        ILibrary Item(int index);
    }

    public class RootLibsetServer
    {
        public ILibset OpenApplicationExt(string systemPath, string customPath, eLibsetLanguage language)
        {
            var names = new List<string>();
            foreach (string path in new[] { systemPath, customPath })
            {
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                {
                    names.AddRange(Directory.GetDirectories(path).Select(Path.GetFileName));
                }
            }
            return new Libset(names.Select(n => (ILibrary)new Library(n)).ToList());
        }

        private class Library : ILibrary
        {
            public Library(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }
        }

        private class Libset : ILibset
        {
            private readonly List<ILibrary> m_Libraries;

            public Libset(List<ILibrary> libraries)
            {
                m_Libraries = libraries;
            }

            public int Count()
            {
                return m_Libraries.Count;
            }

            public ILibrary Item(int index)
            {
                return m_Libraries[index];
            }
        }
    }
}
