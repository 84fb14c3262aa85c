using System;

namespace LorriTra
{
    /// <summary>
    /// Marks a field filled from the named CSV sheet by the editor import. No run-time behaviour.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class CSVImporterAttribute : Attribute
    {
        public CSVImporterAttribute(string csvName)
        {
        }
    }
}
