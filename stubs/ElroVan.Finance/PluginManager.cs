// Stand-in for ElroVan.Finance's PluginManager: loads the formula plugins of a folder (compiled
// formula assemblies such as FML.dll, and formula files *.fml whose programs the built-in
// indicators compute) and tells which file a formula comes from.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ElroVan.Finance
{
    public static class PluginManager
    {
        // Formula type name (upper case) -> Type, for plugin assemblies.
        private static readonly Hashtable htAssembly = new Hashtable();
        // Formula type or program name (upper case) -> the compiled file it comes from.
        private static readonly Hashtable htFile = new Hashtable();

        public static void htAssemblyClear()
        {
            htAssembly.Clear();
            htFile.Clear();
        }

        public static void Load(string path)
        {
            if (!Directory.Exists(path))
                return;
            foreach (string file in Directory.GetFiles(path, "*.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(file).GetTypes().Where(t => t.IsSubclassOf(typeof(FormulaBase)) && !t.IsAbstract))
                {
                    htAssembly[type.Name.ToUpper()] = type;
                    htFile[type.Name.ToUpper()] = file;
                }
            }
            // A formula file "Basic.fml" compiles to "Basic_fml.dll" beside it.
            foreach (string file in Directory.GetFiles(path, "*.fml"))
                Register(FormulaSpace.Read(file), Path.Combine(path, Path.GetFileName(file).Replace('.', '_') + ".dll"));
        }

        private static void Register(FormulaSpace space, string compiledFile)
        {
            foreach (var program in space.Programs)
            {
                if (!htFile.ContainsKey(program.Name.ToUpper()))
                    htFile[program.Name.ToUpper()] = compiledFile;
            }
            foreach (var child in space.Namespaces)
                Register(child, compiledFile);
        }

        /// <summary>Null when the formula comes from no loaded file.</summary>
        public static string GetFormulaFile(FormulaBase formula)
        {
            return formula == null ? null : htFile[formula.Name.ToUpper()] as string;
        }

        /// <summary>Plugin formulas first, then the built-in ones; names compare case-insensitively.</summary>
        internal static Type FindType(string name)
        {
            return htAssembly[name.ToUpper()] as Type
                ?? typeof(FormulaBase).Assembly.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(FormulaBase)) && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        internal static string[] FormulaNames()
        {
            return htAssembly.Values.Cast<Type>().Concat(typeof(FormulaBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(FormulaBase))))
                .Select(t => t.Name).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(n => n).ToArray();
        }
    }
}
