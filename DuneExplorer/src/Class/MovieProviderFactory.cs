/*
 * Turns a provider path into an IMovieProvider. A path ending in ".dll" is loaded as an assembly
 * and the first exported type that implements IMovieProvider is instantiated and returned. Any
 * other path, and any DLL without such a type, is read by Load as XML into a MyMPConfig. That
 * config is then handed with the path to a new MovieProvider. Load returns null when the file is
 * absent or cannot be parsed, and Create passes that null on.
 */
using System;
using System.Windows.Forms;
using Dune_Explorer.Class;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;

namespace Dune_Explorer.Class
{
    class MovieProviderFactory
    {
        public static IMovieProvider Create(string sMovieProvider)
        {
            BaseMovieProvider oGenericMovieProvider;
            MyMPConfig oProviderConfig;

            // The check is case-sensitive, so a path ending in ".DLL" takes the XML route.
            if (sMovieProvider.EndsWith(".dll"))    //It's a DLL
            {
                Assembly myAssembly = Assembly.LoadFile(sMovieProvider);
                foreach (Type type in myAssembly.GetExportedTypes())
                {
                    // look for an exported type that is of the correct interface.
                    if (type.GetInterface(typeof(IMovieProvider).Name) != null)
                    {
                        return (IMovieProvider)Activator.CreateInstance(type);
                    }
                }
            }
            
            oProviderConfig = Load(sMovieProvider);
            if (oProviderConfig == null) { return null; }
            oGenericMovieProvider = new MovieProvider();
            oGenericMovieProvider.InitializeConfiguration(oProviderConfig, sMovieProvider);
            return oGenericMovieProvider;
        }

        private static MyMPConfig Load(string sMovieProvider)
        {
            string sCurXML = sMovieProvider;
            if (File.Exists(sCurXML))
            {
                // Search is listed as an extra known type so the serializer can handle it inside
                // MyMPConfig.
                XmlSerializer serializer = new XmlSerializer(typeof(MyMPConfig), new Type[] { typeof(MyMPConfig), typeof(Search) });

                using (StringReader reader = new StringReader(File.ReadAllText(sCurXML)))
                {
                    try
                    {
                        // Ignoring DTDs and clearing the resolver keeps the parser from fetching
                        // external entities or documents.
                        XmlReaderSettings oSettings = new XmlReaderSettings();
                        oSettings.DtdProcessing = DtdProcessing.Ignore;
                        oSettings.XmlResolver = null;
                        return (MyMPConfig)serializer.Deserialize(XmlReader.Create(reader, oSettings));
                    }
                    catch (Exception)
                    {
                        // The error is shown and swallowed, so the caller only sees null.
                        MessageBox.Show("error on loading ini file (" + sCurXML + ")");
                    }
                }
            }
            return null;
        }
    }
}
