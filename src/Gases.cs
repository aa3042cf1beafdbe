/*
 * Reads a gas library XML file next to the executable into a shared static list of named gases,
 * each with a molar mass and three viscosity factors, and records the library's version. The
 * static constructor builds the file path and loads the file once, on first use of GasLibrary.
 * ReadVersion takes the version from the root element before the loop walks the gas records. The
 * list stays in file order until SortGasLibrary reorders it by name through GasInfo.CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Reflection;

namespace LDS3000RC
{
    /// <summary>
    /// Конкретный газ
    /// </summary>
    public class GasInfo : IComparable<GasInfo>
    {
        //fields
        public String GasName;
        /// <summary>
        /// Defaults to 1.0, which is also what a gas gets when the file gives no Molmass before it.
        /// </summary>
        public float Molmass;
        /// <summary>
        /// Three slots: index 0 holds the M2 factor, index 1 the M3 factor and index 2 the M4
        /// factor, as filled by LoadGasLibraryFromXml.
        /// </summary>
        public float[] ViscosityFactor;

        //constructor
        public GasInfo()
        {
            GasName = String.Empty;
            Molmass = 1.0f;
            ViscosityFactor = new float[3];
        }

        //interfaces
        #region [ IComparable ]
        public Int32 CompareTo(GasInfo compareObj)
        {
            // A null comparand sorts before every gas.
            if (compareObj == null)
                return 1;

            // Orders only by name, with String.CompareTo, so the order is culture-sensitive and
            // gases with equal names compare as equal.
            return GasName.CompareTo(compareObj.GasName);
        }
        #endregion
    }

    /// <summary>
    /// Библиотека газов для датчика
    /// </summary>
    public static class GasLibrary
    {
        //fields
        public static List<GasInfo> GasList;
        private static Int32 _GasLibraryVersionMajor;
        private static Int32 _GasLibraryVersionMinor;
        private static String GasLibraryPath;

        //properties
        public static Int32 GasLibraryVersionMajor { get { return _GasLibraryVersionMajor; } }
        public static Int32 GasLibraryVersionMinor { get { return _GasLibraryVersionMinor; } }

        //constructor
        static GasLibrary()
        {
            // The file is looked up in the directory of the running assembly, not the current
            // working directory.
            GasLibraryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + Program.GasLibraryName;

            LoadGasLibraryFromXml();
        }

        /// <summary>
        /// Получить версию библиотеки
        /// </summary>
        /// <returns>Версия библиотеки</returns>
        public static String GetGasLibraryVersion()
        {
            String Version = "";
            // A 0.0 version means either no file, a failed read, or a root with no usable Version
            // attribute.
            if (_GasLibraryVersionMajor != 0 || _GasLibraryVersionMinor != 0)
            {
                Version += _GasLibraryVersionMajor.ToString();
                Version += ".";
                // The minor part is padded to two digits: 3 and 5 give "3.05", while a minor of
                // 123 gives "3.123".
                Version += _GasLibraryVersionMinor.ToString("00");
            }
            else
            {
                Version += "?.??";
            }
            return Version;
        }

        /// <summary>
        /// Загрузить библиотеку газов из XML-файла
        /// </summary>
        private static void LoadGasLibraryFromXml()
        {
            StreamReader sr = null;

            if (GasList == null)
            {
                GasList = new List<GasInfo>();
            }
            else
            {
                // Clearing instead of replacing keeps the same list instance for any code that
                // already holds it.
                GasList.Clear();
            }

            // Reset first, so a missing or unreadable file leaves the version at 0.0 and
            // GetGasLibraryVersion shows "?.??".
            _GasLibraryVersionMajor = 0;
            _GasLibraryVersionMinor = 0;

            if (File.Exists(GasLibraryPath))
            {
                try
                {
                    sr = new StreamReader(GasLibraryPath);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreComments = true;
                    settings.IgnoreWhitespace = true;
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    XmlReader reader = XmlReader.Create(sr, settings);

                    Int32 VersionMajor;
                    Int32 VersionMinor;
                    ReadVersion(reader, out VersionMajor, out VersionMinor);
                    _GasLibraryVersionMajor = VersionMajor;
                    _GasLibraryVersionMinor = VersionMinor;

                    // These values are not reset at each new GasInfo, so a gas that omits an
                    // element keeps the value read for the previous gas.
                    GasInfo gasInfo = null;
                    string gasName = String.Empty;
                    float molmass = 1f;
                    float viscosityFactorM4 = 0f;
                    float viscosityFactorM3 = 0f;
                    float viscosityFactorM2 = 0f;
                    
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (reader.Name == "GasInfo")
                                {
                                    gasInfo = new GasInfo();
                                }
                                if (reader.Name == "Gas")
                                {
                                    // Steps to the element's child: for an element with text this
                                    // is the text node, and for an empty element the value keeps
                                    // its previous content.
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                        gasName = reader.ReadContentAsString();
                                }
                                // The checks are separate ifs, not else-ifs, so after a Read moves
                                // the reader, a later check tests the node it now stands on.
                                if (reader.Name == "Molmass")
                                {
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                        molmass = reader.ReadContentAsFloat();
                                }
                                if (reader.Name == "ViscosityFactorM4")
                                {
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                        viscosityFactorM4 = reader.ReadContentAsFloat();
                                }
                                if (reader.Name == "ViscosityFactorM3")
                                {
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                        viscosityFactorM3 = reader.ReadContentAsFloat();
                                }
                                if (reader.Name == "ViscosityFactorM2")
                                {
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                        viscosityFactorM2 = reader.ReadContentAsFloat();
                                }
                                break;
                            case XmlNodeType.EndElement:
                                // The gasInfo check ignores a closing GasInfo with no matching
                                // opening one, and a gas is only added when its record closes.
                                if (reader.Name == "GasInfo" && gasInfo != null)
                                {
                                    gasInfo.GasName = gasName;
                                    gasInfo.Molmass = molmass;
                                    gasInfo.ViscosityFactor[0] = viscosityFactorM2;
                                    gasInfo.ViscosityFactor[1] = viscosityFactorM3;
                                    gasInfo.ViscosityFactor[2] = viscosityFactorM4;

                                    GasList.Add(gasInfo);
                                    // Cleared so the next gas starts a new object instead of
                                    // reusing this one.
                                    gasInfo = null;
                                }
                                break;
                        }
                    }
                    sr.Close();
                }
                catch
                {
                    // Every exception is swallowed here: gases added before the failure stay in
                    // the list, and the version already read is kept.
                    if (sr != null)
                        sr.Close();
                }
            }
        }

        /// <summary>
        /// Version attribute of the root element GasLibrary (also read by FormUpdate from a library
        /// on the stick); 0.0 when there is none. The reader is left on the root element.
        /// </summary>
        public static void ReadVersion(XmlReader reader, out Int32 VersionMajor, out Int32 VersionMinor)
        {
            VersionMajor = 0;
            VersionMinor = 0;
            // Skips the XML declaration, comments and whitespace to reach the root element.
            reader.MoveToContent();
            if (reader.NodeType == XmlNodeType.Element && reader.Name == "GasLibrary" && reader.HasAttributes)
            {
                string Version = reader.GetAttribute("Version");
                if (!String.IsNullOrEmpty(Version))
                {
                    string[] V = Version.Split('.');
                    // "2.7" gives major 2 and minor 7, which GetGasLibraryVersion shows as
                    // "2.07". A version with no dot leaves both at zero. A part that is
                    // not a number throws and falls into the caller's catch.
                    if (V.Length >= 2)
                    {
                        // Only the first two parts are used, so "2.7.1" gives major 2 and minor 7.
                        VersionMajor = Convert.ToInt32(V[0]);
                        VersionMinor = Convert.ToInt32(V[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Отсортировать библиотеку газов по названиям
        /// </summary>
        public static void SortGasLibrary()
        {
            // Sorts in place by name through GasInfo.CompareTo.
            GasList.Sort();
        }
    }
}
