/*
 * Reads a Rally XML response and builds one RallyDefect per Object element, filling fields from
 * child elements by name suffix.
 */
using System.IO;
using System.Xml;
using System;
using System.Collections;

using log4net;

namespace Codice.Client.Extension
{
    public class RallyXMLParser
    {
        public static RallyDefect[] Parse(Stream inputStream)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver stops the document from loading external DTDs or entities.
            xmlDoc.XmlResolver = null;

            xmlDoc.Load(inputStream);

            // GetElementsByTagName searches the whole document at any depth, so nested Object
            // elements also yield entries.
            XmlNodeList objectsList = 
              xmlDoc.GetElementsByTagName("Object");

            ArrayList defectArray = new ArrayList();
            foreach (XmlNode objectNode in objectsList)
            {
                RallyDefect rallyDefect = new RallyDefect();

                // Fields are matched by name suffix and assigned in document order, so a later
                // matching child overwrites an earlier one, e.g. FormattedID sets Id and ObjectID
                // sets ObjectID. An Object with no matching children still yields an empty entry.
                foreach (XmlNode propertyNode in objectNode.ChildNodes)
                {
                    if (propertyNode.Name.EndsWith("FormattedID"))
                        rallyDefect.Id = propertyNode.InnerText;
                    if (propertyNode.Name.EndsWith("ObjectID"))
                        rallyDefect.ObjectID = propertyNode.InnerText;
                    else if (propertyNode.Name.EndsWith("Name"))
                        rallyDefect.Title = propertyNode.InnerText;
                    else if (propertyNode.Name.EndsWith("Description"))
                        rallyDefect.Description = propertyNode.InnerText;
                    else if (propertyNode.Name.EndsWith("Owner"))
                        rallyDefect.Owner = propertyNode.InnerText;
                    else if (propertyNode.Name.EndsWith("State"))
                        rallyDefect.Status = propertyNode.InnerText;
                }

                defectArray.Add(rallyDefect);
            }

            return (RallyDefect[])defectArray.ToArray(typeof(RallyDefect));
        }
    }
}
