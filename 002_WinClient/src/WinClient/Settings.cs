using System;
using System.Xml;
using System.Windows.Forms;
using App.Strings;

namespace WinClient
{
	/// <summary>
	/// Represents a persistent xml file for storing settings of other objects.
	/// 
	/// Example:
	/// You want to change the color of a button but not every time you start the program, and
	/// this color should be remembered for the next time the user starts the program you would
	/// do something like this:
	/// 
	/// Settings set = new Settings();
	/// 
	/// button1.BackColor = Color.FromArgb(set.GetSetting("/Settings/Buttons/Button1", 0xdcdcdc));
	/// 
	/// where 0xdcdcdc is the default value.
	/// 
	/// Somewhere in a button1.MouseDown kind of an event you then can say:
	/// 
	/// set.PutSetting("/Settings/Buttons/Button1", button1.BackColor.ToArgb().ToString());
	/// 
	/// This will save the button color in the settings file. Don't worry, the settings file and nodes
	/// are created for you if they don't exist so you don't have to edit it by hand.
	/// </summary>
	public class Settings
	{
		/// <summary>
		/// Kept in memory for the object's lifetime; every Put, Delete or Rename writes the whole
		/// document back to strFileName.
		/// </summary>
		private XmlDocument configfile = new XmlDocument();
        private string strFileName = Application.StartupPath + StringCatalog.ReadText10704();
		
		public Settings()
		{
            // No resolver, so loading never fetches external DTDs or entities named in the file.
            configfile.XmlResolver = null;
            try
            {
                // Any load failure, such as a missing or malformed file, falls back to the
                // built-in document below. Nothing is written to disk until a setting is changed.
                configfile.Load(strFileName);
            }
            catch
            {
            	configfile.LoadXml(StringCatalog.ReadText10504());
            }
            
		}
		
		public int GetSetting(string xPath, int defaultValue)
		{
			// The default goes through the string overload and back. A stored value that is not an
			// integer makes Convert.ToInt32 throw FormatException.
			return Convert.ToInt32(GetSetting(xPath, Convert.ToString(defaultValue)));
		}
		
		public void PutSetting(string xPath, int value)
		{
			PutSetting(xPath, Convert.ToString(value));
		}
		
		public string GetSetting(string xPath, string defaultValue)
		{
			XmlNode setting;
			string res;
			
			// Every path gets the same catalog prefix, so callers pass paths relative to it.
			setting = configfile.SelectSingleNode(StringCatalog.ReadText10014() + xPath);
			
			// A node that exists but is empty returns an empty string, not the default.
			if(setting != null)
				res = setting.InnerText;
			else
				res = defaultValue;

			return res;
		}
		
		public void PutSetting(string xPath, string value)
		{
			XmlNode setting;
			setting = configfile.SelectSingleNode(StringCatalog.ReadText10014() + xPath);
			if(setting == null)
			{
				// Builds each missing element along the path, so a first write to a new path
				// succeeds.
				setting = CreateNode(StringCatalog.ReadText10014() + xPath);
			}
			setting.InnerText = value;
			configfile.Save(strFileName);			
		}

		public void DeleteSetting(string xPath)
		{
			// The path must exist. A null node makes the next line throw before anything is saved.
			XmlNode setting = configfile.SelectSingleNode(StringCatalog.ReadText10014() + xPath);
			setting.ParentNode.RemoveChild(setting);
			configfile.Save(strFileName);			
		}

		public void RenameSetting(string xPath, string NewValue)
		{
			XmlNode setting = configfile.SelectSingleNode(StringCatalog.ReadText10014() + xPath);

			// Same precondition as DeleteSetting. The element keeps its namespace and only its
			// name changes.
			RenameNode(setting, setting.NamespaceURI, NewValue);
			configfile.Save(strFileName);			
		}

		 public static XmlNode RenameNode(XmlNode node, string namespaceURI, 
			 string qualifiedName)
		 {
			 //if the XmlNode is an element, take action
			 if (node.NodeType == XmlNodeType.Element)
			 {
				 //typecast the node to XmlElement and save the reference to
				 //it in the oldElement variable
				 XmlElement oldElement = (XmlElement)node;
                 //create a variable called newElement of type XmlElement and 
                 //create an element in the XML file with the qualifiedName 
                 //and namespaceURI passed to the function
                 XmlElement newElement = node.OwnerDocument.CreateElement(qualifiedName, namespaceURI);
 
				 //while the old node has attributes
				 while (oldElement.HasAttributes)
					 //transfer the attributes of the old node to the new element one 
					 //by one
					 newElement.SetAttributeNode(
						 oldElement.RemoveAttributeNode(oldElement.Attributes[0]));
					
				 //while the old node has children
				 while (oldElement.HasChildNodes)
					 //transfer the children of the old node to the new element one by 
					 //one
					 newElement.AppendChild(oldElement.FirstChild);
					
				 //if the old node has a reference to a parent node, replace the 
				 //old node with the new node
				 if (oldElement.ParentNode != null)
					 oldElement.ParentNode.ReplaceChild(newElement, oldElement);
					
				 //return the new element
				 return newElement;
			 }
				
			 //return a null parameter if the node is not an element
			 return null;
		 }



		private XmlNode CreateNode(string xPath)
		{
			// A leading or doubled '/' gives empty segments, and each one still goes through the
			// loop.
			string[] xPathNodes = xPath.Split('/');
			string currPath = StringCatalog.ReadText66062();
			XmlNode retNode = null;
			XmlNode currNode = configfile.SelectSingleNode(StringCatalog.ReadText9746());
			
			foreach(string node in xPathNodes)
			{
				currPath += node; 
				retNode = configfile.SelectSingleNode(currPath); 
				if(retNode == null)
				{
					// Segment names are inserted into markup unescaped, so they must be valid XML
					// names. Assigning InnerXml re-parses every child of currNode, and any node
					// reference taken earlier becomes detached.
					currNode.InnerXml = currNode.InnerXml + StringCatalog.ReadText9578() + node + StringCatalog.ReadText9558() + node + StringCatalog.ReadText9424();
				}
				// Selected again rather than reused, because the InnerXml rewrite replaced the
				// node objects.
				currNode = configfile.SelectSingleNode(currPath);
                currPath += StringCatalog.ReadText9422();
            }

            return currNode;
		}
	}
}
