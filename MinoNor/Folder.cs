/*
 * A tree node that carries only the shared item data. It is built with a new GUID as its ID or
 * with an ID the caller gives. When written to XML it tags the element with ItemType "Folder" and
 * then lets the base class add the common attributes.
 */
using System;
using System.Xml;

using MeldaNo;

namespace MinoNor
{
	public class Folder : Item
	{
		private const string cTypeValue = "Folder";

		static public string TypeValue { get { return cTypeValue; } }

		public Folder(string parentID)
			{
			mParentID = parentID;
			mID = Guid.NewGuid().ToString();
			mDisplayName = GaldaBex.DomainConfiguration.NewFolder;
			}

		public Folder(string parentID, string displayName)
			{
			mParentID = parentID;
			mID = Guid.NewGuid().ToString();
			mDisplayName = displayName;
			}

		public Folder(string parentID, string id, string displayName)
			{
			mParentID = parentID;
			mID = id;
			mDisplayName = displayName;
			}

		/// <summary>
		/// Every field comes from the element's attributes; the ItemType tag is not read back here.
		/// </summary>
		public Folder(XmlElement xmlElement)
			{
			FromXmlElement(xmlElement);
			}

		public override void ToXmlElement(XmlDocument xmlDocument, XmlElement xmlElement)
			{
			XmlAttribute xmlAttribute;

			xmlAttribute = xmlDocument.CreateAttribute(TypeName);
			xmlAttribute.Value = TypeValue;
			xmlElement.Attributes.Append(xmlAttribute);

			base.ToXmlElement(xmlDocument, xmlElement);
			}
		}
	}
