/*
 * Keeps user settings in a file named user.config, placed either beside the executable or in a
 * folder under the local application data directory. The choice comes from the
 * UserSettingsInAppFolder setting, read through a standard LocalFileSettingsProvider that
 * Initialize must create before any read or write. The XML document is loaded once and cached in
 * _xmlDoc; GetSetting and SetSetting work on that cached DOM, and only SetPropertyValues saves it
 * to disk. When the file can't be loaded, a skeleton configuration document with an empty section
 * for the settings group is built instead.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Specialized;
using System.Configuration;

using System.Reflection;
using System.Xml;

public class PortableSettingsProvider: SettingsProvider
{
    /// <summary>
    /// Element names of the configuration, configSections, sectionGroup and userSettings layout
    /// that GetXMLConfig builds for a new file.
    /// </summary>
    private const string XMLROOT = "configuration";
    private const string CONFIGNODE = "configSections";
    private const string GROUPNODE = "sectionGroup";
    private const string USERNODE = "userSettings";

    public PortableSettingsProvider()
    {
    }

    #region SettingsProvider.
    public override void Initialize(string name, NameValueCollection config)
    {
        // Until this runs _localProvider is null, so reading or saving settings before
        // initialization throws.
        _localProvider = new LocalFileSettingsProvider();

        _localProvider.Initialize("LocalFileSettingsProvider", config);

        //Now we can initialize the rest.
        base.Initialize(this.GetType().Name, config);
    }

    public override string ApplicationName
    {
        get
        {
            // The executable's file name with its extension; assignments are ignored.
            return Path.GetFileName(Assembly.GetExecutingAssembly().Location);
        }
        set
        {
            //do nothing
        }
    }
    #endregion

    #region SettingsProvider.
    public override SettingsPropertyValueCollection
    GetPropertyValues(SettingsContext sContext, SettingsPropertyCollection settingsColl)
    {
        // Get the settings from the default LocalFileSettingsProvider.
        var svc = _localProvider.GetPropertyValues(sContext, settingsColl);

        string filename;

        // A bool value renders as "True" or "False", so this matches only a true flag.
        if (svc["UserSettingsInAppFolder"].PropertyValue.ToString() == "True")
        {
            filename = Path.Combine(GetAppPath(), GetSettingsFilename());
        }
        else
        {
            filename = Path.Combine(_userProfilePath, GetSettingsFilename());
        }

        var svcCollection = new SettingsPropertyValueCollection();

        //Every setting value that we store will be serialized as a string.
        foreach (SettingsProperty setp in settingsColl)
        {
            // Values start with IsDirty false and carry the stored text as SerializedValue;
            // PropertyValue is deserialized from it on first access.
            var value = new SettingsPropertyValue(setp)
            {
                IsDirty = false,
                SerializedValue = GetSetting(filename, sContext["GroupName"].ToString(), setp)
            };

            svcCollection.Add(value);
        }

        return svcCollection;

    }

    
    public override void SetPropertyValues(SettingsContext sContext, SettingsPropertyValueCollection settingsColl)
    {
        //Get the path to use for reading and writing.
        var setProp = settingsColl["UserSettingsInAppFolder"].Property;
        // The path comes from the value the inner provider has on record, not from a pending value
        // in settingsColl.
        var coll = new SettingsPropertyCollection { setProp };

        var svCol = _localProvider.GetPropertyValues(sContext, coll);
        
        string filename;

        // Both paths compare PropertyValue: Mono leaves SerializedValue empty for a default value.
        if (svCol["UserSettingsInAppFolder"].PropertyValue.ToString() == "True")
        {
            filename = Path.Combine(GetAppPath(), GetSettingsFilename());
        }
        else
        {
            filename = Path.Combine(_userProfilePath, GetSettingsFilename());
        }
        
        //Iterate through the settings to be stored.
        foreach (SettingsPropertyValue spVal in settingsColl)
        {
            SetSetting(filename, sContext["GroupName"].ToString(), spVal);

        }

        // The target folder is created on the first save. Any failure here is shown in a message
        // box and not rethrown, so the caller sees no exception.
        try
        {
            var basePath = Path.GetDirectoryName(filename);
            if (!Directory.Exists(basePath))
            {
                Directory.CreateDirectory(basePath);
            }
            GetXMLConfig(filename, sContext["GroupName"].ToString()).Save(filename);
        }
        catch (Exception ex)
        {
           MessageBox.Show(ex.Message,"Error writting configuration file to disk",
           MessageBoxButtons.OK,  MessageBoxIcon.Error);
           
        }

    }
    #endregion    



    //Private methods.

    //Get the Config file as an XML file.
    #region PrivateMethods
    private XmlDocument GetXMLConfig(string fileName, string groupName)
    {
        // The document is loaded only on the first call and reused after that, even if a later
        // call passes a different file name. XmlResolver is null, so no external resources are
        // fetched while loading. Any load failure, such as a missing file or malformed XML, falls
        // through to building an empty skeleton.
        if (_xmlDoc == null)
        {
            try
            {
                _xmlDoc = new XmlDocument();
                _xmlDoc.XmlResolver = null;
                _xmlDoc.Load(fileName);
            }
            catch (Exception)
            {
                //Setup the outline for the Xml File.
                var xmldecl = _xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                _xmlDoc.AppendChild(xmldecl);
                var root = _xmlDoc.CreateElement(XMLROOT);
                _xmlDoc.AppendChild(root);
                //Add config sections element
                var config = _xmlDoc.CreateElement(CONFIGNODE);
                // configSections goes first under the root, where the .NET configuration system
                // requires it.
                _xmlDoc.DocumentElement.PrependChild(config);
                //Add sectionGroup Node
                var group = _xmlDoc.CreateElement(GROUPNODE);
                group.SetAttribute("name", USERNODE);
                group.SetAttribute("type", "System.Configuration.UserSettingsGroup");
                config.AppendChild(group);
                // Add section Node
                var section = _xmlDoc.CreateElement("section");
                section.SetAttribute("name", groupName);
                section.SetAttribute("type", "System.Configuration.ClientSettingsSection");
                group.AppendChild(section);
                //Creat the UserSettting Node
                var usernode = _xmlDoc.CreateElement(USERNODE);
                _xmlDoc.DocumentElement.AppendChild(usernode);
                var groupNode = _xmlDoc.CreateElement(groupName);
                usernode.AppendChild(groupNode);
            }
        }
        return _xmlDoc;
    }

    //Get a setting from the XML Config File.
    private object GetSetting(string fileName, string groupName, SettingsProperty setProp)
    {
        XmlNode p;
        try
        {
            // The XPath matches the first setting element with that name anywhere in the document,
            // whatever group it sits in, and FirstChild is its value element. When nothing
            // matches, the null result throws here and the catch supplies the default.
            p = this.GetXMLConfig(fileName, groupName).
                    SelectSingleNode("//setting[@name='" + setProp.Name + "']").FirstChild;

            if (setProp.SerializeAs.ToString() == "String")
            {
                return (p.InnerText);
            }
            String s = p.InnerXml;
            String t = setProp.PropertyType.ToString();
            // Non-string values are returned as raw inner XML only for StringCollection
            // properties; any other XML-serialized type reads as an empty string.
            return t == "System.Collections.Specialized.StringCollection" ? s : "";
        }
        catch (Exception)
        {
            // A setting of that name was not found.
            if (setProp.DefaultValue != null)
            {
                if (setProp.SerializeAs.ToString() == "String")
                {
                    return setProp.DefaultValue.ToString();
                }
                else
                {
                    String s = setProp.DefaultValue.ToString();
                    String t = setProp.PropertyType.ToString();
                    return t == "System.Collections.Specialized.StringCollection" ? s : "";
                }
            }
        }
        // Reached when the setting is missing and has no default value.
        return "";
    }

    //Write a setting for the XML Config File.
    private void SetSetting(string fileName, string groupName, SettingsPropertyValue setProp)
    {
        XmlNode p;
        try
        {
            p = this.GetXMLConfig(fileName, groupName).
                    SelectSingleNode("//setting[@name='" + setProp.Name + "']").FirstChild;
        }
        catch (Exception)
        {
            p = null;
        }
        
        // If a node with the same name already exits then its InnerText is replaced with the
        // new Value
        if (null != p)
        {
            // If a node is found then ...
            if (setProp.Property.SerializeAs.ToString() == "String")
            {
                p.InnerText = setProp.SerializedValue.ToString();
            }
            else
            {
                String t = setProp.SerializedValue.ToString();
                // Serialized XML values written through a string start with this utf-16
                // declaration, which is stripped because an XML declaration is not allowed inside
                // an element.
                p.InnerXml = t.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
            }
        }
        else
        {
            // Create a new node and add it to the DOM
            XmlNode groups = this.GetXMLConfig(fileName, groupName).
                    SelectSingleNode("//" + groupName);
            // A file without this group, such as one written for another settings class, gets it
            // under its user settings.
            if (groups == null)
            {
                // GetXMLConfig was called just above, so _xmlDoc is set here. This step needs a
                // userSettings element, which the skeleton provides.
                groups = _xmlDoc.CreateElement(groupName);
                _xmlDoc.SelectSingleNode("//" + USERNODE).AppendChild(groups);
            }

            // The new entry follows the standard layout: a setting element with name and
            // serializeAs attributes wrapping one value element.
            XmlElement newSetting = _xmlDoc.CreateElement("setting");
            newSetting.SetAttribute("name", setProp.Name);

            if (setProp.Property.SerializeAs.ToString() == "String")
            {
                newSetting.SetAttribute("serializeAs", "String");
            }
            else
            {
                newSetting.SetAttribute("serializeAs", "Xml");
            }
            groups.AppendChild(newSetting);

            XmlElement value = _xmlDoc.CreateElement("value");
            if (setProp.Property.SerializeAs.ToString() == "String")
            {
                value.InnerText = setProp.SerializedValue.ToString();
            }

            else
            {
                String s = setProp.SerializedValue.ToString();
                value.InnerXml = s.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
            }

            newSetting.AppendChild(value);
        }	

		
    }
    
    private string GetSettingsFilename()
    {
        return "user.config";
    }
    private string GetAppPath()
    {
        FileInfo fInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
        return fInfo.DirectoryName;
    }


    // Private members.
    private XmlDocument _xmlDoc;
    private LocalFileSettingsProvider _localProvider;
    /// <summary>
    /// For an executable named App.exe, this is the App folder under the local application data
    /// directory.
    /// </summary>
    private readonly string _userProfilePath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location));
    #endregion
}
