// Stand-in for ElroVan.Finance's FormulaSpace, FormulaProgram and FormulaParam: a formula file
// (XML) holding nested namespaces of programs and their parameters, read and written back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ElroVan.Finance
{
    public class FormulaSpace
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(FormulaSpace));

        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("Namespace")]
        public List<FormulaSpace> Namespaces { get; set; } = new List<FormulaSpace>();

        [XmlElement("Program")]
        public List<FormulaProgram> Programs { get; set; } = new List<FormulaProgram>();

        /// <summary>Returns null when the file does not exist.</summary>
        public static FormulaSpace Read(string fileName)
        {
            if (!File.Exists(fileName))
                return null;
            using (var stream = File.OpenRead(fileName))
                return (FormulaSpace)Serializer.Deserialize(stream);
        }

        public void Write(string fileName)
        {
            using (var stream = File.Create(fileName))
                Serializer.Serialize(stream, this);
        }

        public FormulaProgram FindFormulaProgram(FormulaBase formula)
        {
            var program = Programs.Find(p => string.Equals(p.Name, formula.Name, StringComparison.OrdinalIgnoreCase));
            for (int i = 0; program == null && i < Namespaces.Count; i++)
                program = Namespaces[i].FindFormulaProgram(formula);
            return program;
        }
    }

    public class FormulaProgram
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool IsMainView { get; set; }

        [XmlElement("Param")]
        public FormulaParams Params { get; set; } = new FormulaParams();
    }

    public class FormulaParams : List<FormulaParam>
    {
        /// <summary>Null when the program has no parameter of that name.</summary>
        public FormulaParam this[string name]
        {
            get { return Find(p => p.Name == name); }
        }
    }

    public class FormulaParam
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string DefaultValue { get; set; }

        [XmlAttribute]
        public string CustomValue { get; set; }
    }
}
